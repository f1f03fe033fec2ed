/*
 * Starts the main window in an empty per-user folder and expects first-run state: a trial title,
 * default parameter boxes, empty-chart axis ranges and a default parameter file written to disk.
 */
using Xunit;

namespace GaussianFWHMFit.Tests
{
    public class StartTests
    {
        [Fact]
        public void Window_opens_in_trial_mode_with_default_parameters_and_empty_chart()
        {
            // Must run before StartWindow, so the window finds no earlier trial or settings.
            UserFolder.New();
            using (frm000_main window = UserFolder.StartWindow())
            {
                Assert.True(window.Visible);
                Assert.Equal(Common.gVersion_String + " (Trial)", window.Text);
                Assert.Equal("200", window.txtRange.Text);
                Assert.Equal("200", window.txtBg.Text);
                Assert.Equal("140", window.txtDa.Text);
                Assert.Equal("1", window.txtGaussianType.Text);
                Assert.Equal(-1, window.plotSurface2D1.XAxis1.WorldMin);
                Assert.Equal(1025, window.plotSurface2D1.XAxis1.WorldMax);
                Assert.Equal(201, window.plotSurface2D1.YAxis1.WorldMax);
                Assert.True(Common.IsFileExists(Common.DEF_DEFPARAM_FILE_PATH));
                window.Close();
            }
        }
    }
}
