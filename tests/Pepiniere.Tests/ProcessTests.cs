/*
 * Builds synthetic tray images in memory and checks the Analyser against them. FindContainers
 * calibrates on a picture of the empty tray and keeps its result in CalibrationResult. FindSeed
 * then reuses that calibration to count dark spots in a later photo, so every seed test calibrates
 * first. The helpers draw bright discs or squares for containers and dark discs for seeds. The
 * assertions compare each found container's area and seed count with the positions the helpers
 * drew.
 */
using MoyskleyTech.ImageProcessing.Image;
using NORVARO.Pepiniere.Process.Processing;
using System.Linq;
using Xunit;

namespace Pepiniere.Tests
{
    public class ProcessTests
    {
        /// <summary>
        /// Containers are drawn as discs of this radius, so each one's bounding square is 2 * 11 +
        /// 1 = 23 pixels wide, the width AssertLines expects.
        /// </summary>
        private const int Radius = 11;

        // A staggered tray of 6 lines of bright containers (8 and 7 a line) on a black background, as the camera sees it.
        private static Point Center(int line, int index, bool longFirst = true)
        {
            bool isLong = (line % 2 == 0) == longFirst;
            return new Point((isLong ? 15 : 30) + 29 * index, 15 + 30 * line);
        }

        /// <summary>
        /// Fills every pixel within radius of center, or the whole square when square is set; the
        /// shape is written without clipping, and every call here keeps it inside the image.
        /// </summary>
        private static void Draw(Image<byte> image, Point center, int radius, byte value, bool square = false)
        {
            for (int y = -radius; y <= radius; y++)
                for (int x = -radius; x <= radius; x++)
                    if (square || x * x + y * y <= radius * radius)
                        image[center.X + x, center.Y + y] = value;
        }

        /// <summary>
        /// 240 by 180 holds six lines, the rightmost disc reaching x = 15 + 29 * 7 + 11 = 229 and
        /// the lowest y = 15 + 30 * 5 + 11 = 176; three lines of 8 and three of 7 make the 45
        /// containers the tests ask for.
        /// </summary>
        private static Image<byte> Tray(bool longFirst = true, bool squares = false)
        {
            var image = new Image<byte>(240, 180);
            for (int line = 0; line < 6; line++)
                for (int index = 0; index < ((line % 2 == 0) == longFirst ? 8 : 7); index++)
                    Draw(image, Center(line, index, longFirst), Radius, 200, squares);
            return image;
        }

        // Seeds in container 1 of line 0 and two in container 0 of line 1
        private static Image<byte> SeedPhoto()
        {
            var image = Tray();
            Draw(image, Center(0, 1), 3, 20);
            Draw(image, new Point(Center(1, 0).X - 5, Center(1, 0).Y), 2, 20);
            Draw(image, new Point(Center(1, 0).X + 5, Center(1, 0).Y), 2, 20);
            return image;
        }

        private static int[] SeedCounts(AnalyserResult result) => result.Plate.Lines.SelectMany(l => l.Containers).Select(c => c.PossibleSeeds.Count).ToArray();

        /// <summary>
        /// Checks the line lengths first, then each expected container's bounding box: top-left at
        /// the drawn centre minus Radius, and width 23.
        /// </summary>
        private static void AssertLines(Analyser analyser, int[] lengths, bool longFirst = true)
        {
            var lines = analyser.CalibrationResult.Plate.Lines;
            Assert.Equal(lengths, lines.Select(l => l.Containers.Count));
            for (int line = 0; line < lines.Count; line++)
                for (int index = 0; index < lengths[line]; index++)
                {
                    var area = lines[line].Containers[index].Area;
                    var center = Center(line, index, longFirst);
                    Assert.Equal((center.X - Radius, center.Y - Radius, 2 * Radius + 1), (area.X, area.Y, area.Width));
                }
        }

        /// <summary>
        /// Gives 45 counts in SeedCounts order, with one seed in container 1 and two in container
        /// 8, matching SeedPhoto.
        /// </summary>
        private static int[] ExpectedSeeds()
        {
            var expected = new int[45];
            expected[1] = 1;
            expected[8] = 2;
            return expected;
        }

        [Fact]
        public void CalibrationFindsTheContainersLineByLineLeftToRight()
        {
            var analyser = new Analyser();
            var calibration = Tray();
            Draw(calibration, new Point(44, 30), 2, 200);

            var result = analyser.FindContainers(calibration, 45, 6);

            Assert.True(result.Success);
            Assert.Same(result, analyser.CalibrationResult);
            Assert.Equal(45, result.Plate.Containers.Count);
            AssertLines(analyser, new[] { 8, 7, 8, 7, 8, 7 });
            Assert.True(result.Mask[Center(0, 0)]);
            Assert.False(result.Mask[new Point(0, 0)]);
            Assert.Equal(200, result.CalibrationImage[Center(0, 0)]);
            Assert.All(result.Plate.Containers, c => Assert.InRange(c.Contour.Count, 40, 100));

            // One container short: the calibration fails, and the 44 found still go each to its own line.
            var missing = Tray();
            Draw(missing, Center(5, 6), Radius, 0);
            Assert.False(analyser.FindContainers(missing, 45, 6).Success);
            // The failed calibration still replaces CalibrationResult, which AssertLines reads.
            AssertLines(analyser, new[] { 8, 7, 8, 7, 8, 6 });
        }

