/*
 * Reads two binary PGM images from the command-line paths and locates the containers on an empty
 * plate from the first. It then finds seeds in the second image and prints each plate line's
 * containers with their position, size and the pixel count of every possible seed. The same
 * Analyser instance serves both calls, with calibration run first.
 */
using MoyskleyTech.ImageProcessing.Image;
using NORVARO.Pepiniere.Process.Processing;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace NORVARO.Pepiniere.Examples.Analyse
{
    /// <summary>
    /// Calibre un plateau sur sa photo vide, puis trouve les graines sur une photo suivante (images PGM binaires)
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Both image paths are required; otherwise the usage goes to stderr and the exit code
            // is 1.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Analyse.exe calibration.pgm graines.pgm [lignes]");
                return 1;
            }
            var analyser = new Analyser();
            // The optional third argument gives the number of lines and defaults to 6; int.Parse
            // throws on non-numeric text.
            var calibration = analyser.FindContainers(ReadPgm(args[0]), 45, args.Length > 2 ? int.Parse(args[2]) : 6);
            Console.WriteLine($"{calibration.Plate.Containers.Count} containers");
            var result = analyser.FindSeed(ReadPgm(args[1]));
            for (int i = 0; i < result.Plate.Lines.Count; i++)
            {
                var line = result.Plate.Lines[i];
                Console.WriteLine($"Ligne {i + 1}: {line.Containers.Count} containers");
                foreach (var container in line.Containers)
                    Console.WriteLine($"  ({container.Area.X},{container.Area.Y}) {container.Area.Width}x{container.Area.Height}: "
                        + $"{container.PossibleSeeds.Count} graine(s) {string.Join(" ", container.PossibleSeeds.Select(s => s.Points.Count + "px"))}");
            }
            return 0;
        }

        /// <summary>
        /// Lit une image PGM binaire (P5, 8 bits)
        /// </summary>
        private static Image<byte> ReadPgm(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            int pos = 0;
            string Token()
            {
                // Skips whitespace and header comments, where a '#' jumps ahead to the next
                // newline byte.
                while (char.IsWhiteSpace((char)bytes[pos]) || bytes[pos] == '#')
                    pos = bytes[pos] == '#' ? Array.IndexOf(bytes, (byte)'\n', pos) : pos + 1;
                int start = pos;
                while (!char.IsWhiteSpace((char)bytes[pos]))
                    pos++;
                return Encoding.ASCII.GetString(bytes, start, pos - start);
            }
            if (Token() != "P5")
                throw new InvalidDataException(path + ": not a binary PGM image");
            int width = int.Parse(Token()), height = int.Parse(Token());
            // The maximum grey value is read and ignored, so each pixel is taken as one byte.
            Token();
            // Skips the single whitespace byte that ends the header before the raster.
            pos++;
            var image = new Image<byte>(width, height);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    image[x, y] = bytes[pos + y * width + x];
            return image;
        }
    }
}
