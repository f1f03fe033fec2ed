/*
 * Loads and checks the licence on start, reads the settings and a parameter file into Common's
 * static fields and shows the parameters in the text boxes. A fit reads the boxes back into
 * Common, then runs a fixed chain of library calls that pass their data through Common:
 * Peek_Find_Data fills the range arrays, SHIRLEY_Smoothing and BACK_GROUND_DATA work on them, the
 * background is subtracted, GaussianFWHM fits the net peak, DAIKEI gives the area, and the spline
 * and graph calls draw both curves. Each call returns 0 on success; any other value stops the
 * chain with a message box, leaving the results box and chart as the last successful step left
 * them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GaussianFWHMFit
{
    /// <summary>
    /// The main window: the trial check, the parameter boxes, the fit and its chart. Each menu
    /// action is a method that takes the file path; the menu handlers show the file dialogs.
    /// </summary>
    public partial class frm000_main : Form
    {
        // Title without the data file name
        private string gTitle_String = "";

        public frm000_main() {
            InitializeComponent();
        }

        private void frm000_main_Load(object sender, EventArgs e) {
            // Licence check before anything else
            string passwd = "";
            clsIniFile.Read_IniPassword_Key(ref passwd);
            clsSirialNumbers sirial = new clsSirialNumbers();
            // Three outcomes: 1 saves the returned password to the ini file, 0 runs the program in
            // trial mode, and any other value closes the form.
            int Ret = sirial.Sirial_Munbers(sirial.GetMacAddress(), "GaussianFWHMFit", 30, 30,
                                            Common._SirialNumberMsg, Common.gSubTitle1_String, ref passwd);
            if (Ret == 1) {
                clsIniFile.Write_IniPassword_Key(passwd);
            } else if (Ret == 0) {
                Common.INSIGHT_TEST_FLAG = true;
            } else {
                // The flag makes FormClosed skip writing the system data; the return keeps the
                // rest of Load from running on a closing form.
                Common.FORM_CLOSE_FLAG = true;
                this.Close();
                return;
            }

            // The bare title is kept in a field so Open_Data can append one file name to it
            // without names piling up across opens.
            gTitle_String = Common.gVersion_String + (Common.INSIGHT_TEST_FLAG ? " (Trial)" : "");
            this.Text = gTitle_String;

            // Settings, then the last parameter file or the default one
            clsFileReadWrite.Read_System_Data();
            // The recorded parameter path is used when the file still exists; otherwise the
            // default parameter file is read.
            if (Common.IsFileExists(Common.DEF_PARAM_FILE_PATH)) {
                clsFileReadWrite.Read_Parameters_Data(Common.DEF_PARAM_FILE_PATH);
            } else {
                clsFileReadWrite.Read_Parameters_Data(Common.DEF_DEFPARAM_FILE_PATH);
            }
            Show_Parameters();

            // The empty chart
            clsGraphLib.Init_PlotSurface2D2(plotSurface2D1, clsGraphLib.SerialNumberKEY);
        }

        private void frm000_main_FormClosed(object sender, FormClosedEventArgs e) {
            // Skipped when Load closed the form after a failed licence check, because the settings
            // were never read.
            if (!Common.FORM_CLOSE_FLAG) {
                clsFileReadWrite.Write_System_Data();
            }
        }

        private void mnuOpenData_Click(object sender, EventArgs e) {
            using (OpenFileDialog dlg = new OpenFileDialog()) {
                dlg.InitialDirectory = Common.DEF_DATA_SAVE_PATH;
                dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                // The dialog only picks the path; Open_Data does the work, so it can also be
                // called with a path directly.
                if (dlg.ShowDialog(this) == DialogResult.OK) Open_Data(dlg.FileName);
            }
        }

        private void mnuOpenParameters_Click(object sender, EventArgs e) {
            using (OpenFileDialog dlg = new OpenFileDialog()) {
                dlg.InitialDirectory = Path.Combine(Common.Get_AppPath(), "Parameters");
                dlg.Filter = "Parameter files (*.par)|*.par";
                if (dlg.ShowDialog(this) == DialogResult.OK) Open_Parameters(dlg.FileName);
            }
        }

        private void mnuSaveParameters_Click(object sender, EventArgs e) {
            using (SaveFileDialog dlg = new SaveFileDialog()) {
                dlg.InitialDirectory = Path.Combine(Common.Get_AppPath(), "Parameters");
                dlg.Filter = "Parameter files (*.par)|*.par";
                if (dlg.ShowDialog(this) == DialogResult.OK) Save_Parameters(dlg.FileName);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnFit_Click(object sender, EventArgs e) {
            Fit();
        }

        /// <summary>
        /// Reads the CSV file and fits it.
        /// </summary>
        public void Open_Data(string aFilePath) {
            // Any nonzero return is an error; the folder and title below change only after a
            // successful read, so the next dialog opens in the folder of the last file that
            // loaded.
            int Ret = clsFileReadWrite.File_Read(aFilePath);
            if (Ret != 0) {
                MessageBox.Show("File error '" + Ret + "':" + Environment.NewLine + "It failed in reading " + aFilePath + ".",
                    "File read error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Common.DEF_DATA_SAVE_PATH = Common.GET_DirFromPath(aFilePath);
            this.Text = gTitle_String + " - " + Common.Get_File_Name(aFilePath);
            Fit();
        }

        public void Open_Parameters(string aFilePath) {
            clsFileReadWrite.Read_Parameters_Data(aFilePath);
            Show_Parameters();
            Common.DEF_PARAM_FILE_PATH = aFilePath;
        }

        public void Save_Parameters(string aFilePath) {
            // Write_Parameters_Data writes what Common holds, so the boxes are parsed into Common
            // first; a bad field aborts without writing a file.
            if (!Get_Parameters()) return;
            clsFileReadWrite.Write_Parameters_Data(aFilePath);
            Common.DEF_PARAM_FILE_PATH = aFilePath;
        }

        /// <summary>
        /// Peak, Shirley background, background window, Gaussian fit, area and chart.
        /// </summary>
        public void Fit() {
            // Parsing first means edits typed into the boxes take effect on this fit.
            if (!Get_Parameters()) return;
            if (Common.XRAWDATA == null || Common.RAWDATACNT < 1) {
                MessageBox.Show("No data is loaded.", "Fit error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int Ret = clsFileReadWrite.Peek_Find_Data(Common.RANGE, Common.START_X_INDEX, Common.END_X_INDEX);
            if (!Check_Step("Peek_Find_Data", Ret)) return;

            // Shirley background
            Common.BASECNT = Common.RANGECNT;
            // The base curve uses the same x points as the range; Clone gives XBASE its own array
            // rather than sharing XRANGE.
            Common.XBASE = (double[])Common.XRANGE.Clone();
            Common.YBASE = new double[Common.BASECNT];
            Ret = clsShirley.SHIRLEY_Smoothing(Common.XRANGE, Common.YRANGE, Common.RANGECNT, Common.XBASE, ref Common.YBASE,
                                               Common.BASECNT, Common.SHIRLEY_AVRANGE, "SHIRLEY_INSIHGT-INC");
            if (!Check_Step("SHIRLEY_Smoothing", Ret)) return;

            Ret = clsBackground.BACK_GROUND_DATA(Common.CENTER_POINTX, Common.RANGE, Common.BG, Common.DA);
            if (!Check_Step("BACK_GROUND_DATA", Ret)) return;

            // The net peak
            double[] net = new double[Common.RANGECNT];
            // Net signal is the raw value minus the background at the same index, e.g. 120 raw and
            // 20 background give 100. Common.YBACK must hold at least RANGECNT values here.
            for (int i = 0; i < Common.RANGECNT; i++) {
                net[i] = Common.YRANGE[i] - Common.YBACK[i];
            }

            // Gaussian fit
            Common.FITCNT = clsSpline.SPLINE_HOKAN_POINTS;
            Common.XFIT = new double[Common.FITCNT];
            Common.YFIT = new double[Common.FITCNT];
            // Starting limits are the x range and the net y range, e.g. x 280 to 292 and net -3 to
            // 150 give {280, 292, -3, 150}. Passed by ref, the array may come back changed, and
            // its final values become the chart limits below.
            Common.MINMAX = new double[] { Common.XRANGE.Min(), Common.XRANGE.Max(), net.Min(), net.Max() };
            Common.APARAM = new double[4];
            // XFIT, YFIT and FITCNT are passed by ref, so the fit may replace the arrays and
            // change the point count; later code uses whatever comes back.
            Ret = clsGaussianFWHM.GaussianFWHM(Common.XRANGE, net, Common.RANGECNT, ref Common.XFIT, ref Common.YFIT,
                                               ref Common.FITCNT, ref Common.MINMAX, ref Common.APARAM,
                                               Common.GAUSSIAN_TYPE, "GaussianFWHM_INSIHGT-INC");
            if (!Check_Step("GaussianFWHM", Ret)) return;

            // Results
            Common.OUT_CENTER_X = Common.APARAM[0];
            Common.OUT_FWHM = Common.APARAM[1];
            Common.OUT_CENTER_Y = Common.APARAM[2];
            // Edges sit half the FWHM on each side of the centre, e.g. centre 284.5 and FWHM 1.2
            // give 283.9 and 285.1.
            Common.OUT_LEFT = Common.OUT_CENTER_X - Common.OUT_FWHM / 2;
            Common.OUT_RIGHT = Common.OUT_CENTER_X + Common.OUT_FWHM / 2;
            // The area is taken from the net data over the range, not from the fitted curve.
            Common.OUT_TOTAL = clsDaikei.DAIKEI(Common.XRANGE, net, Common.RANGECNT);
            txtResults.Text = "Center : " + Common.To_Half_Adjust(Common.OUT_CENTER_X, 4) + Environment.NewLine
                            + "Height : " + Common.To_Half_Adjust(Common.OUT_CENTER_Y, 4) + Environment.NewLine
                            + "FWHM   : " + Common.To_Half_Adjust(Common.OUT_FWHM, 4) + Environment.NewLine
                            + "Left   : " + Common.To_Half_Adjust(Common.OUT_LEFT, 4) + Environment.NewLine
                            + "Right  : " + Common.To_Half_Adjust(Common.OUT_RIGHT, 4) + Environment.NewLine
                            + "Area   : " + Common.To_Half_Adjust(Common.OUT_TOTAL, 4);

            // Chart: the net data on the fit's x grid, and the fit
            clsGraphLib.Init_PlotSurface2D(plotSurface2D1, clsGraphLib.SerialNumberKEY);
            // Using the fit's x points as the spline grid resamples the net data onto the same x
            // values as the fit, so both series can be drawn point for point.
            clsSpline.SPLINE_HOKAN_X = Common.XFIT;
            double[] y = new double[Common.FITCNT];
            Ret = clsSpline.SPLINE_Smoothing(Common.XRANGE, net, Common.RANGECNT, clsSpline.SPLINE_HOKAN_X, ref y,
                                             Common.FITCNT, "SPLINE_INSIHGT-INC");
            if (!Check_Step("SPLINE_Smoothing", Ret)) return;
            // The graph buffers must hold at least FITCNT entries; series 1 is the resampled net
            // data and series 2 the fit.
            for (int i = 0; i < Common.FITCNT; i++) {
                clsGraphLib.gHakoDataX1[i] = Common.XFIT[i];
                clsGraphLib.gHakoDataY1[i] = y[i];
                clsGraphLib.gHakoDataX2[i] = Common.XFIT[i];
                clsGraphLib.gHakoDataY2[i] = Common.YFIT[i];
            }
            clsGraphLib.PLOT2D_X_MIN = Common.MINMAX[0];
            clsGraphLib.PLOT2D_X_MAX = Common.MINMAX[1];
            clsGraphLib.PLOT2D_Y_MIN = Common.MINMAX[2];
            clsGraphLib.PLOT2D_Y_MAX = Common.MINMAX[3];
            // The curves are drawn first, then the FWHM edge lines are added and the control is
            // repainted so they show at once.
            clsGraphLib.PLOT2D_QUIT(plotSurface2D1);
            clsGraphLib.Set_LeftRightLine_Enabled(plotSurface2D1, true, false, Common.OUT_LEFT, Color.Green, "Left");
            clsGraphLib.Set_LeftRightLine_Enabled(plotSurface2D1, false, true, Common.OUT_RIGHT, Color.Green, "Right");
            plotSurface2D1.Refresh();
        }

        /// <summary>
        /// Turns a step's return code into a go or stop: 0 continues; anything else shows the step
        /// name and code and stops the fit.
        /// </summary>
        private bool Check_Step(string aStep, int aRet) {
            if (aRet == 0) return true;
            MessageBox.Show(aStep + " error '" + aRet + "'.", "Fit error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        private void Show_Parameters() {
            txtRange.Text = Common.RANGE.ToString();
            txtBg.Text = Common.BG.ToString();
            txtDa.Text = Common.DA.ToString();
            txtGaussianType.Text = Common.GAUSSIAN_TYPE.ToString();
            txtStartXIndex.Text = Common.START_X_INDEX.ToString();
            txtEndXIndex.Text = Common.END_X_INDEX.ToString();
            txtComment.Text = Common.COMMENT;
        }

        /// <summary>
        /// Text boxes into Common; a bad or empty field gives an error box and changes nothing.
        /// </summary>
        private bool Get_Parameters() {
            // All six values are parsed into locals before any is stored, so a failure partway
            // leaves Common unchanged. The field name is updated before each parse, so a box
            // holding "abc" for DA reports "DA" with the parse error's message; an empty box fails
            // the same way.
            int iRange, iBg, iDa, iGaussianType, iStartX, iEndX;
            string field = "RANGE";
            try {
                iRange = int.Parse(txtRange.Text);
                field = "BG";
                iBg = int.Parse(txtBg.Text);
                field = "DA";
                iDa = int.Parse(txtDa.Text);
                field = "Gaussian type";
                iGaussianType = int.Parse(txtGaussianType.Text);
                field = "Start x index";
                iStartX = int.Parse(txtStartXIndex.Text);
                field = "End x index";
                iEndX = int.Parse(txtEndXIndex.Text);
            } catch (Exception ex) {
                MessageBox.Show(field + ": " + ex.Message, "Parameter error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            Common.RANGE = iRange;
            Common.BG = iBg;
            Common.DA = iDa;
            Common.GAUSSIAN_TYPE = iGaussianType;
            Common.START_X_INDEX = iStartX;
            Common.END_X_INDEX = iEndX;
            // Common.COMMENT keeps \r\n line breaks, as Read_Parameters_Data gives them.
            Common.COMMENT = string.Join("\r\n", txtComment.Lines);
            return true;
        }
    }
}
