/*
 * Drives the main window's jobs as its menu handlers would, each test in a new per-user folder so
 * no trial count or settings carry over. Results are read from the window's controls and from
 * static fields on Common and clsGraphLib, which outlive any one window.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GaussianFWHMFit.Tests
{
    /// <summary>The jobs, through the main window's methods as its menu handlers call them.</summary>
    public class WindowTests
    {
        [Fact]
        public void Used_up_trial_closes_the_window_at_start_and_writes_no_settings()
        {
            string user = UserFolder.New();
            string settings = Path.Combine(user, "GaussianFWHMFit", "GaussianFWHMFit.ini");
            // Thirty starts in one folder, each expected to pass the trial check and close again.
            for (int run = 1; run <= 30; run++)
            {
                frm000_main window = UserFolder.StartWindow();
                Assert.True(Common.INSIGHT_TEST_FLAG);
                window.Close();
            }
            // With the settings file gone, the last assertion shows the expired start wrote none
            // itself.
            File.Delete(settings);

            frm000_main expired = UserFolder.StartWindow();

            // The thirty-first start is expected to refuse: FORM_CLOSE_FLAG set and the window
            // hidden.
            Assert.True(Common.FORM_CLOSE_FLAG);
            Assert.False(expired.Visible);
            Assert.False(File.Exists(settings));
        }

        [Fact]
        public void Open_data_fits_the_peak_and_fills_the_chart()
        {
            UserFolder.New();
            double[] x = TestData.Xs(1024);
            // Peak at x=500, sigma 20, height 1000, on a background stepping from 100 down to 50
            // over x=0..1023.
            string csv = TestData.Csv(x, TestData.Peak(x, 500, 20, 1000, 100, 50));
            frm000_main window = UserFolder.StartWindow();

            window.Open_Data(csv);

            Assert.InRange(Common.OUT_CENTER_X, 499.5, 500.5);
            // A Gaussian's FWHM is 2.3548 times sigma, about 47.1 here, allowed 2% either way.
            Assert.InRange(Common.OUT_FWHM, 2.3548 * 20 * 0.98, 2.3548 * 20 * 1.02);
            // Area is height times sigma times the square root of 2π, about 50133, allowed 3%.
            Assert.InRange(Common.OUT_TOTAL, 1000 * 20 * Math.Sqrt(2 * Math.PI) * 0.97, 1000 * 20 * Math.Sqrt(2 * Math.PI) * 1.03);
            Assert.Contains("FWHM", window.txtResults.Text);
            Assert.EndsWith("data.csv", window.Text);
            Assert.Equal(Common.XFIT, clsGraphLib.gHakoDataX2);
            Assert.Equal(Common.YFIT, clsGraphLib.gHakoDataY2);
            // The raw data at x=500 is 1000 plus a background of 75, yet this series is expected
            // to peak between 950 and 1050.
            Assert.InRange(clsGraphLib.gHakoDataY1.Max(), 950, 1050);
            window.Close();
        }

        [Fact]
        public void Saved_parameters_come_back_when_opened()
        {
            UserFolder.New();
            string par = Path.Combine(TestData.Folder(), "saved.par");
            frm000_main window = UserFolder.StartWindow();
            window.txtRange.Text = "150";
            window.txtBg.Text = "120";
            window.txtDa.Text = "100";
            window.txtGaussianType.Text = "2";
            window.txtComment.Text = "first line" + Environment.NewLine + "second line";
            // Distinct values make any two fields swapped on save or load fail the check below.
            Common.DS_POINTS = 11; Common.DW_POINTS = 12; Common.DA_POINTS = 13; Common.BG_POINTS = 14; Common.RANGE_POINTS = 15;
            Common.DS = 16; Common.DW = 17;
            Common.DS_TYPE = 1; Common.DW_TYPE = 2; Common.DA_TYPE = 3; Common.BG_TYPE = 4; Common.RANGE_TYPE = 5;

            window.Save_Parameters(par);
            // Loading the defaults in between overwrites the boxes, so the values checked next
            // must come from the saved file.
            window.Open_Parameters(Common.DEF_DEFPARAM_FILE_PATH);
            Assert.Equal("200", window.txtRange.Text);
            window.Open_Parameters(par);

            Assert.Equal(new[] { "150", "120", "100", "2" },
                         new[] { window.txtRange.Text, window.txtBg.Text, window.txtDa.Text, window.txtGaussianType.Text });
            Assert.Equal(new[] { "first line", "second line" }, window.txtComment.Lines);
            Assert.Equal(new[] { 11, 12, 13, 14, 15, 16, 17, 1, 2, 3, 4, 5 },
                         new[] { Common.DS_POINTS, Common.DW_POINTS, Common.DA_POINTS, Common.BG_POINTS, Common.RANGE_POINTS,
                                 Common.DS, Common.DW, Common.DS_TYPE, Common.DW_TYPE, Common.DA_TYPE, Common.BG_TYPE, Common.RANGE_TYPE });
            Assert.Equal(par, Common.DEF_PARAM_FILE_PATH);
            string[] keys = File.ReadAllLines(par).Where(l => l.Contains("=")).Select(l => l.Split('=')[0]).ToArray();
            // The four boxes, the comment and the twelve values set above make seventeen, each
            // expected under its own key.
            Assert.Equal(17, keys.Distinct().Count());
            window.Close();
        }

        [Fact]
        public void Settings_written_at_close_are_read_at_the_next_start()
        {
            UserFolder.New();
            double[] x = TestData.Xs(1024);
            string csv = TestData.Csv(x, TestData.Peak(x, 500, 20, 1000, 100, 50));
            string par = Path.Combine(Path.GetDirectoryName(csv), "mine.par");
            frm000_main first = UserFolder.StartWindow();
            first.Open_Data(csv);
            first.txtRange.Text = "150";
            first.Save_Parameters(par);
            // Set after saving, so these reach the next start only through what Close writes.
            Common.DEF_GRAPH_IMAGEFILE = "a.png";
            Common.DEF_OUTPUT_CSVEFILE = "b.csv";
            first.Close();
            // With these statics blanked and RANGE back at 200, the next start can only get its
            // values by reading them back.
            Common.DEF_DATA_SAVE_PATH = Common.DEF_PARAM_FILE_PATH = Common.DEF_GRAPH_IMAGEFILE = Common.DEF_OUTPUT_CSVEFILE = "";
            Common.RANGE = 200;

            frm000_main next = UserFolder.StartWindow();

            Assert.Equal(Path.GetDirectoryName(csv), Common.DEF_DATA_SAVE_PATH);
            Assert.Equal(par, Common.DEF_PARAM_FILE_PATH);
            Assert.Equal("150", next.txtRange.Text);
            Assert.Equal("a.png", Common.DEF_GRAPH_IMAGEFILE);
            Assert.Equal("b.csv", Common.DEF_OUTPUT_CSVEFILE);
            next.Close();
        }
    }
}
