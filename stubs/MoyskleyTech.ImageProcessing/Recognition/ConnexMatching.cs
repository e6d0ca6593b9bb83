// Stand-in for MoyskleyTech.ImageProcessing (served by no registry): written from the calls of NORVARO.Pepiniere.Process.
using MoyskleyTech.ImageProcessing.Image;

namespace MoyskleyTech.ImageProcessing.Recognition
{
    /// <summary>
    /// Neighbourhoods of a point
    /// </summary>
    public static class ConnexMatching
    {
        public static Point[] Match8ConnexSelector(Point p)
        {
            return new Point[] {
                new Point(p.X - 1, p.Y - 1),
                new Point(p.X, p.Y - 1),
                new Point(p.X + 1, p.Y - 1),
                new Point(p.X - 1, p.Y),
                new Point(p.X + 1, p.Y),
                new Point(p.X - 1, p.Y + 1),
                new Point(p.X, p.Y + 1),
                new Point(p.X + 1, p.Y + 1),
            };
        }
    }
}
