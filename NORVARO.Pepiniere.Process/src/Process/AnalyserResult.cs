using NORVARO.Pepiniere.Process.Data;

namespace NORVARO.Pepiniere.Process.Processing
{
    /// <summary>
    /// Result of analyse
    /// </summary>
    public class AnalyserResult
    {
        /// <summary>
        /// Plate that was analyzed
        /// </summary>
        public Plate Plate { get; set; }
    }
}