        [Fact]
        public void FindSeedGivesTheDarkSpotsInsideEachContainer()
        {
            var analyser = new Analyser();
            analyser.FindContainers(Tray(), 45, 6);

            var result = analyser.FindSeed(SeedPhoto());

            Assert.Equal(new[] { 8, 7, 8, 7, 8, 7 }, result.Plate.Lines.Select(l => l.Containers.Count));
            Assert.Equal(ExpectedSeeds(), SeedCounts(result));
            // A radius-3 disc holds 29 pixels, found as one seed: 7 on the middle row, 5 on each
            // row at distance 1 and 2, and 1 at distance 3.
            Assert.Equal(29, result.Plate.Lines[0].Containers[1].PossibleSeeds[0].Points.Count);
        }

        [Fact]
        public void OtsuThresholdLiesBetweenTheTwoModesAndIsZeroForAUniformImage()
        {
            var analyser = new Analyser();
            var twoModes = new Image<byte>(10, 10);
            // The left half is 60 and the right half 180, so any threshold that splits the two
            // must lie in 60..179.
            twoModes.ApplyFilter((px, pt) => (byte)(pt.X < 5 ? 60 : 180));
            Assert.InRange(analyser.FindOtsuThreashold(twoModes), 60, 179);

            var blank = new Image<byte>(240, 180);
            Assert.Equal(0, analyser.FindOtsuThreashold(blank));
            // With no bright pixels nothing is found, but the plate still has the 6 requested
            // lines, and FindSeed then gives empty lines.
            var result = analyser.FindContainers(blank, 45, 6);
            Assert.Empty(result.Plate.Containers);
            Assert.Equal(6, result.Plate.Lines.Count);
            Assert.All(analyser.FindSeed(blank).Plate.Lines, l => Assert.Empty(l.Containers));
        }

        [Fact]
        public void ShortLineFirstWhenBiggestLineFirstIsOff()
        {
            var analyser = new Analyser { BiggestLineFirst = false };
            analyser.FindContainers(Tray(longFirst: false), 45, 6);
            AssertLines(analyser, new[] { 7, 8, 7, 8, 7, 8 }, longFirst: false);
        }

        [Fact]
        public void CircleAndMaskLeaveOutWhatIsOutsideTheContainer()
        {
            var photo = Tray(squares: true);
            // The dark dot is 9 pixels left of and above the first centre. It lies inside the
            // drawn square but outside the circle, since 9² + 9² = 162 > 11² = 121. The second
            // container's dot is at its centre.
            Draw(photo, new Point(Center(0, 0).X - 9, Center(0, 0).Y - 9), 1, 20);
            Draw(photo, Center(0, 1), 1, 20);
            var analyser = new Analyser();
            analyser.FindContainers(Tray(squares: true), 45, 6);

            // By default the corner dot of container 0 is left out; with ContainerAreCircles false
            // it is counted too, while container 1's centre dot counts both times.
            Assert.Equal(new[] { 0, 1 }, SeedCounts(analyser.FindSeed(photo)).Take(2));
            analyser.ContainerAreCircles = false;
            Assert.Equal(new[] { 1, 1 }, SeedCounts(analyser.FindSeed(photo)).Take(2));

            var speck = Tray();
            // Draws a bright speck at offset (-10, -10), outside the radius-11 disc on the black
            // background. ContainerAreCircles is still false, so the zero counts expected rest on
            // the calibration mask leaving out the black corners of each square area, speck
            // included.
            Draw(speck, new Point(Center(0, 0).X - 10, Center(0, 0).Y - 10), 1, 200);
            analyser.FindContainers(Tray(), 45, 6);
            Assert.All(SeedCounts(analyser.FindSeed(speck)), n => Assert.Equal(0, n));
        }

        [Fact]
        public void RotationTurnsThePhotosBack()
        {
            // A 90-degree turn undone by Rotate270 gives back the upright tray, so the expected
            // boxes and seed counts are those of the unrotated images.
            var analyser = new Analyser { Rotation = RotateFlipType.Rotate270FlipNone };
            analyser.FindContainers(Tray().RotateFlip(RotateFlipType.Rotate90FlipNone), 45, 6);

            AssertLines(analyser, new[] { 8, 7, 8, 7, 8, 7 });
            Assert.Equal(ExpectedSeeds(), SeedCounts(analyser.FindSeed(SeedPhoto().RotateFlip(RotateFlipType.Rotate90FlipNone))));
        }

        [Fact]
        public void ColourAndOtherPixelTypesGoThroughTheGrayImage()
        {
            var analyser = new Analyser();
            // Called without the counts, calibration still finds the same 8/7 lines, and the
            // colour and int images are expected to give the same results as the byte ones.
            analyser.FindContainers(Tray().ConvertTo<Pixel>());
            AssertLines(analyser, new[] { 8, 7, 8, 7, 8, 7 });
            Assert.Equal(ExpectedSeeds(), SeedCounts(analyser.FindSeed(SeedPhoto().ConvertTo<int>())));
        }
    }
}
