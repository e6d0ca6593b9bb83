// Stand-in for MoyskleyTech.ImageProcessing (served by no registry): written from the calls of NORVARO.Pepiniere.Process.
using System.Collections.Generic;

namespace MoyskleyTech.ImageProcessing.Image
{
    public enum Band
    {
        Value
    }

    /// <summary>
    /// Number of pixels of each value
    /// </summary>
    public class HistogramStatistic
    {
        public int[] Count { get; } = new int[256];
    }

    /// <summary>
    /// Statistics of the values of one band
    /// </summary>
    public class BandStatistics
    {
        public BandStatistics(IEnumerable<byte> values, Band band)
        {
            Min = byte.MaxValue;
            foreach (var value in values)
            {
                Histogram.Count[value]++;
                if (value < Min) Min = value;
                if (value > Max) Max = value;
            }
        }

        public byte Min { get; }

        public byte Max { get; }

        public HistogramStatistic Histogram { get; } = new HistogramStatistic();
    }
}
