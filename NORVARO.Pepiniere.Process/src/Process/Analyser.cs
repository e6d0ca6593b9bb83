/*
 * Finds seed-holding containers in an image and then the seeds inside them, in two steps that
 * share state through the CalibrationResult property. FindContainers works on a reference image.
 * It rotates it, thresholds it with Otsu's method, keeps contours whose size suits the expected
 * row height, and groups them into rows. The resulting Plate, mask and grey reference image are
 * stored in CalibrationResult. FindSeed must run after that: it compares a new image with the
 * stored reference, pixel by pixel, and extracts dark blobs inside each container. Rotation must
 * be the same for both calls, or the images will not line up.
 */
using MoyskleyTech.ImageProcessing.Image;
using MoyskleyTech.ImageProcessing.Recognition;
using MoyskleyTech.ImageProcessing.Recognition.Border;
using System;
using System.Collections.Generic;
using System.Linq;
using NORVARO.Pepiniere.Process.Data;
using NORVARO.Pepiniere.Process.Preprocessing;

namespace NORVARO.Pepiniere.Process.Processing
{
    /// <summary>
    /// Analyser un image
    /// </summary>
    public class Analyser
    {
        /// <summary>
        /// Stays null until FindContainers runs or a value is assigned; FindSeed reads it without a
        /// check.
        /// </summary>
        private CalibrationResult calibrationResult = null;

        /// <summary>
        /// Tri les lignes de façon décroissante
        /// </summary>
        public bool BiggestLineFirst { get; set; } = true;

        /// <summary>
        /// Seuil pour trouver les graines
        /// </summary>
        public byte ThresholdSeed { get; set; } = 128;

        /// <summary>
        /// Si les container sont des circles
        /// </summary>
        public bool ContainerAreCircles { get; set; } = true;


        /// <summary>
        /// Seuil pour circle (1 max pour les carrés)
        /// </summary>
        public double CircleMax { get; set; } = 1;

        /// <summary>
        /// Resultat de la calibration
        /// </summary>
        public CalibrationResult CalibrationResult
        {
            get => calibrationResult;
            set => calibrationResult = value;
        }

        /// <summary>
        /// Rotation de l'image
        /// </summary>
        public RotateFlipType Rotation { get; set; }

        /// <summary>
        /// Trouver les containers
        /// </summary>
        /// <param name="source"></param>
        /// <param name="maxContainer"></param>
        /// <param name="numLine"></param>
        /// <param name="containerSchema"></param>
        /// <returns></returns>
        public CalibrationResult FindContainers<T>(ImageProxy<T> source, int maxContainer=45, int numLine=6, List<int> containerSchema=null) where T : unmanaged => FindContainers(source.As<Pixel>(), maxContainer, numLine, containerSchema);

        /// <summary>
        /// Trouver les containers
        /// </summary>
        /// <param name="source"></param>
        /// <param name="maxContainer"></param>
        /// <param name="numLine"></param>
        /// <param name="containerSchema"></param>
        /// <returns></returns>
        public CalibrationResult FindContainers(ImageProxy<Pixel> source, int maxContainer = 45, int numLine = 6, List<int> containerSchema = null) => FindContainers(source.As(c => c.GetGrayTone()), maxContainer, numLine);

        /// <summary>
        /// Trouver les containers
        /// </summary>
        /// <param name="source"></param>
        /// <param name="maxContainer"></param>
        /// <param name="numLine"></param>
        /// <returns></returns>
        public CalibrationResult FindContainers(ImageProxy<byte> source, int maxContainer=45, int numLine=6)
        {
            // Rotated grey copy kept as the reference image that FindSeed later subtracts from.
            Image<byte> grayImg = source.ToImage().RotateFlip(Rotation);
            byte seuil = FindOtsuThreashold(grayImg);
            // True marks pixels brighter than the Otsu level. The mask is built from the unrotated
            // source and then rotated so it lines up with grayImg.
            Image<bool> mask = source.ToImage(px => px > seuil).RotateFlip(Rotation);
            List<Contour<bool>> circles = null;
            List<List<Contour<bool>>> lines = null;
            bool success = false;
            // Up to four detection attempts; the loop stops early once exactly maxContainer
            // contours pass the size filter.
            int count = 4;
            // The row height comes from integer division before scaling. For example, height 605
            // with 6 rows gives 100, so contours must be between 50 and 190 pixels on both sides.
            int desiredMaxSize = (int)(source.Height / numLine * 1.9);
            int desiredMinSize = (int)(source.Height / numLine * 0.5);
            while (!success && count > 0)
            {
                circles = ContourRecognition.AnalyseLargeImage<bool>(mask, self => self, ContourRecognitionPointKeep.BiggestOnly, ConnexMatching.Match8ConnexSelector);
                int heightLigne = source.Height / numLine;
                circles = circles.Where(x => x.Area.Width < desiredMaxSize && x.Area.Height < desiredMaxSize && x.Area.Width > desiredMinSize && x.Area.Height > desiredMinSize).ToList();
                lines = SplitByLine(circles, heightLigne, numLine);
                // Success requires an exact match with maxContainer. Otherwise the last attempt's
                // contours are still returned, with Success false.
                success = circles.Count == maxContainer;
                count--;
            }
            // Replaces any earlier calibration, so later FindSeed calls use this one.
            CalibrationResult = new CalibrationResult(circles, lines)
            {
                Mask = mask,
                CalibrationImage = grayImg,
                Success = success,
            };
            return CalibrationResult;
        }

