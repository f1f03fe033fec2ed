using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GaussianFWHMFit.Tests
{
    /// <summary>Spectra the tests make: Gaussian peaks on a stepped background, and CSV files of them.</summary>
    internal static class TestData
    {
        public static double[] Xs(int count)
        {
            return Enumerable.Range(0, count).Select(i => (double)i).ToArray();
        }

        /// <summary>
        /// A Gaussian of the given centre, sigma and height over a background that steps from
        /// left to right level in proportion to the peak's area, as a Shirley background does.
        /// </summary>
        public static double[] Peak(double[] x, double centre, double sigma, double height, double left, double right)
        {
            return x.Select(v => right + (left - right) * 0.5 * Erfc((v - centre) / (sigma * Math.Sqrt(2)))
                                 + height * Math.Exp(-0.5 * Math.Pow((v - centre) / sigma, 2))).ToArray();
        }

        /// <summary>A new empty folder of the test run's own.</summary>
        public static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GaussianFWHMFit.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Csv(double[] x, double[] y)
        {
            string path = Path.Combine(Folder(), "data.csv");
            File.WriteAllLines(path, x.Select((v, i) => string.Format(CultureInfo.InvariantCulture, "{0},{1}", v, y[i])));
            return path;
        }

        // Complementary error function (Numerical Recipes' erfcc, relative error below 1.2e-7).
        private static double Erfc(double z)
        {
            double t = 1.0 / (1.0 + 0.5 * Math.Abs(z));
            double r = t * Math.Exp(-z * z - 1.26551223 + t * (1.00002368 + t * (0.37409196 + t * (0.09678418
                       + t * (-0.18628806 + t * (0.27886807 + t * (-1.13520398 + t * (1.48851587
                       + t * (-0.82215223 + t * 0.17087277)))))))));
            return z >= 0 ? r : 2.0 - r;
        }
    }
}
