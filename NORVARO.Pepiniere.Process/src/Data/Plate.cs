using System.Collections.Generic;

namespace NORVARO.Pepiniere.Process.Data
{
    /// <summary>
    /// Plateau de containers
    /// </summary>
    public class Plate
    {
        /// <summary>
        /// Tous les containers
        /// </summary>
        public List<Container> Containers { get; } = new List<Container>();

        /// <summary>
        /// Les lignes de containers
        /// </summary>
        public List<ContainerLine> Lines { get; } = new List<ContainerLine>();
    }
}
