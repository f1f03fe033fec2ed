/*
 * Shared static state and small helpers for the program: product text, path and file helpers,
 * rounding and time-unit formatting, settings and fit-parameter values, and the arrays that carry
 * data between loading, windowing and output. clsFileReadWrite.File_Read fills the XRAWDATA group,
 * Peek_Find_Data copies a window of it into the XRAWRANGE and XRANGE groups, and the read and
 * write methods there move the parameter and system fields to and from files. Every field is
 * public and static, so whichever code resizes an array also has to set its paired count field.
 */
using System;
using System.IO;

namespace GaussianFWHMFit {
    public static class Common {
        //
        // Text
        // Header, version etc.
        public static string gVersion_String = "ガウシアンFWHMフィッティングソフトウェア(GaussianFWHMFit) Professional Ver.1.70";
        public static string gSubTitle1_String = "ガウシアンFWHMフィッティングソフトウェア Professional";
        public static string gSubTitle2_String = "Sample Works Co.Ltd.";

        // Trial Program
        public static Boolean INSIGHT_TEST_FLAG = false;
        public static string _SirialNumberMsg = "";
        public static string gVer_String = "Ver.1.70";
        public static bool FORM_CLOSE_FLAG = false;
        /// <summary>
        /// Resolves to the folder holding the executing assembly's file, not the process's current
        /// directory, so paths built from it (such as the parameter file paths below) do not depend
        /// on where the program is started from.
        /// </summary>
        public static string Get_AppPath() {
            return (Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
        }
        public static string Get_Directory_Name(string aPath) {
            return (Path.GetDirectoryName(aPath));
        }
        public static string Get_File_Name(string aPath) {
            return (Path.GetFileName(aPath));
        }
        public static string Get_File_Name_Without(string aPath) {
            return (Path.GetFileNameWithoutExtension(aPath));
        }
        /// <summary>
        /// Returns the current user's roaming application-data folder, creating it first if absent;
        /// no program-specific subfolder is added.
        /// </summary>
        public static string GetRoamingUserPath() {
            string g_appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (!Directory.Exists(g_appPath)) {
                Directory.CreateDirectory(g_appPath);
            }
            return g_appPath;
        }
        /// <summary>
        /// 数字を指定桁で丸める（四捨五入）
        /// </summary>
        /// <param name="dValue">丸め対象の数字</param>
        /// <param name="iDigits">丸める桁数（小数点以下の桁数）</param>
        /// <returns>桁丸めされた数字</returns>
        public static double To_Half_Adjust(double dValue, int iDigits) {
            // NaN maps to 0 rather than propagating; infinities are not checked and pass through
            // the arithmetic unchanged.
            if (double.IsNaN(dValue)) return 0;

            double iRound = Math.Pow(10, iDigits);

            // Rounds half away from zero by scaling, shifting by 0.5 toward the value's sign and
            // truncating: 1.25 with iDigits 1 gives Floor(12.5 + 0.5) / 10 = 1.3, and -1.25 gives
            // Ceiling(-12.5 - 0.5) / 10 = -1.3. Zero takes the negative branch and still yields 0.
            return dValue > 0 ? Math.Floor((dValue * iRound) + 0.5) / iRound : Math.Ceiling((dValue * iRound) - 0.5) / iRound;
        }
        public static string GetTimeUnit(double dTime) {
            string timeUnit = "";

            // Picks a unit label from fixed thresholds on a value in seconds: 0.005 is at least
            // 0.0001 but below 1, so it gets "ms". Only the label is chosen; no scaled number is
            // produced here.
            if (dTime >= 1)
                timeUnit = "sec";
            else if (dTime < 1 && dTime >= 0.0001)
                timeUnit = "ms";
            else if (dTime < 0.0001 && dTime >= 0.00000001)
                timeUnit = "μs";
            else if (dTime < 0.00000001 && dTime >= 0.000000000001)
                timeUnit = "ns";
            else if (dTime < 0.000000000001 && dTime >= 0.000000000000001)
                timeUnit = "ps";
            // Anything below 1e-15, including zero and every negative value, matches no band and
            // returns an empty string.
            return timeUnit;
        }

        public static bool IsFileExists(string strFileName) {
            // 返却バッファ
            Boolean bRet = true;

            if (!File.Exists(strFileName)) {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Creates the folder and any missing parents when absent. The result is always 0 and the
        /// two ref strings are never written; an exception from CreateDirectory propagates to the
        /// caller instead.
        /// </summary>
        public static int CreateFolder(string strCreatePath, ref string pstrErrCap, ref string pstrErrMsg) {
            // ディレクトリがない場合は、新規に作成
            if (Directory.Exists(strCreatePath) == false) {
                // パス作成
                Directory.CreateDirectory(strCreatePath);
            }
            return 0;

        }
        public static string GET_DirFromPath(string strPath) {
            return (Get_Directory_Name(strPath));
        }

        public static string GetNowDateTime() {
            DateTime dNow = DateTime.Now;
            // Uses local time with zero-padded fields in year/month/day hour:minute:second order
            // on a 24-hour clock; fractions of a second are dropped, not rounded.
            string strDateTime = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}",
            dNow.Year, dNow.Month, dNow.Day,
            dNow.Hour, dNow.Minute, dNow.Second);
            return strDateTime;
        }


        //=============================================================================
        // Parameter file values
        //
        public static int DEFAULT_DS_POINTS = 22;
        public static int DEFAULT_DW_POINTS = 30;
        public static int DEFAULT_DA_POINTS = 140;
        public static int DEFAULT_BG_POINTS = 200;
        public static int DEFAULT_RANGE_POINTS = 200;

        public static int DEFAULT_DS = 22;
        public static int DEFAULT_DW = 30;
        public static int DEFAULT_DA = 140;
        public static int DEFAULT_BG = 200;
        public static int DEFAULT_RANGE = 200;

        public static string DEF_DATA_SAVE_PATH = "";
        public static string DEF_GRAPH_IMAGEFILE = "";
        public static string DEF_OUTPUT_CSVEFILE = "";
        /// <summary>
        /// Both parameter paths start at the same file under the application folder, built with a
        /// Windows backslash separator; Read_System_Data replaces DEF_PARAM_FILE_PATH with the
        /// stored value.
        /// </summary>
        public static string DEF_DEFPARAM_FILE_PATH = Common.Get_AppPath() + @"\Parameters\default.par";
        public static string DEF_PARAM_FILE_PATH = Common.Get_AppPath() + @"\Parameters\default.par";
        /// <summary>
        /// Read_System_Data turns any positive stored value into 0 and Write_System_Data always
        /// saves "0", so only zero or a negative value read from file can end up here through those
        /// methods.
        /// </summary>
        public static int ANALIZE_TYPE = 0;
        public static int GRAPH_OUT1_FLAG = 1;
        public static int GRAPH_OUT2_FLAG = 1;
        public static int GRAPH_OUT3_FLAG = 0;
        public static string GRAPH_X_TITLE = "";
        public static string GRAPH_Y_TITLE = "";

        /// <summary>
        /// Working parameter values: Read_Parameters_Data overwrites the fields from here through
        /// RANGE_TYPE in order, stopping at the first parse failure, and Write_Parameters_Data
        /// saves them. Their initial values match the DEFAULT_ set above.
        /// </summary>
        public static int DS_POINTS = 22;
        public static int DW_POINTS = 30;
        public static int DA_POINTS = 140;
        public static int BG_POINTS = 200;
        public static int RANGE_POINTS = 200;

        public static int DS = 22;
        public static int DW = 30;
        public static int DA = 140;
        public static int BG = 200;
        public static int RANGE = 200;
        public static string COMMENT = "";
        public static int GAUSSIAN_TYPE = 1;

        public static int DS_TYPE = 0;
        public static int DW_TYPE = 0;
        public static int DA_TYPE = 0;
        public static int BG_TYPE = 0;
        public static int RANGE_TYPE = 0;
        // Data range times
        public static int START_X_INDEX = 1;
        public static int END_X_INDEX = 1;
        // Raw Data 2-dim Array
        public static double[] XRAWDATA = null;
        /// <summary>
        /// File_Read sizes these three arrays and RAWDATACNT to the file's line count; the label
        /// array holds each Y value formatted with two decimals.
        /// </summary>
        public static double[] YRAWDATA = null;
        public static string[] LBLRAWDATA = null;
        public static int RAWDATACNT = 0;
        /// <summary>
        /// Index of the largest Y within XRANGE/YRANGE, relative to that window rather than to the
        /// raw arrays; set by Peek_Find_Data.
        /// </summary>
        public static int CENTER_POINTX = 0;

        // Raw Data 2-dim Array
        public static double[] XRAWRANGE = null;
        /// <summary>
        /// Peek_Find_Data fills this group and the XRANGE group below with identical copies of the
        /// same window; it sizes and clears both label arrays but writes no labels into them.
        /// </summary>
        public static double[] YRAWRANGE = null;
        public static string[] LBLRAWRANGE = null;
        public static int RAWRANGECNT = 0;

        // Output Drow Range Data 2-dim Array
        public static double[] XRANGE = null;
        public static double[] YRANGE = null;
        public static string[] LBLRANGE = null;
        public static int RANGECNT = 0;

        // Background Data 2-dim Array
        public static double[] XBACK = null;
        public static double[] YBACK = null;
        public static string[] LBLBACK = null;
        public static int BACKCNT = 0;

        // Fit Data 2-dim Array
        public static double[] XFIT = null;
        public static double[] YFIT = null;
        public static int FITCNT = 0;

        // Base Data 2-dim Array
        public static double[] XBASE = null;
        public static double[] YBASE = null;
        public static string[] LBLBASE = null;
        public static int BASECNT = 0;

        public static int SHIRLEY_AVRANGE = 3;
        public static double[] MINMAX = null;
        public static double[] APARAM = null;

        public static double OUT_CENTER_X = 0.0;
        public static double OUT_CENTER_Y = 0.0;
        public static double OUT_FWHM = 0.0;
        public static double OUT_TOTAL = 0.0;
        public static double OUT_C = 0.0;
        public static double OUT_S = 0.0;
        public static double OUT_LEFT = 0.0;
        public static double OUT_RIGHT = 0.0;
    }

}
