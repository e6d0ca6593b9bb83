using MoyskleyTech.ImageProcessing.Image;
using System.Collections.Generic;

namespace NORVARO.Pepiniere.Process.Data
{
    /// <summary>
    /// Graine possible
    /// </summary>
    public class Seed
    {
        /// <summary>
        /// Creer une graine a partir des points de son contour
        /// </summary>
        /// <param name="points"></param>
        public Seed(List<Point> points)
        {
            // The caller's list is stored as is, not copied, so later changes to it show in
            // Points.
            Points = points;
        }

        /// <summary>
        /// Points de la graine, relatifs au container
        /// </summary>
        public List<Point> Points { get; }
    }
}
