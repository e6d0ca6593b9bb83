using System.Collections.Generic;

namespace NORVARO.Pepiniere.Process.Data
{
    /// <summary>
    /// Ligne de containers, de gauche à droite
    /// </summary>
    public class ContainerLine
    {
        /// <summary>
        /// Les containers de la ligne
        /// </summary>
        public List<Container> Containers { get; } = new List<Container>();
    }
}
