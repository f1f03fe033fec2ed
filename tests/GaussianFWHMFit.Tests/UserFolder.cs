using System;
using System.Windows.Forms;

namespace GaussianFWHMFit.Tests
{
    /// <summary>
    /// A fresh per-user folder (XDG_CONFIG_HOME), where the program keeps its trial and its
    /// settings, and the main window started in it as a user starts it.
    /// </summary>
    internal static class UserFolder
    {
        public static string New()
        {
            string dir = TestData.Folder();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            return dir;
        }

        /// <summary>Starts the window as a new process would: the start flags as they begin.</summary>
        public static frm000_main StartWindow()
        {
            Common.INSIGHT_TEST_FLAG = false;
            Common.FORM_CLOSE_FLAG = false;
            frm000_main window = new frm000_main();
            window.Show();
            Application.DoEvents();
            return window;
        }
    }
}
