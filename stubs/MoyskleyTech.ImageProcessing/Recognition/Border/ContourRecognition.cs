// Stand-in for MoyskleyTech.ImageProcessing (served by no registry): written from the calls of NORVARO.Pepiniere.Process.
using MoyskleyTech.ImageProcessing.Image;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MoyskleyTech.ImageProcessing.Recognition.Border
{
    /// <summary>
    /// Which points of a component a contour keeps
    /// </summary>
    public enum ContourRecognitionPointKeep
    {
        /// <summary>Every point</summary>
        All,
        /// <summary>Only the outer border</summary>
        BiggestOnly
    }

    /// <summary>
    /// A connected component of an image
    /// </summary>
    public class Contour<T>
    {
        internal Contour(List<Point> points, Rectangle area)
        {
            Points = points;
            Area = area;
        }

        public List<Point> Points { get; }

        /// <summary>
        /// Bounding rectangle
        /// </summary>
        public Rectangle Area { get; }
    }

    public static class ContourRecognition
    {
        /// <summary>
        /// The connected components of the pixels that the selector accepts, in raster order of their first pixel
        /// </summary>
        public static List<Contour<T>> AnalyseLargeImage<T>(ImageProxy<T> image, Func<T, bool> selector, ContourRecognitionPointKeep keep, Func<Point, Point[]> connex) where T : unmanaged
        {
            int width = image.Width, height = image.Height;
            var label = new int[width, height];
            var contours = new List<Contour<T>>();
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    if (label[x, y] != 0 || !selector(image[x, y]))
                        continue;
                    int id = contours.Count + 1;
                    var points = new List<Point>();
                    var stack = new Stack<Point>();
                    stack.Push(new Point(x, y));
                    label[x, y] = id;
                    while (stack.Count > 0)
                    {
                        var p = stack.Pop();
                        points.Add(p);
                        foreach (var n in connex(p))
                            if (n.X >= 0 && n.Y >= 0 && n.X < width && n.Y < height && label[n.X, n.Y] == 0 && selector(image[n]))
                            {
                                label[n.X, n.Y] = id;
                                stack.Push(n);
                            }
                    }
                    int left = points.Min(p => p.X), top = points.Min(p => p.Y);
                    var area = new Rectangle(left, top, points.Max(p => p.X) - left + 1, points.Max(p => p.Y) - top + 1);
                    contours.Add(new Contour<T>(keep == ContourRecognitionPointKeep.All ? points : OuterBorder(points, label, id, area), area));
                }
            return contours;
        }

        /// <summary>
        /// The points of a component that touch the background around it (holes left out)
        /// </summary>
        private static List<Point> OuterBorder(List<Point> points, int[,] label, int id, Rectangle area)
        {
            // Grid of the area with a margin of one pixel, filled from a corner through the pixels of other components
            int width = area.Width + 2, height = area.Height + 2;
            var outside = new bool[width, height];
            var stack = new Stack<Point>();
            stack.Push(new Point(0, 0));
            outside[0, 0] = true;
            while (stack.Count > 0)
                foreach (var n in Match4(stack.Pop()))
                    if (n.X >= 0 && n.Y >= 0 && n.X < width && n.Y < height && !outside[n.X, n.Y]
                        && !(n.X > 0 && n.Y > 0 && n.X <= area.Width && n.Y <= area.Height && label[area.X + n.X - 1, area.Y + n.Y - 1] == id))
                    {
                        outside[n.X, n.Y] = true;
                        stack.Push(n);
                    }
            return points.Where(p => Match4(new Point(p.X - area.X + 1, p.Y - area.Y + 1)).Any(n => outside[n.X, n.Y])).ToList();
        }

        private static Point[] Match4(Point p) => new[] { new Point(p.X, p.Y - 1), new Point(p.X - 1, p.Y), new Point(p.X + 1, p.Y), new Point(p.X, p.Y + 1) };
    }
}
