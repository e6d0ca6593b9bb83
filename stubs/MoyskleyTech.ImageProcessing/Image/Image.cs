// Stand-in for MoyskleyTech.ImageProcessing (served by no registry): written from the calls of NORVARO.Pepiniere.Process.
using System;

namespace MoyskleyTech.ImageProcessing.Image
{
    /// <summary>
    /// A rectangle of the pixels of an image, read and written in place
    /// </summary>
    public class ImageProxy<T> where T : unmanaged
    {
        private readonly Image<T> image;
        private readonly Rectangle area;

        internal ImageProxy(Image<T> image, Rectangle area)
        {
            this.image = image ?? (Image<T>)this;
            this.area = area;
        }

        public int Width => area.Width;

        public int Height => area.Height;

        public T this[int x, int y]
        {
            get => image.Data[(area.Y + y) * image.Width + area.X + x];
            set => image.Data[(area.Y + y) * image.Width + area.X + x] = value;
        }

        public T this[Point p]
        {
            get => this[p.X, p.Y];
            set => this[p.X, p.Y] = value;
        }

        public ImageProxy<T> this[Rectangle r] => new ImageProxy<T>(image, new Rectangle(area.X + r.X, area.Y + r.Y, r.Width, r.Height));

        public Image<T> ToImage() => ToImage(px => px);

        public Image<TOut> ToImage<TOut>(Func<T, TOut> converter) where TOut : unmanaged
        {
            var result = new Image<TOut>(Width, Height);
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                    result[x, y] = converter(this[x, y]);
            return result;
        }

        public ImageProxy<TOut> As<TOut>() where TOut : unmanaged => ToImage(PixelConverter<T, TOut>.Convert);

        public ImageProxy<TOut> As<TOut>(Func<T, TOut> converter) where TOut : unmanaged => ToImage(converter);

        /// <summary>
        /// Replaces each pixel by what the filter gives for it and its position
        /// </summary>
        public void ApplyFilter(Func<T, Point, T> filter)
        {
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                    this[x, y] = filter(this[x, y], new Point(x, y));
        }
    }

    /// <summary>
    /// An image held in memory
    /// </summary>
    public class Image<T> : ImageProxy<T>, IDisposable where T : unmanaged
    {
        internal T[] Data { get; private set; }

        /// <summary>
        /// A blank image
        /// </summary>
        public Image(int width, int height) : base(null, new Rectangle(0, 0, width, height))
        {
            Data = new T[width * height];
        }

        public Image<T> Clone() => ToImage();

        /// <summary>
        /// A copy turned clockwise by the quarter turns of the type
        /// </summary>
        public Image<T> RotateFlip(RotateFlipType type)
        {
            bool quarter = type == RotateFlipType.Rotate90FlipNone || type == RotateFlipType.Rotate270FlipNone;
            var result = quarter ? new Image<T>(Height, Width) : new Image<T>(Width, Height);
            for (int y = 0; y < result.Height; y++)
                for (int x = 0; x < result.Width; x++)
                {
                    switch (type)
                    {
                        case RotateFlipType.Rotate90FlipNone: result[x, y] = this[y, Height - 1 - x]; break;
                        case RotateFlipType.Rotate180FlipNone: result[x, y] = this[Width - 1 - x, Height - 1 - y]; break;
                        case RotateFlipType.Rotate270FlipNone: result[x, y] = this[Width - 1 - y, x]; break;
                        default: result[x, y] = this[x, y]; break;
                    }
                }
            return result;
        }

        public Image<TOut> ConvertTo<TOut>() where TOut : unmanaged => ToImage(PixelConverter<T, TOut>.Convert);

        public Image<TOut> ConvertUsing<TOut>(Func<T, TOut> converter) where TOut : unmanaged => ToImage(converter);

        public void Dispose()
        {
            Data = null;
        }
    }

    /// <summary>
    /// Conversion between pixel types, through a colour pixel
    /// </summary>
    internal static class PixelConverter<TIn, TOut>
    {
        internal static readonly Func<TIn, TOut> Convert = typeof(TIn) == typeof(TOut)
            ? (Func<TIn, TOut>)(px => (TOut)(object)px)
            : px => FromPixel(ToPixel(px));

        private static Pixel ToPixel(object px)
        {
            if (px is Pixel pixel) return pixel;
            if (px is bool on) return on ? Pixels.White : Pixels.Black;
            byte gray = System.Convert.ToByte(px);
            return new Pixel(gray, gray, gray);
        }

        private static TOut FromPixel(Pixel px)
        {
            if (typeof(TOut) == typeof(Pixel)) return (TOut)(object)px;
            return (TOut)System.Convert.ChangeType(px.GetGrayTone(), typeof(TOut));
        }
    }
}
