/*
 * Moves data between files and the static fields of Common. File_Read parses a comma-separated X,Y
 * file into the XRAWDATA group, and Peek_Find_Data then finds the largest Y in a chosen index span
 * and copies a window centred on it into both the XRAWRANGE and XRANGE groups, so File_Read has to
 * run first. The other four methods convert system settings and fit parameters between Common's
 * typed fields and the string values exchanged with clsIniFile, catching every exception and
 * showing it in a message box. The two data methods instead return -9000 on failure and 0 on
 * success.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace GaussianFWHMFit
{
    public static class clsFileReadWrite
    {
	    /// <summary>
		/// CSVファイル読み込み処理
		/// </summary>
		/// <param name="aFilePath">読み込みファイル</param>
		/// <returns></returns>
        public static int File_Read( string aFilePath) {

            int Ret = 0;
            Encoding enc;

            try {

                //
                // ファイルロード
                enc = Encoding.GetEncoding("shift_jis");
                // Reads the whole file as Shift_JIS text in one call; a missing or unreadable file
                // throws and becomes -9000 below.
                string[] lines = File.ReadAllLines(aFilePath, enc);

                // raw dataエリア生成
                Common.RAWDATACNT = lines.Length;
                // Array.Resize creates the array when it is still null and otherwise keeps the old
                // leading values, so the clears that follow are what reset every slot to 0 or null
                // before parsing.
                Array.Resize(ref Common.XRAWDATA, Common.RAWDATACNT);
                Array.Resize(ref Common.YRAWDATA, Common.RAWDATACNT);
                Array.Resize(ref Common.LBLRAWDATA, Common.RAWDATACNT);
                Array.Clear(Common.XRAWDATA, 0, Common.XRAWDATA.Length);
                Array.Clear(Common.YRAWDATA, 0, Common.YRAWDATA.Length);
                Array.Clear(Common.LBLRAWDATA, 0, Common.LBLRAWDATA.Length);
                // カンマ区切りで1行ずつ配列に格納、出力
                string[] arrCell = null;
                int iCnt = 0;
                foreach (string line in lines) {
                    // カンマ区切りで結果を配列に格納する
                    arrCell = line.Split(',');

                    // Every line needs at least two comma-separated cells, each parsed with
                    // double.Parse under the current culture; a header, blank line or short row
                    // throws and ends the load with -9000. For "1.5,200.3" X is 1.5, Y is 200.3
                    // and the label is "200.30".
                    Common.XRAWDATA[iCnt] = double.Parse(arrCell[0]);
                    Common.YRAWDATA[iCnt] = double.Parse(arrCell[1]);
                    Common.LBLRAWDATA[iCnt] = Common.YRAWDATA[iCnt].ToString("F2");
                    iCnt++;
                }
                // Reached only when every line parsed, so after a failure RAWDATACNT stays at the
                // full line count while the arrays hold only the rows read before it.
                Common.RAWDATACNT = iCnt;

            } catch (Exception) {
                Ret = -9000;
            }
            return (Ret);
        }

        public static int Peek_Find_Data(int aRange, int aStartX, int aEndX) {

            // aRange is the window width; integer halving makes 200 and 201 both give a half-width
            // of 100, so the window spans at most 2 * 100 + 1 = 201 points.
            int Ret = 0;
            // 半分
            int iHalf = aRange / 2;

            // 最大ポイント
            int iMyPeekIdx = 0;
            double dMyPeekVal =0;
            try {

                //開始
                aStartX--;
                // aStartX and aEndX arrive 1-based and were just made 0-based. The start is first
                // raised to 0, then lowered so that aRange + 1 points fit from it to the end; when
                // the data has fewer than aRange + 1 points that upper limit is negative and wins.
                if (aStartX < 0) aStartX = 0;
                if (aStartX > Common.XRAWDATA.Length - aRange - 1) aStartX = Common.XRAWDATA.Length - aRange - 1;

                aEndX--;
                // An end of 0 or 1 as passed (0 or below after the decrement), or an end not after
                // the start, means search to the end of the data; the end can then equal Length,
                // which the loop index never reaches.
                if(aEndX <= 0) aEndX = Common.XRAWDATA.Length;
                if (aStartX >= aEndX) aEndX = Common.XRAWDATA.Length ;

                // Max guards against the negative start possible above. The running maximum starts
                // at 0, so only a positive Y can be chosen; if no Y in the span is above 0 the
                // peak stays at the span start. Strict < keeps the first of equal maxima.
                iMyPeekIdx = Math.Max(aStartX, 0);
                dMyPeekVal = 0;
                int iCnt = 0;
                // Counts through XRAWDATA but reads YRAWDATA at the same index, relying on
                // File_Read having made both the same length.
                foreach (double dVal in Common.XRAWDATA) {
                    if (iCnt >= aStartX && iCnt <= aEndX) {
                        if (dMyPeekVal < Common.YRAWDATA[iCnt]) {
                            dMyPeekVal = Common.YRAWDATA[iCnt];
                            iMyPeekIdx = iCnt;
                        }
                    }
                    iCnt++;
                }

                int iStart = 0;
                int iEnd = 0;

                // The window is the peak index plus and minus the half-width, clipped to the
                // array: with 1000 points, aRange 200 and the peak at 50, iStart -50 becomes 0 and
                // iEnd is 150, giving 151 points.
                iStart = iMyPeekIdx - iHalf;
                iEnd = iMyPeekIdx + iHalf;

                if (iStart < 0) iStart = 0;
                if (iEnd >= Common.YRAWDATA.Length) iEnd = Common.YRAWDATA.Length -1;

                // Raw range dataエリア生成
                Common.RAWRANGECNT = iEnd - iStart +1;
                Array.Resize(ref Common.XRAWRANGE, Common.RAWRANGECNT);
                Array.Resize(ref Common.YRAWRANGE, Common.RAWRANGECNT);
                Array.Resize(ref Common.LBLRAWRANGE, Common.RAWRANGECNT);
                Array.Clear(Common.XRAWRANGE, 0, Common.XRAWRANGE.Length);
                Array.Clear(Common.YRAWRANGE, 0, Common.YRAWRANGE.Length);
                Array.Clear(Common.LBLRAWRANGE, 0, Common.LBLRAWRANGE.Length);

                // range dataエリア生成
                Common.RANGECNT = iEnd - iStart +1;
                Array.Resize(ref Common.XRANGE, Common.RANGECNT);
                Array.Resize(ref Common.YRANGE, Common.RANGECNT);
                Array.Resize(ref Common.LBLRANGE, Common.RANGECNT);
                Array.Clear(Common.XRANGE,0,Common.XRANGE.Length);
                Array.Clear(Common.YRANGE, 0, Common.YRANGE.Length);
                Array.Clear(Common.LBLRANGE, 0, Common.LBLRANGE.Length);

                iCnt = 0;
                for (int iPnt = iStart; iPnt <= iEnd; iPnt++) {
                    Common.XRAWRANGE[iCnt] = Common.XRAWDATA[iPnt];
                    Common.YRAWRANGE[iCnt] = Common.YRAWDATA[iPnt];

                    Common.XRANGE[iCnt] = Common.XRAWDATA[iPnt];
                    Common.YRANGE[iCnt] = Common.YRAWDATA[iPnt];
                    iCnt++;
                }

                Common.RAWRANGECNT = iCnt;
                Common.RANGECNT = iCnt;
                
                // Re-finds the maximum inside the window, starting from its first Y so negative
                // data also works, and stores its index relative to the window: a peak at raw
                // index 500 with half-width 100 gives iStart 400 and, when no higher value lies in
                // the window, CENTER_POINTX 100.
                Common.CENTER_POINTX = 0;
                dMyPeekVal = Common.YRANGE[0];
                iCnt = 0;
                foreach (double dVal in Common.XRANGE) {
                    if (dMyPeekVal < Common.YRANGE[iCnt]) {
                        dMyPeekVal = Common.YRANGE[iCnt];
                        Common.CENTER_POINTX = iCnt;
                    }
                    iCnt++;
                }

            }catch(Exception) {
                // Any exception, such as reading YRANGE[0] when the raw data has no points and the
                // window is empty, gives -9000; the Common fields keep whatever was written before
                // the throw.
                Ret = -9000;
            }
            return (Ret);

        }
        /// <summary>
        /// 各種設定読み込み
        /// </summary>
        public static void Read_System_Data() {

            try {
                string tmpDEF_DATA_SAVE_PATH = "";
                string tmpDEF_GRAPH_IMAGEFILE = "";
                string tmpDEF_OUTPUT_CSVEFILE = "";
                string tmpDEF_PARAM_FILE_PATH = "";
                string tmpANALIZE_TYPE = "";
                string tmpGRAPH_OUT1_FLAG = "";
                string tmpGRAPH_OUT2_FLAG = "";
                string tmpGRAPH_OUT3_FLAG = "";
                string tmpGRAPH_X_TITLE = "";
                string tmpGRAPH_Y_TITLE = "";

                // Reads ten settings as strings through clsIniFile; unlike the parameter methods
                // below, no Set_IniFile call precedes it here.
                clsIniFile.Read_IniSystem_Key(ref tmpDEF_DATA_SAVE_PATH, ref tmpDEF_GRAPH_IMAGEFILE, ref tmpDEF_OUTPUT_CSVEFILE,
                                                ref tmpDEF_PARAM_FILE_PATH, ref tmpANALIZE_TYPE,
                                                ref tmpGRAPH_OUT1_FLAG, ref tmpGRAPH_OUT2_FLAG, ref tmpGRAPH_OUT3_FLAG,
                                                ref tmpGRAPH_X_TITLE, ref tmpGRAPH_Y_TITLE);

                // Values are assigned in order, so a failing int.Parse leaves the fields before it
                // updated and those after it unchanged, then shows the error in a message box.
                Common.DEF_DATA_SAVE_PATH = tmpDEF_DATA_SAVE_PATH.Trim();
                Common.DEF_GRAPH_IMAGEFILE = tmpDEF_GRAPH_IMAGEFILE.Trim();
                Common.DEF_OUTPUT_CSVEFILE = tmpDEF_OUTPUT_CSVEFILE.Trim();
                Common.DEF_PARAM_FILE_PATH = tmpDEF_PARAM_FILE_PATH.Trim();
                Common.ANALIZE_TYPE = int.Parse(tmpANALIZE_TYPE);
                // Positive analysis types are forced to 0; negative values pass through.
                if (Common.ANALIZE_TYPE > 0) Common.ANALIZE_TYPE = 0;
                Common.GRAPH_OUT1_FLAG = int.Parse(tmpGRAPH_OUT1_FLAG);
                Common.GRAPH_OUT2_FLAG = int.Parse(tmpGRAPH_OUT2_FLAG);
                Common.GRAPH_OUT3_FLAG = int.Parse(tmpGRAPH_OUT3_FLAG);
                Common.GRAPH_X_TITLE = tmpGRAPH_X_TITLE.Trim();
                Common.GRAPH_Y_TITLE = tmpGRAPH_Y_TITLE.Trim();

            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "File read error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 各種設定書き込み
        /// </summary>
        public static void Write_System_Data() {
            try {
                string tmpDEF_DATA_SAVE_PATH = Common.DEF_DATA_SAVE_PATH.Trim();
                string tmpDEF_GRAPH_IMAGEFILE = Common.DEF_GRAPH_IMAGEFILE.Trim();
                string tmpDEF_OUTPUT_CSVEFILE = Common.DEF_OUTPUT_CSVEFILE.Trim();
                string tmpDEF_PARAM_FILE_PATH = Common.DEF_PARAM_FILE_PATH.Trim();
                string tmpANALIZE_TYPE = Common.ANALIZE_TYPE.ToString();
                // The saved analysis type is always "0", whatever the field holds.
                if (tmpANALIZE_TYPE.Trim() != "0") tmpANALIZE_TYPE = "0";
                string tmpGRAPH_OUT1_FLAG = Common.GRAPH_OUT1_FLAG.ToString();
                string tmpGRAPH_OUT2_FLAG = Common.GRAPH_OUT2_FLAG.ToString();
                string tmpGRAPH_OUT3_FLAG = Common.GRAPH_OUT3_FLAG.ToString();
                string tmpGRAPH_X_TITLE = Common.GRAPH_X_TITLE.Trim();
                string tmpGRAPH_Y_TITLE = Common.GRAPH_Y_TITLE.Trim();

                clsIniFile.Write_IniSystem_Key(tmpDEF_DATA_SAVE_PATH, tmpDEF_GRAPH_IMAGEFILE, tmpDEF_OUTPUT_CSVEFILE,
                                                tmpDEF_PARAM_FILE_PATH, tmpANALIZE_TYPE,
                                                tmpGRAPH_OUT1_FLAG, tmpGRAPH_OUT2_FLAG, tmpGRAPH_OUT3_FLAG,
                                                tmpGRAPH_X_TITLE, tmpGRAPH_Y_TITLE);

            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "File write error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// パラメータ読み込み
        /// </summary>
        /// <param name="aFilePath">パラメータファイル</param>
        public static void Read_Parameters_Data(string aFilePath) {
            try {
                string tmpDS_POINTS = "";
                string tmpDW_POINTS = "";
                string tmpDA_POINTS = "";
                string tmpBG_POINTS = "";
                string tmpRANGE_POINTS = "";
                string tmpDS = "";
                string tmpDW = "";
                string tmpDA = "";
                string tmpBG = "";
                string tmpRANGE = "";
                string tmpCOMMENT = "";
                string tmpGAUSSIAN_TYPE = "";
                string tmpDS_TYPE = "";
                string tmpDW_TYPE = "";
                string tmpDA_TYPE = "";
                string tmpBG_TYPE = "";
                string tmpRANGE_TYPE = "";

                // The file path is handed to clsIniFile before the key read, which takes no path
                // itself.
                clsIniFile.Set_IniFile(aFilePath);
                clsIniFile.Read_IniParameters_Key(ref tmpDS_POINTS, ref tmpDW_POINTS, ref tmpDA_POINTS, ref tmpBG_POINTS, ref tmpRANGE_POINTS,
                                                ref tmpDS, ref tmpDW, ref tmpDA, ref tmpBG, ref tmpRANGE, ref tmpCOMMENT,
                                                ref tmpGAUSSIAN_TYPE, ref tmpDS_TYPE, ref tmpDW_TYPE, ref tmpDA_TYPE, ref tmpBG_TYPE, ref tmpRANGE_TYPE);
                Common.DS_POINTS = int.Parse(tmpDS_POINTS);
                Common.DW_POINTS = int.Parse(tmpDW_POINTS);
                Common.DA_POINTS = int.Parse(tmpDA_POINTS);
                Common.BG_POINTS = int.Parse(tmpBG_POINTS);
                Common.RANGE_POINTS = int.Parse(tmpRANGE_POINTS);
                Common.DS = int.Parse(tmpDS);
                Common.DW = int.Parse(tmpDW);
                Common.DA = int.Parse(tmpDA);
                Common.BG = int.Parse(tmpBG);
                Common.RANGE = int.Parse(tmpRANGE);
                // Turns each literal \crlf token back into a CR LF line break, reversing what
                // Write_Parameters_Data does, then trims surrounding whitespace.
                Common.COMMENT = tmpCOMMENT.Replace(@"\crlf","\r\n").Trim();
                Common.GAUSSIAN_TYPE = int.Parse(tmpGAUSSIAN_TYPE);
                Common.DS_TYPE = int.Parse(tmpDS_TYPE);
                Common.DW_TYPE = int.Parse(tmpDW_TYPE);
                Common.DA_TYPE = int.Parse(tmpDA_TYPE);
                Common.BG_TYPE = int.Parse(tmpBG_TYPE);
                Common.RANGE_TYPE = int.Parse(tmpRANGE_TYPE);

            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "File read error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// データ書き込み
        /// </summary>
        /// <param name="aFilePath">パラメータファイル</param>
        public static void Write_Parameters_Data(string aFilePath) {
            try {

                string tmpDS_POINTS = Common.DS_POINTS.ToString();
                string tmpDW_POINTS = Common.DW_POINTS.ToString();
                string tmpDA_POINTS = Common.DA_POINTS.ToString();
                string tmpBG_POINTS = Common.BG_POINTS.ToString();
                string tmpRANGE_POINTS = Common.RANGE_POINTS.ToString();
                string tmpDS = Common.DS.ToString();
                string tmpDW = Common.DW.ToString();
                string tmpDA = Common.DA.ToString();
                string tmpBG = Common.BG.ToString();
                string tmpRANGE = Common.RANGE.ToString();
                // Line breaks become the literal token \crlf so a multi-line comment fits one
                // stored value: a, CR LF, b is saved as a\crlfb.
                string tmpCOMMENT = Common.COMMENT.Replace("\r\n", @"\crlf").Trim();
                string tmpGAUSSIAN_TYPE = Common.GAUSSIAN_TYPE.ToString();
                string tmpDS_TYPE = Common.DS_TYPE.ToString();
                string tmpDW_TYPE = Common.DW_TYPE.ToString();
                string tmpDA_TYPE = Common.DA_TYPE.ToString();
                string tmpBG_TYPE = Common.BG_TYPE.ToString();
                string tmpRANGE_TYPE = Common.RANGE_TYPE.ToString();

                // As in the read, the path goes to clsIniFile before the write call.
                clsIniFile.Set_IniFile(aFilePath);
                clsIniFile.Write_IniParameters_Key(tmpDS_POINTS, tmpDW_POINTS, tmpDA_POINTS, tmpBG_POINTS, tmpRANGE_POINTS,
                                                tmpDS, tmpDW, tmpDA, tmpBG, tmpRANGE, tmpCOMMENT,
                                                tmpGAUSSIAN_TYPE, tmpDS_TYPE, tmpDW_TYPE, tmpDA_TYPE, tmpBG_TYPE, tmpRANGE_TYPE);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "File write error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
