// Stand-in for MoyskleyTech.ImageProcessing (served by no registry): written from the calls of NORVARO.Pepiniere.Process.
namespace MoyskleyTech.ImageProcessing.Image
{
    public struct Point
    {
        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; }

        public int Y { get; }
    }

    public struct PointF
    {
        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; }

        public float Y { get; }
    }

    public struct Rectangle
    {
        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; }

        public int Y { get; }

        public int Width { get; }

        public int Height { get; }
    }

    /// <summary>
    /// Clockwise quarter turns
    /// </summary>
    public enum RotateFlipType
    {
        RotateNoneFlipNone,
        Rotate90FlipNone,
        Rotate180FlipNone,
        Rotate270FlipNone
    }
}
