/*
 * Checks the fit's rules by calling the classes as the main window does, mostly by asserting their
 * return codes and the values they leave in shared static fields. Read_Range fills Common's range
 * arrays from a CSV, and Shirley and BACK_GROUND_DATA then read those arrays, so every test that
 * uses them calls Read_Range first. The spline, Gaussian and area tests pass their own arrays
 * instead. The parameter test presets Common fields so that only the defaults can produce the
 * expected values.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GaussianFWHMFit.Tests
{
    /// <summary>The rules the fit rests on, through the classes as the main window calls them.</summary>
    public class RulesTests
    {
        private const double Sigma = 20;
        /// <summary>
        /// Area under a Gaussian of height 1000 and this sigma: 1000 × 20 × √(2π) ≈ 50,133.
        /// </summary>
        private static readonly double PeakArea = 1000 * Sigma * Math.Sqrt(2 * Math.PI);

        /// <summary>Reads the spectrum and takes the peak's range, as Open data does.</summary>
        private static void Read_Range(double[] y, int aRange, int aStartX, int aEndX)
        {
            // Both steps must return 0, because the tests go on to read Common.XRANGE, RANGECNT
            // and CENTER_POINTX.
            Assert.Equal(0, clsFileReadWrite.File_Read(TestData.Csv(TestData.Xs(y.Length), y)));
            Assert.Equal(0, clsFileReadWrite.Peek_Find_Data(aRange, aStartX, aEndX));
        }

        private static int Shirley(string aKey)
        {
            Common.BASECNT = Common.RANGECNT;
            // The baseline is evaluated at the range's own x values; YBASE is passed by ref so the
            // call can write into it.
            Common.XBASE = (double[])Common.XRANGE.Clone();
            Common.YBASE = new double[Common.BASECNT];
            return clsShirley.SHIRLEY_Smoothing(Common.XRANGE, Common.YRANGE, Common.RANGECNT, Common.XBASE, ref Common.YBASE,
                                                Common.BASECNT, Common.SHIRLEY_AVRANGE, aKey);
        }

        [Fact]
        public void File_Read_rejects_a_text_line()
        {
            string csv = TestData.Csv(new double[] { 1, 2 }, new double[] { 3, 4 });
            // A header-like text row after the numbers is enough to turn a valid file into -9000.
            File.AppendAllText(csv, "energy,counts\n");

            Assert.Equal(-9000, clsFileReadWrite.File_Read(csv));
        }

        [Fact]
        public void Peek_Find_Data_looks_between_the_indexes_and_cuts_the_range_at_the_edge()
        {
            double[] x = TestData.Xs(1024);
            double[] y = TestData.Peak(x, 200, Sigma, 1000, 0, 0).Zip(TestData.Peak(x, 700, Sigma, 400, 0, 0), (a, b) => a + b).ToArray();

            // Peaks sit at 200 and 700, but the search is held to indexes 500 to 900, so it finds
            // 700; range 200 gives 700 ± 100, so 600 to 800.
            Read_Range(y, 200, 500, 900);
            Assert.Equal(700, Common.XRANGE[Common.CENTER_POINTX]);
            Assert.Equal(new double[] { 600, 800 }, new[] { Common.XRANGE.First(), Common.XRANGE.Last() });

            // With the peak at 30, the left half would start at −70 and is cut at 0, so the range
            // runs from 0 to 130: 131 points.
            Read_Range(TestData.Peak(x, 30, Sigma, 1000, 0, 0), 200, 1, 1);
            Assert.Equal(0, Common.XRANGE[0]);
            Assert.Equal(131, Common.RANGECNT);
            Assert.Equal(30, Common.XRANGE[Common.CENTER_POINTX]);
        }

        [Fact]
        public void SHIRLEY_Smoothing_steps_from_the_left_level_to_the_right_level_below_the_peak()
        {
            double[] x = TestData.Xs(1024);
            Read_Range(TestData.Peak(x, 500, Sigma, 1000, 100, 50), 200, 1, 1);

            // The level is 100 left of the peak and 50 right of it; the centre value between 65
            // and 85 shows a step, and the maximum under 110 shows the baseline does not follow
            // the peak up.
            Assert.Equal(0, Shirley("SHIRLEY_INSIHGT-INC"));
            Assert.InRange(Common.YBASE.First(), 99, 101);
            Assert.InRange(Common.YBASE.Last(), 49, 51);
            Assert.InRange(Common.YBASE[Common.CENTER_POINTX], 65, 85);
            Assert.True(Common.YBASE.Max() < 110);

            Assert.Equal(-9999, Shirley("SHIRLEY"));
        }

        [Fact]
        public void BACK_GROUND_DATA_covers_the_range_and_keeps_DA_inside_RANGE()
        {
            double[] x = TestData.Xs(1024);
            Read_Range(TestData.Peak(x, 500, Sigma, 1000, 100, 50), 200, 1, 1);
            Assert.Equal(0, Shirley("SHIRLEY_INSIHGT-INC"));

            Assert.Equal(0, clsBackground.BACK_GROUND_DATA(Common.CENTER_POINTX, 200, 100, 140));
            Assert.Equal(Common.RANGECNT, Common.YBACK.Length);
            Assert.All(Common.YBACK, v => Assert.InRange(v, 45, 105));
            Assert.Equal(Common.XRANGE, Common.XBACK);

            // Window bounds of 200 and 240 do not fit inside a 200-wide range, so the call returns
            // -9100.
            Assert.Equal(-9100, clsBackground.BACK_GROUND_DATA(Common.CENTER_POINTX, 200, 200, 240));

            // A peak near the last point: the range is cut there, and the DA window reaches past it.
            Read_Range(TestData.Peak(x, 1000, Sigma, 1000, 100, 50), 200, 1, 1);
            // A peak at 1000 of 1024 points leaves only 23 points on its right.
            Assert.Equal(-1, clsBackground.BACK_GROUND_DATA(Common.CENTER_POINTX, 200, 100, 140));
        }

        [Fact]
        public void SPLINE_Smoothing_passes_through_the_points_and_follows_a_smooth_curve()
        {
            double[] x = TestData.Xs(11);
            double[] y = x.Select(Math.Sin).ToArray();
            double[] between = Enumerable.Range(1, 8).Select(i => i + 0.5).ToArray();
            // The arrays start empty and are passed by ref; the indexing below only works if each
            // call replaces them with filled arrays.
            double[] onPoints = new double[0], onBetween = new double[0];

            Assert.Equal(0, clsSpline.SPLINE_Smoothing(x, y, x.Length, x, ref onPoints, x.Length, "SPLINE_INSIHGT-INC"));
            Assert.Equal(0, clsSpline.SPLINE_Smoothing(x, y, x.Length, between, ref onBetween, between.Length, "SPLINE_INSIHGT-INC"));

            // Xs gives x equal to its index here, so (int)v picks the result for that point.
            Assert.All(x, v => Assert.Equal(Math.Sin(v), onPoints[(int)v], 1e-9));
            Assert.All(Enumerable.Range(0, between.Length), i => Assert.Equal(Math.Sin(between[i]), onBetween[i], 0.01));
        }

        [Fact]
        public void GaussianFWHM_fits_a_raised_baseline_and_a_narrow_peak_and_rejects_a_wrong_key()
        {
            double[] x = TestData.Xs(201);
            double[] y = TestData.Peak(x, 100, Sigma, 1000, 100, 100);
            double[] fx = new double[100], fy = new double[100], parm = new double[4];
            double[] range = { 0, 200, y.Min(), y.Max() };
            int count = 100;

            Assert.Equal(0, clsGaussianFWHM.GaussianFWHM(x, y, x.Length, ref fx, ref fy, ref count, ref range, ref parm, 2, "GaussianFWHM_INSIHGT-INC"));
            // parm holds the centre, FWHM, height and background, in that order; the FWHM is
            // 2.3548 σ, about 47.1.
            Assert.Equal(100, parm[0], 0.05);
            Assert.Equal(2.3548 * Sigma, parm[1], 0.1);
            Assert.Equal(1000, parm[2], 1.0);
            Assert.Equal(100, parm[3], 1.0);
            // The fitted curve's 100 points span range[0] to range[1].
            Assert.Equal(new double[] { 0, 200 }, new[] { fx[0], fx[99] });

            // Only the highest point lies above half of the maximum.
            double[] narrow = TestData.Peak(x, 100, 0.4, 1000, 0, 0);
            parm = new double[4];
            Assert.Equal(0, clsGaussianFWHM.GaussianFWHM(x, narrow, x.Length, ref fx, ref fy, ref count, ref range, ref parm, 1, "GaussianFWHM_INSIHGT-INC"));
            Assert.Equal(2.3548 * 0.4, parm[1], 0.01);

            Assert.Equal(-9999, clsGaussianFWHM.GaussianFWHM(x, y, x.Length, ref fx, ref fy, ref count, ref range, ref parm, 2, "GaussianFWHM"));
            // After a rejected key, the static results read back as zero.
            Assert.Equal(new double[] { 0, 0, 0, 0 }, new[] { clsGaussianFWHM.GAUSSIAN_CENTER, clsGaussianFWHM.GAUSSIAN_FWHM,
                                                            clsGaussianFWHM.GAUSSIAN_INT, clsGaussianFWHM.GAUSSIAN_BG });
        }

        [Fact]
        public void DAIKEI_gives_the_same_area_for_rising_and_falling_x()
        {
            double[] x = TestData.Xs(201);
            double[] y = TestData.Peak(x, 100, Sigma, 1000, 0, 0);

            double rising = clsDaikei.DAIKEI(x, y, x.Length);
            // Both arrays are reversed together, so each point keeps its value and only the
            // direction of x changes.
            double falling = clsDaikei.DAIKEI(x.Reverse().ToArray(), y.Reverse().ToArray(), x.Length);

            Assert.InRange(rising, PeakArea * 0.999, PeakArea * 1.001);
            Assert.Equal(rising, falling, 1e-6);
        }

        [Fact]
        public void A_parameter_the_file_lacks_reads_as_clsIniFile_default()
        {
            string par = Path.Combine(TestData.Folder(), "missing.par");
            File.WriteAllText(par, "[Parameters]\nRANGE=150\n");
            // Each of these is preset away from its default, so the asserted 140, 1 and 200 can
            // only come from clsIniFile defaults; RANGE checks the one value the file has.
            Common.DA = 1;
            Common.GAUSSIAN_TYPE = 5;
            Common.BG_TYPE = 3;

            clsFileReadWrite.Read_Parameters_Data(par);

            Assert.Equal(new[] { 150, 140, 1, 200 }, new[] { Common.RANGE, Common.DA, Common.GAUSSIAN_TYPE, Common.BG_TYPE });
        }
    }
}