        private List<List<Contour<bool>>> SplitByLine(IEnumerable<Contour<bool>> circles, int heightLigne, int numLine)
        {
            // Creates every row up front, so numLine lists exist even when there are too few
            // contours.
            var lines = Enumerable.Range(0, numLine).Select((x) => new List<Contour<bool>>()).ToList();
            var countCircle = circles.Count();
            double circlePerLine = (double)countCircle / numLine;
            IEnumerable<Contour<bool>> NextLine(int noLine)
            {
                // Splits the incoming order into consecutive runs whose sizes alternate between
                // the ceiling and the floor of the average. Rows are therefore only right if that
                // order already groups containers row by row. Example: 45 contours over 6 rows
                // averages 7.5; with BiggestLineFirst, row 2 skips 3/2*8 + 2/2*7 = 15 and takes 8.
                int skipCount = (int)((noLine + (BiggestLineFirst ? 1 : 0)) / 2 * Math.Ceiling(circlePerLine) + (noLine + (BiggestLineFirst ? 0 : 1)) / 2 * Math.Floor(circlePerLine));
                int takeCount = (int)(noLine % 2 == (BiggestLineFirst ? 0 : 1) ? Math.Ceiling(circlePerLine) : Math.Floor(circlePerLine));
                return circles.Skip(skipCount).Take(takeCount);
            }
            for (int i = 0; i < numLine; i++)
            {
                // Within a row, containers are ordered left to right by the X of their bounding
                // box.
                lines[i].AddRange(NextLine(i).OrderBy(x => x.Area.X));
            }
            return lines;
        }

        /// <summary>
        /// Trouver les graines
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public AnalyserResult FindSeed<T>(Image<T> img) where T : unmanaged
        {
            Image<Pixel> tmpImg = img.ConvertTo<Pixel>();
            var result = FindSeed(tmpImg);
            tmpImg.Dispose();
            return result;
        }

        /// <summary>
        /// Trouver les graines
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public AnalyserResult FindSeed(Image<Pixel> img)
        {
            Image<byte> tmpImg = img.ConvertUsing(x => x.GetGrayTone());
            var result = FindSeed(tmpImg);
            tmpImg.Dispose();
            return result;
        }
        /// <summary>
        /// Trouver les graines
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public AnalyserResult FindSeed(Image<byte> img)
        {
            // Rotates a clone, not the caller's image; the rotated copy is disposed at the end.
            var clone = img.Clone();
            img = clone.RotateFlip(Rotation);
            clone.Dispose();
            byte WHITE = Pixels.White.GetGrayTone();
            // Turns the image into a difference from the reference, so unchanged pixels become 255
            // and changes get darker. For example, 80 over a reference of 200 gives 255 - 120 =
            // 135. Both images must have the same size after rotation.
            img.ApplyFilter((px, pt) => (byte)(255 - Math.Abs(px - CalibrationResult.CalibrationImage[pt])));
            // Pixels outside the calibration mask are forced to white so they never form seeds.
            img.ApplyFilter((px, pt) => CalibrationResult.Mask[pt] ? px : WHITE);
            var plate = new Plate();
            var preAnalyse = CalibrationResult.Plate;
            foreach (var analyseLine in preAnalyse.Lines)
            {
                var line = new ContainerLine();
                foreach (var container in analyseLine.Containers)
                {
                    // New containers copy the calibration contour and area, so seeds are attached
                    // here and not to the calibration plate's containers.
                    var realContainer = new Container()
                    {
                        Contour = container.Contour.ToList(),
                        Area = container.Area
                    };
                    plate.Containers.Add(realContainer);
                    var imgContainer = img[container.Area].ToImage();
                    if (ContainerAreCircles)
                    {
                        // Integer halves of the crop size, used to normalise coordinates to
                        // roughly -1..1.
                        PointF center = new PointF(imgContainer.Width / 2, imgContainer.Height / 2);
                        imgContainer.ApplyFilter((px, pt) =>
                        {
                            double dx = (pt.X - center.X) / center.X;
                            double dy = (pt.Y - center.Y) / center.Y;
                            // Blanks pixels outside an ellipse scaled by CircleMax. In a 100x100
                            // crop centred at (50,50), corner (0,0) gives 1 + 1 = 2 and turns
                            // white, while (50,0) gives 1 and is kept.
                            return dx * dx + dy * dy > CircleMax ? WHITE : px;
                        });
                    }
                    // A seed is an 8-connected region darker than ThresholdSeed. With the default
                    // 128, that means a pixel differs from the reference by more than 127.
                    var seedContours = ContourRecognition.AnalyseLargeImage(imgContainer, (px) => px < ThresholdSeed, ContourRecognitionPointKeep.All, ConnexMatching.Match8ConnexSelector);
                    realContainer.PossibleSeeds.AddRange(seedContours.Select(x=>new Data.Seed(x.Points)));
                    imgContainer.Dispose();
                    line.Containers.Add(realContainer);
                }
                plate.Lines.Add(line);
            }
            img.Dispose();
            return new AnalyserResult
            {
                Plate = plate
            };
        }

