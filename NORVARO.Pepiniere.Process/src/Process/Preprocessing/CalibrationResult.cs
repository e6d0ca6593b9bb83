using MoyskleyTech.ImageProcessing.Image;
using MoyskleyTech.ImageProcessing.Recognition.Border;
using NORVARO.Pepiniere.Process.Data;
using System.Collections.Generic;
using System.Linq;

namespace NORVARO.Pepiniere.Process.Preprocessing
{
    /// <summary>
    /// Résultat de calibration
    /// </summary>
    public class CalibrationResult
    {
        /// <summary>
        /// Mask of relevent pixel
        /// </summary>
        public Image<bool> Mask { get; set; }

        /// <summary>
        /// L'image en gris de référence
        /// </summary>
        public Image<byte> CalibrationImage { get; set; }

        /// <summary>
        /// Plate generated
        /// </summary>
        public Plate Plate { get; set; }

        /// <summary>
        /// Succés de la calibration
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Creer un plate a partir des circle
        /// </summary>
        /// <param name="circles"></param>
        /// <param name="lines"></param>
        public CalibrationResult(List<Contour<bool>> circles, List<List<Contour<bool>>> lines)
        {
            // The Plate is created first and filled in place. Success, Mask and CalibrationImage
            // are left at their defaults here.
            var plate = Plate = new Plate();
            // Lines must hold the same Container instances as plate.Containers, not copies, so
            // each circle is mapped to the one container made for it.
            Dictionary<Contour<bool>, Container> dict = new Dictionary<Contour<bool>, Container>();
            foreach (var c in circles)
            {
                var container = new Container()
                {
                    Contour = c.Points.ToList(),
                    Area = c.Area
                };
                // A circle listed twice overwrites its entry but is still added to the plate
                // twice.
                dict[c] = container;
                plate.Containers.Add(container);
            }
            foreach (var ligne in lines)
            {
                var containerLine = new Data.ContainerLine();
                foreach (var circle in ligne)
                {
                    // Every circle in a line must also be in circles, or this throws
                    // KeyNotFoundException.
                    var container = dict[circle];
                    containerLine.Containers.Add(container);
                }
                plate.Lines.Add(containerLine);
            }
        }
    }
}
