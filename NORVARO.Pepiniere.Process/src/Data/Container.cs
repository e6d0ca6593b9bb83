using MoyskleyTech.ImageProcessing.Image;
using System.Collections.Generic;

namespace NORVARO.Pepiniere.Process.Data
{
    /// <summary>
    /// Container du plateau
    /// </summary>
    public class Container
    {
        /// <summary>
        /// Points du contour
        /// </summary>
        public List<Point> Contour { get; set; }

        /// <summary>
        /// Zone du container dans l'image
        /// </summary>
        public Rectangle Area { get; set; }

        /// <summary>
        /// Graines trouvées dans le container
        /// </summary>
        public List<Seed> PossibleSeeds { get; } = new List<Seed>();
    }
}