        /// <summary>
        /// Otsu's global thresholding value 
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public byte FindOtsuThreashold(ImageProxy<byte> img)
        {
            // Gathers statistics over every pixel of the proxy.
            BandStatistics stats = new BandStatistics(from x in Enumerable.Range(0, img.Width) from y in Enumerable.Range(0, img.Height) select img[x, y], Band.Value);
            HistogramStatistic histogramStat = stats.Histogram;
            int totalPixelCount = img.Width * img.Height;
            // A uniform image has no split point, so 0 is returned.
            if (stats.Min == stats.Max)
                return 0;
            // Setup
            int minVariance = totalPixelCount;
            int histCountTo = 0;
            byte thresh = stats.Min;
            float sumBlack = 0;
            float maxLowerVariance = 0;
            byte level = 0;
            int totalPixelGray = totalPixelCount;
            float sumGray = 0;
            // Total histogram intensity
            for (int i = 0; i < 256; i++)
                sumGray += i * histogramStat.Count[i];
            
            for (int i = 0; i < stats.Min; i++)
                histCountTo += histogramStat.Count[i];
            

            // A byte counter cannot pass 255, so the loop ends through the break below. That break
            // always fires at t == Max, when every pixel has been counted.
            for (byte t = stats.Min; t <= stats.Max; t++)
            {
                histCountTo += histogramStat.Count[t];
                int countBelow = totalPixelCount - histCountTo;
                int var = Math.Abs(histCountTo - countBelow);
                if (var < minVariance)
                {
                    minVariance = var;
                    thresh = t;
                }
                // Are we done? Need at least to pixels each side of seuil
                int pixelStillBlack = histCountTo;
                if (pixelStillBlack == 0) continue;
                int pixelStillWhite = totalPixelCount - pixelStillBlack;
                if (pixelStillWhite == 0)
                    break; // No need to loop
                sumBlack += t * histogramStat.Count[t];
                float meanBlack = sumBlack / pixelStillBlack;
                float meanWhite = (sumGray - sumBlack) / pixelStillWhite;
                // This is the between-class variance, weight below times weight above times the
                // squared difference of their means. Example: 10 pixels at 50 and 10 at 200 give
                // 10*10*150² at t = 50. Later t up to 199 give the same value, which the strict
                // comparison does not take, so 50 is returned.
                float CurrentVariance = (float)pixelStillBlack * pixelStillWhite * (meanBlack - meanWhite) * (meanBlack - meanWhite);
                if (CurrentVariance > maxLowerVariance)
                {
                    maxLowerVariance = CurrentVariance;
                    level = t;
                }
            }
            return level;
        }

        /// <summary>
        /// True when each value lies within the fraction p of the other. With p = 0.1, 100 and 109
        /// match, but 100 and 111 do not, because 111 exceeds 110.
        /// </summary>
        private bool AlmostEqual(double val1, double val2, double p = 0.1)
        {
            return (val1 * (1 - p)) <= val2 &&
                   (val1 * (1 + p)) >= val2 &&
                   (val2 * (1 - p)) <= val1 &&
                   (val2 * (1 + p)) >= val1;
        }

        /// <summary>
        /// Get point around
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public Point[] Match24Connex(Point p)
        {
            // Lists the 24 points of the 5x5 square around p, excluding p itself, ordered by X
            // then Y. There is no bounds clipping, so points can fall outside an image.
            return new Point[] {
                new Point(p.X - 2, p.Y - 2),
                new Point(p.X - 2, p.Y - 1),
                new Point(p.X - 2, p.Y),
                new Point(p.X - 2, p.Y + 1),
                new Point(p.X - 2, p.Y + 2),
                new Point(p.X - 1, p.Y - 2),
                new Point(p.X - 1, p.Y - 1),
                new Point(p.X - 1, p.Y),
                new Point(p.X - 1, p.Y + 1),
                new Point(p.X - 1, p.Y + 2),
                new Point(p.X, p.Y - 2),
                new Point(p.X, p.Y - 1),
                /* p.X, p.Y */
                new Point(p.X, p.Y + 1),
                new Point(p.X, p.Y + 2),
                new Point(p.X + 1, p.Y - 2),
                new Point(p.X + 1, p.Y - 1),
                new Point(p.X + 1, p.Y),
                new Point(p.X + 1, p.Y + 1),
                new Point(p.X + 1, p.Y + 2),
                new Point(p.X + 2, p.Y - 2),
                new Point(p.X + 2, p.Y - 1),
                new Point(p.X + 2, p.Y),
                new Point(p.X + 2, p.Y + 1),
                new Point(p.X + 2, p.Y + 2),
            };
        }
    }
}
