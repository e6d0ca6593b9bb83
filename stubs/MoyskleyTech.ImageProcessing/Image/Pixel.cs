// Stand-in for MoyskleyTech.ImageProcessing (served by no registry): written from the calls of NORVARO.Pepiniere.Process and NORVARO.Pepiniere.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MoyskleyTech.ImageProcessing.Image
{
    /// <summary>
    /// A colour pixel
    /// </summary>
    public struct Pixel
    {
        private readonly byte r, g, b;

        /// <summary>
        /// Creates a pixel from its red, green and blue values
        /// </summary>
        public Pixel(byte r, byte g, byte b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        /// <summary>
        /// The luminance of the pixel
        /// </summary>
        public byte GetGrayTone() => (byte)((r * 299 + g * 587 + b * 114) / 1000);
    }

    /// <summary>
    /// The known colours
    /// </summary>
    public static class Pixels
    {
        public static Pixel White => new Pixel(255, 255, 255);

        public static Pixel Black => new Pixel(0, 0, 0);

        /// <summary>
        /// The names of the colours held here
        /// </summary>
        public static IEnumerable<string> GetKnownPixelNames()
        {
            return typeof(Pixels).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(Pixel))
                .Select(p => p.Name);
        }
    }
}
