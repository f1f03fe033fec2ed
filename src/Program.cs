/*
 * Entry point: sets visual styles and the text rendering default before any form exists, then runs
 * the main form's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace GaussianFWHMFit
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frm000_main());
        }
    }
}
