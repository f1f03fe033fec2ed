/*
 * Builds line charts on an InsPlot2D Windows plot surface from a large set of public static
 * settings and data buffers. A caller sets the static fields and then works in a fixed order.
 * PLOT2D_START clears the surface and applies the key. One or more PLOT2D_ADD_* methods then add
 * series, each reading the current per-series color, width, dash, label and axis flags.
 * PLOT2D_QUIT or PLOT2D_QUIT_LOG finishes by adding grid, legend, axes, title and background from
 * the current fields, then refreshes. The Init_* and OUT_* methods run that sequence with preset
 * values for a two-series linear chart, a single-series linear chart and a chart with a
 * logarithmic y axis, and Set_LeftRightLine_Enabled adds a colored vertical line and resets the
 * surface's mouse interactions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using InsPlot2D;
using InsPlot2D.Windows;
using SSCENTER2000;
using S2000;
using PlotSurface2D = InsPlot2D.Windows.PlotSurface2D;

namespace GaussianFWHMFit
{
    /// <summary>
    /// Every member is static, so all surfaces drawn through these methods share one set of
    /// settings and buffers. Each call sees whatever the previous caller left, so a chart built
    /// after another must set again every field it depends on, and must set it before the method
    /// that reads it runs.
    /// </summary>
    public class clsGraphLib
    {
        /// <summary>
        /// Inside each Init_* and OUT_* method, the parameter of the same name hides this field.
        /// The key those methods hand to PLOT2D_START is therefore the caller's argument, not this
        /// value.
        /// </summary>
        public static string SerialNumberKEY = "<SERIAL-NUMBER-KEY>";      /* DLL専用Serialkey */
        /* グラフ表示設定平面座標 */
       
        public static bool PLOT2D_LinePlotGridFlag;
        public static bool PLOT2D_LinePlotGridFlag2;
        public static bool PLOT2D_LinePlotGridFlag3;
        public static bool PLOT2D_LinePlotGridFlag4;
        /* 2Dプロット部 凡例表示フラグ */
        public static bool PLOT2D_LinePlotLegendFlag;
        public static bool PLOT2D_LinePlotLegendFlag2;
        public static bool PLOT2D_LinePlotLegendFlag3;
        public static bool PLOT2D_LinePlotLegendFlag4;
        /* 凡例表示する場合の、描画開始X座標(中心)からの微調整値 */
        public static int PLOT2D_LinePlotLegendXOffset = -15;
        public static int PLOT2D_LinePlotLegendXOffset2 = -15;
        public static int PLOT2D_LinePlotLegendXOffset3 = -15;
        public static int PLOT2D_LinePlotLegendXOffset4 = -15;
        /* 凡例表示する場合の、描画開始Y座標(中心)からの微調整値 */
        public static int PLOT2D_LinePlotLegendYOffset = 10;
        public static int PLOT2D_LinePlotLegendYOffset2 = 10;
        public static int PLOT2D_LinePlotLegendYOffset3 = 10;
        public static int PLOT2D_LinePlotLegendYOffset4 = 10;
        /* 凡例表示の場合の、枠の表示設定 */
        public static LegendBase.BorderType PLOT2D_LinePlotLegendBorderType = LegendBase.BorderType.Shadow;
        /// <summary>
        /// PLOT2D_QUIT and PLOT2D_QUIT_LOG show this text, trimmed, as the surface title only when
        /// something is left after trimming. Otherwise the empty title set by PLOT2D_START stays in
        /// place.
        /// </summary>
        public static string PLOT2D_LinePlotTitle1 = "";
        public static string PLOT2D_LinePlotTitle2 = "";
        public static string PLOT2D_LinePlotTitle3 = "";
        public static string PLOT2D_LinePlotTitle4 = "";
        /// <summary>
        /// Becomes the label of the bottom axis in both QUIT methods. Init_PlotSurface2D copies it
        /// from Common.GRAPH_X_TITLE, Init_PlotSurface2D2 blanks it, and the LOG methods set fixed
        /// text.
        /// </summary>
        public static string PLOT2D_LinePlotXAxisTitle = "";
        public static string PLOT2D_LinePlotXAxisTitle2 = "";
        public static string PLOT2D_LinePlotXAxisTitle3 = "";
        public static string PLOT2D_LinePlotXAxisTitle4 = "";
        /// <summary>
        /// The Init methods blank this near their start and assign the final text after their ADD
        /// calls. The QUIT methods read it only at the end, so the early blank never reaches the
        /// chart.
        /// </summary>
        public static string PLOT2D_LinePlotYAxisTitle = "";
        /// <summary>
        /// Label for the second y axis. PLOT2D_QUIT applies it both when it builds that axis and in
        /// its later block that adjusts any existing second axis.
        /// </summary>
        public static string PLOT2D_LinePlotYAxisTitle2 = "";
        public static string PLOT2D_LinePlotYAxisTitle3 = "";
        public static string PLOT2D_LinePlotYAxisTitle4 = "";
        /// <summary>
        /// One color drives the bottom axis line, its label and its tick text in both QUIT methods.
        /// </summary>
        public static Color PLOT2D_LinePlotXAxisColor = Color.Black;
        public static Color PLOT2D_LinePlotXAxisColor2 = Color.Black;
        public static Color PLOT2D_LinePlotXAxisColor3 = Color.Black;
        public static Color PLOT2D_LinePlotXAxisColor4 = Color.Black;
        /// <summary>
        /// Colors the first y axis line, label and tick text. PLOT2D_QUIT also uses it for the line
        /// of the second y axis, whose label and ticks take PLOT2D_LinePlotYAxisColor2.
        /// </summary>
        public static Color PLOT2D_LinePlotYAxisColor = Color.Black;
        public static Color PLOT2D_LinePlotYAxisColor2 = Color.Black;
        public static Color PLOT2D_LinePlotYAxisColor3 = Color.Black;
        public static Color PLOT2D_LinePlotYAxisColor4 = Color.Black;
        /// <summary>
        /// PLOT2D_QUIT and PLOT2D_QUIT_LOG set the bottom axis from PLOT2D_X_MIN - 1 to
        /// PLOT2D_X_MAX + 1, so these defaults give -257 to 257. Init_PlotSurface2D does not assign
        /// either field, so it draws with these defaults or whatever an earlier call left.
        /// </summary>
        public static double PLOT2D_X_MIN = -256;
        public static double PLOT2D_X2_MIN = -2048;
        public static double PLOT2D_X3_MIN = -2048;
        public static double PLOT2D_X4_MIN = -2048;
        public static double PLOT2D_X_MAX = 256;
        public static double PLOT2D_X2_MAX = 2048;
        public static double PLOT2D_X3_MAX = 2048;
        public static double PLOT2D_X4_MAX = 2048;
        /// <summary>
        /// On the linear path the first y axis is padded the same way, so 0 and 1000 become -1 and
        /// 1001. PLOT2D_QUIT_LOG uses PLOT2D_Y_MIN and PLOT2D_Y_MAX as they are, with no padding.
        /// </summary>
        public static double PLOT2D_Y_MIN = 0;
        /// <summary>
        /// PLOT2D_QUIT pads these by one unit on each side for the second y axis, so the defaults 0
        /// and 1000 become -1 and 1001 there.
        /// </summary>
        public static double PLOT2D_Y2_MIN = 0;
        public static double PLOT2D_Y3_MIN = 0;
        public static double PLOT2D_Y4_MIN = 0;
        public static double PLOT2D_Y_MAX = 1000;
        public static double PLOT2D_Y2_MAX = 1000;
        public static double PLOT2D_Y3_MAX = 1000;
        public static double PLOT2D_Y4_MAX = 1000;
        /// <summary>
        /// When true, PLOT2D_QUIT builds a second y axis. The series-1 add methods then use the Add
        /// overload with explicit Bottom and Left positions instead of the plain Add.
        /// </summary>
        public static bool PLOT2D_LinePlotRightYAxisFlag1;
        /// <summary>
        /// Each add method reads the right-axis flag with its own series number to choose between
        /// the two Add overloads, both for its line and for its label overlay.
        /// </summary>
        public static bool PLOT2D_LinePlotRightYAxisFlag2;
        public static bool PLOT2D_LinePlotRightYAxisFlag3;
        public static bool PLOT2D_LinePlotRightYAxisFlag4;
        /// <summary>
        /// Series-1 style. This color and width make the pen of the line, and the same color tints
        /// the plus markers and text of the series-1 label overlay.
        /// </summary>
        public static Color PLOT2D_LinePlotColor1 = Color.Black;
        public static float PLOT2D_LinePlotSize1 = 0.1f;
        public static DashStyle PLOT2D_LinePlotStyle1 = DashStyle.Solid;
        /// <summary>
        /// Trimmed before use as the line's label, which is the name the legend lists for it.
        /// Init_PlotSurface2D sets it to DATA.
        /// </summary>
        public static string PLOT2D_LinePlotLegendLabel1 = "";
        public static Color PLOT2D_LinePlotColor2 = Color.Black;
        public static float PLOT2D_LinePlotSize2 = 0.1f;
        public static DashStyle PLOT2D_LinePlotStyle2 = DashStyle.Solid;
        public static string PLOT2D_LinePlotLegendLabel2 = "";
        public static Color PLOT2D_LinePlotColor3 = Color.Black;
        public static float PLOT2D_LinePlotSize3 = 0.1f;
        public static DashStyle PLOT2D_LinePlotStyle3 = DashStyle.Solid;
        public static string PLOT2D_LinePlotLegendLabel3 = "";
        public static Color PLOT2D_LinePlotColor4 = Color.Black;
        public static float PLOT2D_LinePlotSize4 = 0.1f;
        public static DashStyle PLOT2D_LinePlotStyle4 = DashStyle.Solid;
        public static string PLOT2D_LinePlotLegendLabel4 = "";
        /// <summary>
        /// Of the add methods in this class, PLOT2D_ADD_LOGPLOT_1 is the one that reads the marker
        /// fields. When this flag is true, it overlays a PointPlot using this type, size and color,
        /// filled with PLOT2D_LinePlotFillBrushColor1.
        /// </summary>
        public static bool PLOT2D_LinePlotMarkOnOff1;
        public static Marker.MarkerType PLOT2D_LinePlotMarkType1 = Marker.MarkerType.Square;
        public static int PLOT2D_LinePlotMarkSize1 = 6;
        public static Color PLOT2D_LinePlotMarkColor1 = Color.Blue;
        public static Color PLOT2D_LinePlotFillBrushColor1 = Color.DarkCyan;
        public static bool PLOT2D_LinePlotMarkOnOff2;
        public static Marker.MarkerType PLOT2D_LinePlotMarkType2 = Marker.MarkerType.Square;
        public static int PLOT2D_LinePlotMarkSize2 = 6;
        public static Color PLOT2D_LinePlotMarkColor2 = Color.Blue;
        public static Color PLOT2D_LinePlotFillBrushColor2 = Color.DarkCyan;
        public static bool PLOT2D_LinePlotMarkOnOff3;
        public static Marker.MarkerType PLOT2D_LinePlotMarkType3 = Marker.MarkerType.Square;
        public static int PLOT2D_LinePlotMarkSize3 = 6;
        public static Color PLOT2D_LinePlotMarkColor3 = Color.Blue;
        public static Color PLOT2D_LinePlotFillBrushColor3 = Color.DarkCyan;
        public static bool PLOT2D_LinePlotMarkOnOff4;
        public static Marker.MarkerType PLOT2D_LinePlotMarkType4 = Marker.MarkerType.Square;
        public static int PLOT2D_LinePlotMarkSize4 = 6;
        public static Color PLOT2D_LinePlotMarkColor4 = Color.Blue;
        public static Color PLOT2D_LinePlotFillBrushColor4 = Color.DarkCyan;
        /// <summary>
        /// When true, the add method for the series overlays a LabelPointPlot. It puts a plus
        /// marker at every point and writes the matching string from the label array at its upper
        /// left, in the series color, and keeps it out of the legend.
        /// </summary>
        public static bool PLOT2D_LinePlotLabelOnOff1;
        public static bool PLOT2D_LinePlotLabelOnOff2;
        public static bool PLOT2D_LinePlotLabelOnOff3;
        /// <summary>
        /// Init_PlotSurface2D resets the label flags for series 1 to 3 but leaves this one as it
        /// was.
        /// </summary>
        public static bool PLOT2D_LinePlotLabelOnOff4;
        /* 2Dプロット部 共通項目(背景色、Axis色等) */
        public static string PLOT2D_Title1 = "";
        /// <summary>
        /// The QUIT methods use this color for the plot area, the whole control background and the
        /// legend background. The grid pen stays light gray whatever this is set to.
        /// </summary>
        public static Color PLOT2D_BackColor = Color.White;
        /// <summary>
        /// The QUIT methods apply this color to the legend text and the title. The axes take their
        /// colors from the per-axis fields instead.
        /// </summary>
        public static Color PLOT2D_AxisColor = Color.Black;
        /* グラフ表示用バッファ */
        public static int gLineCount;
        public static int gLineCount2;
        public static int gLineCount3;
        public static int gLineCount4;
        /// <summary>
        /// Length of gDataX, gDataY and gLabelStr1 after Init_PlotSurface2D_LOG, which sets it to
        /// 4096 and resizes all three to match.
        /// </summary>
        public static int gDataCount;
        /// <summary>
        /// Starts as a one-element array. OUT_PlotSurface2D_LOG plots these buffers as they stand,
        /// so if it runs before Init_PlotSurface2D_LOG has resized and filled them, it draws that
        /// single point.
        /// </summary>
        public static double[] gDataX = new double[] {1};
        public static double[] gDataY = new double[] {1};
        public static int gDataCount2;
        public static double[] gDataX2 = new double[]{1};
        public static double[] gDataY2 = new double[] {0.10000000149011612};
        public static string[] gLabelStr1 = new string[]{""};
        public static string[] gLabelStr2 = new string[] {""};
        /* ヒストグラム用バッファ */
        public static int gHakoDataCount1;
        /// <summary>
        /// Series-1 data buffers for the linear charts, passed by ref into PLOT2D_ADD_LINEPLOT_1.
        /// Both Init methods resize them to gHakoDataCount1 and zero them before use.
        /// </summary>
        public static double[] gHakoDataX1 = new double[]{1};
        public static double[] gHakoDataY1 = new double[]{1};
        public static string[] gHakoLabelStr1 = new string[]{""};
        /// <summary>
        /// Init_PlotSurface2D gives all four series counts the same value. Its label loop relies on
        /// that, because it indexes all four label arrays with one index bounded by
        /// gHakoDataCount1.
        /// </summary>
        public static int gHakoDataCount2;
        public static double[] gHakoDataX2 = new double[]{1};
        public static double[] gHakoDataY2 = new double[]{1};
        public static string[] gHakoLabelStr2 = new string[]{""};
        public static int gHakoDataCount3;
        public static double[] gHakoDataX3 = new double[]{1};
        public static double[] gHakoDataY3 = new double[]{1};
        public static string[] gHakoLabelStr3 = new string[]{""};
        public static int gHakoDataCount4;
        public static double[] gHakoDataX4 = new double[]{1};
        public static double[] gHakoDataY4 = new double[]{1};
        public static string[] gHakoLabelStr4 = new string[]{""};

        /* PlotSurface2D の初期化 */
        public static void PLOT2D_START(PlotSurface2D aPlotSurface2D1, string aSerialNumberKEY)
        {
            string aSerialNumberID;
            bool aSerialNumberEnabled;
            aSerialNumberID = aPlotSurface2D1.SerialNumberID;
            // Each Init_* and OUT_* method calls PLOT2D_START first, so this key is on the surface
            // before any series, axis or legend is added to it.
            aPlotSurface2D1.SerialNumberKEY = aSerialNumberKEY;
            aSerialNumberEnabled = aPlotSurface2D1.SerialNumberEnabled;

            // Clear comes before any Add on every build path, because all of them enter through
            // this method.
            aPlotSurface2D1.Clear();
            aPlotSurface2D1.SmoothingMode = SmoothingMode.AntiAlias;
            aPlotSurface2D1.AutoScaleAutoGeneratedAxes = true;
            aPlotSurface2D1.AutoScaleTitle = true;
            // The title is blanked here and set again in the QUIT methods only when
            // PLOT2D_LinePlotTitle1 has non-blank text. A blank title field therefore leaves the
            // chart untitled.
            aPlotSurface2D1.Title = "";
        }

        /* PlotSurface2D のデータ終了時 */
        public static void PLOT2D_QUIT(PlotSurface2D aPlotSurface2D1)
        {
            Pen aMajorGridPen;
            Grid aGrid;


            // Grid, legend and axes are added here, after the series, reading the static fields at
            // this moment. Callers must set the grid and legend flags, ranges and titles before
            // this call, as the Init methods do after their ADD calls.
            if(PLOT2D_LinePlotGridFlag == true)
            {
                // The grid uses a solid light-gray pen 0.1 wide on major ticks in both directions.
                // Its color is fixed and does not follow PLOT2D_BackColor.
                aMajorGridPen = new Pen(Color.LightGray, 0.1f);
                aMajorGridPen.DashStyle = DashStyle.Solid;
	            aGrid = new Grid();
                aGrid.MajorGridPen = aMajorGridPen;
	            aGrid.VerticalGridType =Grid.GridType.Major;
	            aGrid.HorizontalGridType = Grid.GridType.Major;
	            aPlotSurface2D1.Add(aGrid);
            }
            /* 凡例の表示 */
	        if(PLOT2D_LinePlotLegendFlag == true)
	        {
	            Legend aLegend;
	            aLegend = new Legend();
	            // The legend is pinned inside the plot area at its top-left corner. The X and Y
	            // offset fields then shift it, by -15 and 10 with the values the Init methods set.
	            aLegend.AttachTo(InsPlot2D.PlotSurface2D.XAxisPosition.Top, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
	            aLegend.VerticalEdgePlacement = Legend.Placement.Inside;
	            aLegend.HorizontalEdgePlacement = Legend.Placement.Inside;
	            aLegend.XOffset = PLOT2D_LinePlotLegendXOffset;
	            aLegend.YOffset = PLOT2D_LinePlotLegendYOffset;
	            /* BorderType.Shadow または BorderType.Single または BorderType.None */
	            aLegend.BorderStyle = PLOT2D_LinePlotLegendBorderType;
	            aLegend.Font = new Font("Arial", 8.0f, FontStyle.Bold);
	            aLegend.BackgroundColor = PLOT2D_BackColor;
                aLegend.TextColor = PLOT2D_AxisColor;
	            aPlotSurface2D1.Legend = aLegend;
	            aPlotSurface2D1.LegendZOrder = 1;
	        }
	        /* Axis項目の追加 */
	        LinearAxis axisX;
	        // A new LinearAxis is built from the current bottom axis and assigned back. The
	        // surface's bottom axis thus becomes linear with the settings made below.
	        axisX= new LinearAxis(aPlotSurface2D1.XAxis1);          /* 横軸(１番目) */
            axisX.AutoScaleText = true;             /* 水平軸目盛り値の自動設定を有効 */
            // The range is widened by one unit beyond PLOT2D_X_MIN and PLOT2D_X_MAX. For example,
            // 0 and 1024 from Init_PlotSurface2D2 become -1 and 1025, which keeps points exactly
            // at the limits off the frame edge.
            axisX.WorldMin = (PLOT2D_X_MIN - 1.0);
            axisX.WorldMax = (PLOT2D_X_MAX + 1.0);
            axisX.AxisColor = PLOT2D_LinePlotXAxisColor;
            axisX.LabelColor = PLOT2D_LinePlotXAxisColor;
            axisX.TickTextColor = PLOT2D_LinePlotXAxisColor;
	        axisX.StartLabelEnabled = true;
	        axisX.EndLabelEnabled = true;
            axisX.Label = PLOT2D_LinePlotXAxisTitle;
            axisX.LabelFont = new Font("Arial", 6.0f, FontStyle.Regular);
            axisX.TickTextFont = new Font("Arial", 6.0f, FontStyle.Regular);
	        aPlotSurface2D1.XAxis1 =axisX;

	        LinearAxis axisY;
	        axisY = new LinearAxis(aPlotSurface2D1.YAxis1);     /* 縦軸(１番目) */
            axisY.AutoScaleText = true;             /* 水平軸目盛り値の自動設定を有効 */
            // The first y axis gets the same one-unit padding: Init_PlotSurface2D's 0 to 200
            // becomes -1 to 201.
            axisY.WorldMin = (PLOT2D_Y_MIN - 1.0);
            axisY.WorldMax = (PLOT2D_Y_MAX + 1.0);
            axisY.AxisColor = PLOT2D_LinePlotYAxisColor;
            axisY.LabelColor = PLOT2D_LinePlotYAxisColor;
            axisY.TickTextColor = PLOT2D_LinePlotYAxisColor;

            axisY.Label = PLOT2D_LinePlotYAxisTitle;
            axisY.LabelFont = new Font("Arial", 6.0f, FontStyle.Regular);
            axisY.TickTextFont = new Font("Arial", 6.0f, FontStyle.Regular);
	        aPlotSurface2D1.YAxis1 = axisY;

 	        // The second y axis is built here only when series 1 is flagged for the right side.
 	        // Its range comes from PLOT2D_Y2_MIN and PLOT2D_Y2_MAX, padded as above.
 	        if(PLOT2D_LinePlotRightYAxisFlag1 == true)
	        {
		        LinearAxis axisY2;
		        axisY2 = new LinearAxis(aPlotSurface2D1.YAxis2);         /* 縦軸(２番目) */
                axisY2.AutoScaleText = true;                        /* 水平軸目盛り値の自動設定を有効 */
                axisY2.WorldMin = (PLOT2D_Y2_MIN - 1.0);
                axisY2.WorldMax = (PLOT2D_Y2_MAX + 1.0);
                axisY2.AxisColor = PLOT2D_LinePlotYAxisColor;
                axisY2.LabelColor = PLOT2D_LinePlotYAxisColor2;
                axisY2.TickTextColor = PLOT2D_LinePlotYAxisColor2;
                axisY2.Label = PLOT2D_LinePlotYAxisTitle2;
                axisY2.LabelFont = new Font("Arial", 6.0f, FontStyle.Regular);
                axisY2.TickTextFont = new Font("Arial", 6.0f, FontStyle.Regular);
                aPlotSurface2D1.YAxis2 = axisY2;
	        }
	        /* 表題部の設定 */
	        if(PLOT2D_LinePlotTitle1.Trim() != "")
	        {
                aPlotSurface2D1.TitleColor = PLOT2D_AxisColor;
	            aPlotSurface2D1.TitleFont = new Font("Arial", 8.0f, FontStyle.Regular);
	            aPlotSurface2D1.Title = PLOT2D_LinePlotTitle1.Trim();  /* X-Y軸の交点 */
	        }
            // Coordinate display is turned off while the chart is built. Set_LeftRightLine_Enabled
            // is the method here that turns it back on.
            aPlotSurface2D1.ShowCoordinates = false;
	        /* 背景の色変更 */
            aPlotSurface2D1.PlotBackColor = PLOT2D_BackColor;
            aPlotSurface2D1.BackColor = PLOT2D_BackColor;
            /* 描画 */
            aPlotSurface2D1.YAxis1.LabelColor = PLOT2D_LinePlotYAxisColor;
            // These two assignments act on the first y axis after it was replaced above, setting
            // its label and tick colors on the surface's current axis object.
            aPlotSurface2D1.YAxis1.TickTextColor = PLOT2D_LinePlotYAxisColor;
            // This block runs whenever the surface already has a second y axis, even when
            // PLOT2D_LinePlotRightYAxisFlag1 is false. Its 8-point fonts and black brushes replace
            // the 6-point settings applied above.
            if(aPlotSurface2D1.YAxis2 != null)
            {
                aPlotSurface2D1.YAxis2.AxisColor = PLOT2D_LinePlotYAxisColor;
                aPlotSurface2D1.YAxis2.LabelFont = new Font("Arial", 8.0f, FontStyle.Regular);
                aPlotSurface2D1.YAxis2.TickTextFont = new Font("Arial", 8.0f, FontStyle.Regular);
                aPlotSurface2D1.YAxis2.LabelBrush = Brushes.Black;
                aPlotSurface2D1.YAxis2.TickTextBrush = Brushes.Black;
                aPlotSurface2D1.YAxis2.Label = PLOT2D_LinePlotYAxisTitle2;
                aPlotSurface2D1.YAxis2.LabelOffset = 5.0f;
                aPlotSurface2D1.YAxis2.AutoScaleText = true;         /* 水平軸目盛り値の自動設定を有効 */
                aPlotSurface2D1.YAxis2.WorldMin = (PLOT2D_Y2_MIN - 1.0);
                aPlotSurface2D1.YAxis2.WorldMax = (PLOT2D_Y2_MAX + 1.0);
                aPlotSurface2D1.YAxis2.LabelColor = PLOT2D_LinePlotYAxisColor2;
                aPlotSurface2D1.YAxis2.TickTextColor = PLOT2D_LinePlotYAxisColor2;
            }


            // Refresh runs once, after every axis and decoration is in place. The add methods call
            // Application.DoEvents but never Refresh.
            aPlotSurface2D1.Refresh();
        }
        /* PlotSurface2D(対数縦軸用)のデータ終了時 */
        public static void PLOT2D_QUIT_LOG(PlotSurface2D aPlotSurface2D1)
        {
            Pen aMajorGridPen;
            Grid aGrid;
            VerticalLine aVLine;

            // The grid and legend steps match PLOT2D_QUIT. What differs is the fixed x tick
            // spacing, the unpadded logarithmic y axis, the dotted white line at the left edge,
            // the smaller title font, and the absence of any second y axis.
            if(PLOT2D_LinePlotGridFlag == true)
            {
                aMajorGridPen = new Pen(Color.LightGray, 0.1f);
                aMajorGridPen.DashStyle = DashStyle.Solid;
	            aGrid = new Grid();
                aGrid.MajorGridPen = aMajorGridPen;
	            aGrid.VerticalGridType = Grid.GridType.Major;
	            aGrid.HorizontalGridType = Grid.GridType.Major;
	            aPlotSurface2D1.Add(aGrid);
            }
            /* 凡例の表示 */
	        if(PLOT2D_LinePlotLegendFlag == true)
	        {
	            Legend aLegend;
	            aLegend = new Legend();
	            aLegend.AttachTo(InsPlot2D.PlotSurface2D.XAxisPosition.Top, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
	            aLegend.VerticalEdgePlacement = Legend.Placement.Inside;
	            aLegend.HorizontalEdgePlacement = Legend.Placement.Inside;
	            aLegend.XOffset = PLOT2D_LinePlotLegendXOffset;
	            aLegend.YOffset = PLOT2D_LinePlotLegendYOffset;
	            /* BorderType.Shadow または BorderType.Single または BorderType.None */
	            aLegend.BorderStyle = PLOT2D_LinePlotLegendBorderType;
	            aLegend.Font = new Font("Arial", 8.0f, FontStyle.Bold);
	            aLegend.BackgroundColor =PLOT2D_BackColor;
                aLegend.TextColor = PLOT2D_AxisColor;
	            aPlotSurface2D1.Legend = aLegend;
	            aPlotSurface2D1.LegendZOrder = 1;
	        }
	        /* Axis項目の追加 */
	        LinearAxis axisX;
	        axisX= new LinearAxis(aPlotSurface2D1.XAxis1);          /* 横軸(１番目) */
            // Tick text is not auto-scaled here. A large tick falls every 1 x unit with
            // NumberOfSmallTicks at 1, so Init_PlotSurface2D_LOG's -4 to 6, padded to -5 to 7,
            // gets a large tick at every whole number.
            axisX.AutoScaleText = false;             /* 水平軸目盛り値の自動設定を無効 */
            axisX.LargeTickStep = 1;
            axisX.NumberOfSmallTicks = 1;
            axisX.WorldMin = (PLOT2D_X_MIN - 1.0);
            axisX.WorldMax = (PLOT2D_X_MAX + 1.0);
            axisX.AxisColor = PLOT2D_LinePlotXAxisColor;
            axisX.LabelColor = PLOT2D_LinePlotXAxisColor;
            axisX.TickTextColor = PLOT2D_LinePlotXAxisColor;
	        axisX.StartLabelEnabled = true;
	        axisX.EndLabelEnabled = true;
            axisX.LabelFont = new Font("Arial", 6.0f, FontStyle.Regular);
            axisX.TickTextFont = new Font("Arial", 6.0f, FontStyle.Regular);
	        aPlotSurface2D1.XAxis1 = axisX;
	        LogAxis axisY;
	        // The first y axis becomes a LogAxis with PLOT2D_Y_MIN and PLOT2D_Y_MAX used as they
	        // are. Padding by one would turn Init_PlotSurface2D_LOG's lower bound of 1 into 0,
	        // which has no logarithm.
	        axisY = new LogAxis(aPlotSurface2D1.YAxis1);        /* 縦軸(１番目) */
            axisY.AutoScaleText = true;             /* 水平軸目盛り値の自動設定を有効 */
            axisY.WorldMin = PLOT2D_Y_MIN;
            axisY.WorldMax = PLOT2D_Y_MAX;
            axisY.AxisColor = PLOT2D_LinePlotYAxisColor;
            axisY.LabelColor = PLOT2D_LinePlotYAxisColor;
            axisY.TickTextColor = PLOT2D_LinePlotYAxisColor;
            axisY.Label = PLOT2D_LinePlotYAxisTitle;
            axisY.LabelFont = new Font("Arial", 6.0f, FontStyle.Regular);
            axisY.TickTextFont = new Font("Arial", 6.0f, FontStyle.Regular);
	        aPlotSurface2D1.YAxis1 = axisY;
	        /* Ｘ軸目盛(Ｙ軸の左右)の向きを反転(上：=TRUE /下：FALSE)*/
	        aPlotSurface2D1.YAxis1.FlipTicksLabel = false ;  /*  Ｘ軸目盛(Ｙ軸の左右)の向き */
	        /* 異常UpperDiscri*/
	        Pen vlp = new Pen(Color.White, 0.1f);
	        double upv;
	        // The line is placed at PLOT2D_X_MIN - 1, the same value as the x axis WorldMin set
	        // above, so it lies on the left edge of the plot. It uses the white dotted pen and is
	        // marked to show in the legend under its fixed label.
	        upv = PLOT2D_X_MIN- 1;
	        aVLine =new VerticalLine(upv, vlp);
	        aVLine.Pen.DashStyle = DashStyle.Dot;
	        aVLine.Label = "右限値";        /* 挿入する線やTextの名前(無い場合はnull) */
	        aVLine.LengthScale = 0.98f;/* 縦線の長さを調整。 0.0~1.0（"1.0"がデフォルト） */
	        aVLine.ShowInLegend = true;     /* TRUE：凡例に表示する /FALSE：凡例に表示しない */
	        aPlotSurface2D1.Add(aVLine);

	        /* 表題部の設定 */
	        if(PLOT2D_LinePlotTitle1.Trim() != "")
	        {
                aPlotSurface2D1.TitleColor = PLOT2D_AxisColor;
	            // The title font here is 6 points, smaller than the 8 points PLOT2D_QUIT uses.
	            aPlotSurface2D1.TitleFont = new Font("Arial", 6.0f, FontStyle.Regular);
	            aPlotSurface2D1.Title = PLOT2D_LinePlotTitle1.Trim();  /* X-Y軸の交点 */
	        }
            aPlotSurface2D1.ShowCoordinates = false;
            /* 背景の色変更 */
            aPlotSurface2D1.PlotBackColor = PLOT2D_BackColor;
	        aPlotSurface2D1.BackColor = PLOT2D_BackColor;

            /* 描画 */
            aPlotSurface2D1.XAxis1.AxisColor = PLOT2D_LinePlotXAxisColor;
            // These assignments work on the axes just assigned above and set their ranges, colors
            // and fonts again. They also add a fixed black label brush on the x axis and a label
            // offset of 5 on both axes.
            aPlotSurface2D1.XAxis1.LabelFont = new Font("Arial", 6.0f, FontStyle.Regular);
            aPlotSurface2D1.XAxis1.TickTextFont = new Font("Arial", 6.0f, FontStyle.Regular);
            aPlotSurface2D1.XAxis1.LabelBrush = Brushes.Black;
            aPlotSurface2D1.XAxis1.TickTextColor = PLOT2D_LinePlotXAxisColor;
            aPlotSurface2D1.XAxis1.Label = PLOT2D_LinePlotXAxisTitle;
            aPlotSurface2D1.XAxis1.LabelOffset = 5.0f;
            aPlotSurface2D1.YAxis1.AxisColor = PLOT2D_LinePlotYAxisColor;
            aPlotSurface2D1.YAxis1.LabelFont = new Font("Arial", 6.0f, FontStyle.Regular);
            aPlotSurface2D1.YAxis1.TickTextFont = new Font("Arial", 6.0f, FontStyle.Regular);
            aPlotSurface2D1.YAxis1.Label = PLOT2D_LinePlotYAxisTitle;
            aPlotSurface2D1.YAxis1.LabelOffset = 5.0f;
            aPlotSurface2D1.YAxis1.AutoScaleText = true;         /* 水平軸目盛り値の自動設定を有効 */

            // The log range is set again without padding. PLOT2D_Y_MIN must stay above zero on
            // this path for a logarithmic scale, as Init_PlotSurface2D_LOG's value of 1 does.
            aPlotSurface2D1.YAxis1.WorldMin = PLOT2D_Y_MIN;
            aPlotSurface2D1.YAxis1.WorldMax = PLOT2D_Y_MAX;
            aPlotSurface2D1.YAxis1.LabelColor = PLOT2D_LinePlotYAxisColor;
            aPlotSurface2D1.YAxis1.TickTextColor = PLOT2D_LinePlotYAxisColor;

            /*描画 */
            aPlotSurface2D1.Refresh();
        }
        /* ２次元プロット用 */
        /* ひと山目のデータをプロットする */
        public static void PLOT2D_ADD_LINEPLOT_1(PlotSurface2D aPlotSurface2D1, ref double[] aXData, ref double[] aYData, ref string[] aLabelStr)
        {
            LinePlot aLinePlot;
            LabelPointPlot aLabelPointPlot;
            // Builds one line series from the given arrays and adds it to the surface, leaving
            // axes, legend and refresh to PLOT2D_QUIT afterward. Because the arrays are passed by
            // ref, callers must pass variables such as the gHako buffers, though the method never
            // reassigns them.
            aLinePlot = new LinePlot();
            aLinePlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
            aLinePlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
	        // A new Pen is made from the series-1 color and width at call time. Changing those
	        // fields later does not restyle a line that has already been added.
	        aLinePlot.Pen = new Pen(PLOT2D_LinePlotColor1, PLOT2D_LinePlotSize1);
	        aLinePlot.Pen.DashStyle = PLOT2D_LinePlotStyle1; /* 破線処理 */
	        aLinePlot.Label = PLOT2D_LinePlotLegendLabel1.Trim();      /* 表示文字。 凡例に”名前”を表示 */
	        /* データプロット描画 */
	        if(PLOT2D_LinePlotRightYAxisFlag1 == false)
	        {
		        /*primaryY軸側が参照するデータ */
		        aPlotSurface2D1.Add(aLinePlot);     /* 折線プロット用 */
	        }
	        else
	        {
		        /*secondaryY軸側が参照するデータ */
		        aPlotSurface2D1.Add(aLinePlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);  /* 折線プロット用 */
	        }

            /*描画の強制実行 */
            Application.DoEvents();
	        /*吹き出し棒 */
	        if( PLOT2D_LinePlotLabelOnOff1 == true)
	        {
		        // The label overlay reuses the X and Y arrays and takes its text from aLabelStr,
		        // one string per point. Labels built with the "####" format show whole numbers, so
		        // a Y of 123.6 would read 124.
		        aLabelPointPlot = new LabelPointPlot();
		        aLabelPointPlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
		        aLabelPointPlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
		        aLabelPointPlot.TextData = aLabelStr;     /* プロット点毎の表記文字。吹き出し表記 */
		        aLabelPointPlot.LabelTextPosition = LabelPointPlot.LabelPositions.UpperLeft;
		        aLabelPointPlot.Marker = new Marker(Marker.MarkerType.Plus, 10);
		        aLabelPointPlot.Marker.Color = PLOT2D_LinePlotColor1;
		        aLabelPointPlot.Font = new Font("Arial", 10.0f, FontStyle.Bold);
		        aLabelPointPlot.LabelBrush = new SolidBrush(PLOT2D_LinePlotColor1);     /*表記文字の塗りつぶし方法 */
		        aLabelPointPlot.ShowInLegend = false;                       /* 凡例表示は、しない */
		        // The overlay uses the same Add overload as its line, chosen by the same
		        // right-axis flag, so the line and its labels are always added the same way.
		        if(PLOT2D_LinePlotRightYAxisFlag1 == false)
		        {
			        /*primaryY軸側が参照するデータ */
			        aPlotSurface2D1.Add(aLabelPointPlot);
		        }
		        else
		        {
			        /*secondaryY軸側が参照するデータ */
			        aPlotSurface2D1.Add(aLabelPointPlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
		        }
	        }
        }
        /* ふたつ山目のデータをプロットする */
        public static void PLOT2D_ADD_LINEPLOT_2(PlotSurface2D aPlotSurface2D2, ref double[] aXData, ref double[] aYData, ref string[] aLabelStr)
        {
            // Same steps as PLOT2D_ADD_LINEPLOT_1, using the series-2 fields. Init_PlotSurface2D
            // uses it for the fitted curve, drawn red and 1.5 wide over the blue data line that is
            // 0.1 wide.
            LinePlot aLinePlot2;
	        /* Ｙ軸用のデータをひとつ加える */
            aLinePlot2 = new LinePlot();
            aLinePlot2.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 */
            aLinePlot2.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
	        aLinePlot2.Pen = new Pen(PLOT2D_LinePlotColor2, PLOT2D_LinePlotSize2);
	        aLinePlot2.Pen.DashStyle = PLOT2D_LinePlotStyle2; /* 破線処理 */
	        aLinePlot2.Label = PLOT2D_LinePlotLegendLabel2.Trim();     /* 表示文字。 凡例に”名前”を表示 */
	        /* データプロット描画 */
	        if(PLOT2D_LinePlotRightYAxisFlag2 == false){
		        /*primaryY軸側が参照するデータ */
		        aPlotSurface2D2.Add(aLinePlot2);    /* 折線プロット用 */
	        }else{
		        /*secondaryY軸側が参照するデータ */
		        aPlotSurface2D2.Add(aLinePlot2, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);  /* 折線プロット用 */
	        }
	        /*描画の強制実行 */
	        System.Windows.Forms.Application.DoEvents();

	        /*吹き出し棒 */
	        if( PLOT2D_LinePlotLabelOnOff2 == true)
	        {
                // The DoEvents call just before this block processes queued window messages, so UI
                // event handlers waiting on the same thread can run in the middle of a chart
                // build.
                LabelPointPlot aLabelPointPlot;
		        aLabelPointPlot = new LabelPointPlot();
		        aLabelPointPlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
		        aLabelPointPlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
		        aLabelPointPlot.TextData = aLabelStr;     /* プロット点毎の表記文字。吹き出し表記 */
		        aLabelPointPlot.LabelTextPosition = LabelPointPlot.LabelPositions.UpperLeft;
		        aLabelPointPlot.Marker = new Marker(Marker.MarkerType.Plus, 10);
		        aLabelPointPlot.Marker.Color = PLOT2D_LinePlotColor2;
		        aLabelPointPlot.Font = new Font("Arial", 10.0f, FontStyle.Bold);
		        aLabelPointPlot.LabelBrush = new SolidBrush(PLOT2D_LinePlotColor2);    /* 表記文字の塗りつぶし方法 */
		        aLabelPointPlot.ShowInLegend = false;                       /* 凡例表示は、しない */
		        if(PLOT2D_LinePlotRightYAxisFlag2 == false)
		        {
			        /*primaryY軸側が参照するデータ */
			        aPlotSurface2D2.Add(aLabelPointPlot);
		        }
		        else
		        {
			        /*secondaryY軸側が参照するデータ */
			        aPlotSurface2D2.Add(aLabelPointPlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
		        }
	        }
        }
        /* みっつ山目のデータをプロットする */
        public static void PLOT2D_ADD_LINEPLOT_3(PlotSurface2D aPlotSurface2D2, ref double[] aXData, ref double[] aYData, ref string[] aLabelStr)
        {
            LinePlot aLinePlot3;
	         /* Ｙ軸用のデータをひとつ加える */
            aLinePlot3 = new LinePlot();
            aLinePlot3.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 */
            aLinePlot3.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
	        aLinePlot3.Pen = new Pen(PLOT2D_LinePlotColor3, PLOT2D_LinePlotSize3);
	        aLinePlot3.Pen.DashStyle = PLOT2D_LinePlotStyle3; /* 破線処理 */
	        aLinePlot3.Label = PLOT2D_LinePlotLegendLabel3.Trim();     /* 表示文字。 凡例に”名前”を表示 */
            // Unlike series 1, 2 and 4, series 3 is hidden from the legend. Its trimmed label is
            // set but not listed there.
            aLinePlot3.ShowInLegend = false;          /* 凡例に名称表示しない */

	        /* データプロット描画 */
	        if(PLOT2D_LinePlotRightYAxisFlag3 == false){
		        /*primaryY軸側が参照するデータ */
		        aPlotSurface2D2.Add(aLinePlot3);    /* 折線プロット用 */
	        }else{
		        /*secondaryY軸側が参照するデータ */
		        aPlotSurface2D2.Add(aLinePlot3, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);  /* 折線プロット用 */
	        }

	        /*描画の強制実行 */
	        System.Windows.Forms.Application.DoEvents();

	        /*吹き出し棒 */
	        if( PLOT2D_LinePlotLabelOnOff3 == true)
	        {
                LabelPointPlot aLabelPointPlot;
		        aLabelPointPlot = new LabelPointPlot();
		        aLabelPointPlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
		        aLabelPointPlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
		        aLabelPointPlot.TextData = aLabelStr;     /* プロット点毎の表記文字。吹き出し表記 */
		        aLabelPointPlot.LabelTextPosition = LabelPointPlot.LabelPositions.UpperLeft;
		        aLabelPointPlot.Marker = new Marker(Marker.MarkerType.Plus, 10);
		        aLabelPointPlot.Marker.Color = PLOT2D_LinePlotColor3;
		        aLabelPointPlot.Font = new Font("Arial", 10.0f, FontStyle.Bold);
		        aLabelPointPlot.LabelBrush = new SolidBrush(PLOT2D_LinePlotColor3);    /* 表記文字の塗りつぶし方法 */
		        aLabelPointPlot.ShowInLegend = false;                       /* 凡例表示は、しない */
		        if(PLOT2D_LinePlotRightYAxisFlag3 == false){
			        /*primaryY軸側が参照するデータ */
			        aPlotSurface2D2.Add(aLabelPointPlot);
		        }else{
			        /*secondaryY軸側が参照するデータ */
			        aPlotSurface2D2.Add(aLabelPointPlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
		        }
	        }
        }
        /* よっつ山目のデータをプロットする */
        public static void PLOT2D_ADD_LINEPLOT_4(PlotSurface2D aPlotSurface2D2, ref double[] aXData, ref double[] aYData, ref string[] aLabelStr)
        {
            // Series-4 counterpart of PLOT2D_ADD_LINEPLOT_1, styled from the series-4 fields and
            // gated by PLOT2D_LinePlotLabelOnOff4 for its label overlay.
            LinePlot aLinePlot4;
           /* Ｙ軸用のデータをひとつ加える */
            aLinePlot4 = new LinePlot();
            aLinePlot4.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 */
            aLinePlot4.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
	        aLinePlot4.Pen = new Pen(PLOT2D_LinePlotColor4, PLOT2D_LinePlotSize4);
	        aLinePlot4.Pen.DashStyle = PLOT2D_LinePlotStyle4; /* 破線処理 */
	        aLinePlot4.Label = PLOT2D_LinePlotLegendLabel4.Trim();     /* 表示文字。 凡例に”名前”を表示 */
	        /* データプロット描画 */
	        if(PLOT2D_LinePlotRightYAxisFlag4 == false){
		        /*primaryY軸側が参照するデータ */
		        aPlotSurface2D2.Add(aLinePlot4);    /* 折線プロット用 */
	        }else{
		        /*secondaryY軸側が参照するデータ */
		        aPlotSurface2D2.Add(aLinePlot4, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);  /* 折線プロット用 */
	        }

	        /*描画の強制実行 */
	        System.Windows.Forms.Application.DoEvents();

	        /*吹き出し棒 */
	        if( PLOT2D_LinePlotLabelOnOff4 == true)
	        {
                LabelPointPlot aLabelPointPlot;
		        aLabelPointPlot = new LabelPointPlot();
		        aLabelPointPlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
		        aLabelPointPlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
		        aLabelPointPlot.TextData = aLabelStr;     /* プロット点毎の表記文字。吹き出し表記 */
		        aLabelPointPlot.LabelTextPosition = LabelPointPlot.LabelPositions.UpperLeft;
		        aLabelPointPlot.Marker = new Marker(Marker.MarkerType.Plus, 10);
		        aLabelPointPlot.Marker.Color = PLOT2D_LinePlotColor4;
		        aLabelPointPlot.Font = new Font("Arial", 10.0f, FontStyle.Bold);
		        aLabelPointPlot.LabelBrush = new SolidBrush(PLOT2D_LinePlotColor4);    /* 表記文字の塗りつぶし方法 */
		        aLabelPointPlot.ShowInLegend = false;                       /* 凡例表示は、しない */
		        if(PLOT2D_LinePlotRightYAxisFlag4 == false){
			        /*primaryY軸側が参照するデータ */
			        aPlotSurface2D2.Add(aLabelPointPlot);
		        }else{
			        /*secondaryY軸側が参照するデータ */
			        aPlotSurface2D2.Add(aLabelPointPlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
		        }
	        }
        }
        /* 縦軸対数の場合のプロット */
        public static void PLOT2D_ADD_LOGPLOT_1(PlotSurface2D aPlotSurface2D1, double[] aXData, double[] aYData, string[] aLabelStr)
            {
            // Line and label steps match PLOT2D_ADD_LINEPLOT_1, with an optional marker overlay
            // between them. The arrays are taken by value here, so any array expression can be
            // passed; Init_PlotSurface2D_LOG and OUT_PlotSurface2D_LOG pass the gData buffers.
            LinePlot aLinePlot;
            aLinePlot = new LinePlot();
            aLinePlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
            aLinePlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
	        aLinePlot.Pen = new Pen(PLOT2D_LinePlotColor1, PLOT2D_LinePlotSize1);
	        aLinePlot.Pen.DashStyle = PLOT2D_LinePlotStyle1; /* 破線処理 */
	        aLinePlot.Label = PLOT2D_LinePlotLegendLabel1.Trim();     /* 表示文字。 凡例に”名前”を表示 */
	        /* データプロット描画 */
	        if(PLOT2D_LinePlotRightYAxisFlag1 == false)
	        {
		        /* primaryY軸側が参照するデータ */
		        aPlotSurface2D1.Add(aLinePlot);     /* 折線プロット用 */
	        }
	        else
	        {
		        /* secondaryY軸側が参照するデータ */
		        aPlotSurface2D1.Add(aLinePlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);  /* 折線プロット用 */
	        }

	        // The marker overlay is added after the line, with markers of PLOT2D_LinePlotMarkType1
	        // and PLOT2D_LinePlotMarkSize1 outlined by a pen 2.5 wide. It has an empty label and
	        // stays out of the legend, so the legend names the series once.
	        if(PLOT2D_LinePlotMarkOnOff1 == true)
	        {
		        Marker aMarker;PointPlot aPointPlot;
		        aMarker = new Marker(PLOT2D_LinePlotMarkType1, PLOT2D_LinePlotMarkSize1, new Pen(PLOT2D_LinePlotMarkColor1, 2.5f));
		        aPointPlot = new PointPlot(aMarker);
		        aPointPlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
		        aPointPlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
                aPointPlot.Label = "";
                aPointPlot.ShowInLegend = false;
		        aPointPlot.Marker.FillBrush = new SolidBrush(PLOT2D_LinePlotFillBrushColor1);   /* 閉じたマーカーを使うのであれば代わりの白地の色の設定 */
		        if(PLOT2D_LinePlotRightYAxisFlag1 == false)
		        {
			        /*primaryY軸側が参照するデータ */
			        aPlotSurface2D1.Add(aPointPlot);   /* マーカ表示用 */
		        }
		        else
		        {
			        /*secondaryY軸側が参照するデータ */
                    aPlotSurface2D1.Add(aPointPlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
		        }
	        }
            /*描画の強制実行 */
            Application.DoEvents();
	        /*吹き出し棒 */
 	        if( PLOT2D_LinePlotLabelOnOff1 == true)
	        {
                // This label block matches the one in PLOT2D_ADD_LINEPLOT_1 and is added after the
                // markers and the DoEvents call.
                LabelPointPlot aLabelPointPlot;
		        aLabelPointPlot = new LabelPointPlot();
		        aLabelPointPlot.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 横軸用 実測値 */
		        aLabelPointPlot.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
		        aLabelPointPlot.TextData = aLabelStr;     /* プロット点毎の表記文字。吹き出し表記 */
		        aLabelPointPlot.LabelTextPosition = LabelPointPlot.LabelPositions.UpperLeft;
		        aLabelPointPlot.Marker = new Marker(Marker.MarkerType.Plus, 10);
		        aLabelPointPlot.Marker.Color = PLOT2D_LinePlotColor1;
		        aLabelPointPlot.Font = new Font("Arial", 10.0f, FontStyle.Bold);
		        aLabelPointPlot.LabelBrush = new SolidBrush(PLOT2D_LinePlotColor1);     /*表記文字の塗りつぶし方法 */
		        aLabelPointPlot.ShowInLegend = false;                       /* 凡例表示は、しない */
                // The same series-1 right-axis flag picks the Add overload here as it did for the
                // line and markers, so all three overlays of one series are added alike.
                if(PLOT2D_LinePlotRightYAxisFlag1 == false)
                {
                    /*        * primaryY軸側が参照するデータ */
                    aPlotSurface2D1.Add(aLabelPointPlot);
                }
                else
                {
                    /*        * secondaryY軸側が参照するデータ */
                    aPlotSurface2D1.Add(aLabelPointPlot, InsPlot2D.PlotSurface2D.XAxisPosition.Bottom, InsPlot2D.PlotSurface2D.YAxisPosition.Left);
		        }
            }
        }
 
        /* Save ための色付ヒストグラム用 */
        /* 付加的な線を追加 */
        public static void PLOT2D_ADD_ADDITIONAL_LINE(PlotSurface2D aPlotSurface2D2, ref double[] aXData, ref double[] aYData, Color aColor)
        {
            LinePlot aLinePlot4;
 	        /* Ｙ軸用のデータをひとつ加える */
            aLinePlot4 = new LinePlot();
            aLinePlot4.AbscissaData = aXData;    /* Ｘ軸用のデータ配列 */
            aLinePlot4.OrdinateData = aYData;    /* Ｙ軸用のデータ配列 */
            aLinePlot4.Pen = new Pen(aColor, 0.1f);
            aLinePlot4.Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid; /* 破線処理 */
            aLinePlot4.Label = "";     /* 表示文字。 凡例に”名前”を表示 */
            aLinePlot4.ShowInLegend = false;
            /* データプロット描画 */
            aPlotSurface2D2.Add(aLinePlot4);  /* 折線プロット用 */
            /*描画の強制実行 */
            System.Windows.Forms.Application.DoEvents();
        }

        /* ２Ｄプロット部の初期化 */
        public static void Init_PlotSurface2D(PlotSurface2D aPlotSurface2D1, string SerialNumberKEY)
        {
            // Builds the two-series linear chart. It clears the surface, sizes and zeroes the
            // buffers, sets the series styles, adds the data and fit lines, sets grid, legend and
            // titles, and finishes with PLOT2D_QUIT. The x range is not set here, so the axis uses
            // PLOT2D_X_MIN and PLOT2D_X_MAX as they stand.
            PLOT2D_START(aPlotSurface2D1, SerialNumberKEY);

            gLineCount = 1;
	        // All four counts take Common.FITCNT, so the four buffer sets end up the same length.
	        gHakoDataCount1 = Common.FITCNT;    /* 基本 1024個 */
            gHakoDataCount2 = Common.FITCNT;
            gHakoDataCount3 = Common.FITCNT;
            gHakoDataCount4 = Common.FITCNT;
            PLOT2D_LinePlotYAxisTitle = "";

            // Array.Resize swaps in an array of the new length, keeping existing values up to that
            // length. Array.Clear then zeroes every number and nulls every label, so each call
            // starts from all-zero data whatever the previous size was.
            System.Array.Resize(ref gHakoDataX1, gHakoDataCount1);
            System.Array.Resize(ref gHakoDataY1, gHakoDataCount1);
            System.Array.Resize(ref gHakoLabelStr1, gHakoDataCount1);

            System.Array.Clear(gHakoDataX1, 0, gHakoDataX1.Length);
            System.Array.Clear(gHakoDataY1, 0, gHakoDataY1.Length);
            System.Array.Clear(gHakoLabelStr1, 0, gHakoLabelStr1.Length);

            System.Array.Resize(ref gHakoDataX2, gHakoDataCount2);          /* 未使用分 */
            System.Array.Resize(ref gHakoDataY2, gHakoDataCount2);          /* 未使用分 */
            System.Array.Resize(ref gHakoLabelStr2, gHakoDataCount2);       /* 未使用分 */

            System.Array.Clear(gHakoDataX2, 0, gHakoDataX2.Length);         /* 未使用分 */
            System.Array.Clear(gHakoDataY2, 0, gHakoDataY2.Length);         /* 未使用分 */
	        System.Array.Clear(gHakoLabelStr2, 0, gHakoLabelStr2.Length);   /* 未使用分 */

            System.Array.Resize(ref gHakoDataX3, gHakoDataCount3);          /* 未使用分 */
            System.Array.Resize(ref gHakoDataY3, gHakoDataCount3);          /* 未使用分 */
            System.Array.Resize(ref gHakoLabelStr3, gHakoDataCount3);       /* 未使用分 */

            System.Array.Clear(gHakoDataX3, 0, gHakoDataX3.Length);         /* 未使用分 */
            System.Array.Clear(gHakoDataY3, 0, gHakoDataY3.Length);         /* 未使用分 */
	        System.Array.Clear(gHakoLabelStr3, 0, gHakoLabelStr3.Length);   /* 未使用分 */

            System.Array.Resize(ref gHakoDataX4, gHakoDataCount4);          /* 未使用分 */
            System.Array.Resize(ref gHakoDataY4, gHakoDataCount4);          /* 未使用分 */
            System.Array.Resize(ref gHakoLabelStr4, gHakoDataCount4);       /* 未使用分 */

            System.Array.Clear(gHakoDataX4, 0, gHakoDataX4.Length);         /* 未使用分 */
            System.Array.Clear(gHakoDataY4, 0, gHakoDataY4.Length);         /* 未使用分 */
	        System.Array.Clear(gHakoLabelStr4, 0, gHakoLabelStr4.Length);   /* 未使用分 */

	        /* とりあえず全部初期化しておく */
	        for( int i = 0; i < gHakoDataCount1; i++ )
	        {
                // Right after the clear every Y value is zero, and "####" formats zero as an empty
                // string, so every label starts out empty. Indexing the series 2 to 4 arrays with
                // i is in range because all four were resized to the same FITCNT length.
                gHakoLabelStr1[i] = gHakoDataY1[i].ToString("####");
                gHakoLabelStr2[i] = gHakoDataY2[i].ToString("####");
                gHakoLabelStr3[i] = gHakoDataY3[i].ToString("####");
                gHakoLabelStr4[i] = gHakoDataY4[i].ToString("####");
	        }
            // Series styles are set before the ADD calls below, because those calls copy the
            // color, width, dash and label into the plot objects at that moment.
            PLOT2D_LinePlotRightYAxisFlag1 = false;
            PLOT2D_LinePlotColor1 = Color.Blue;
            PLOT2D_LinePlotSize1 = 0.1f;
            PLOT2D_LinePlotStyle1 = DashStyle.Solid;
            PLOT2D_LinePlotLegendLabel1 = "DATA";
            PLOT2D_LinePlotMarkOnOff1 = false;
            PLOT2D_LinePlotMarkType1 = Marker.MarkerType.Square;
            PLOT2D_LinePlotMarkSize1 = 6;
            PLOT2D_LinePlotMarkColor1 = Color.Blue;
            PLOT2D_LinePlotFillBrushColor1 = Color.Black;

            PLOT2D_LinePlotRightYAxisFlag2 = false;
            PLOT2D_LinePlotColor2 = Color.Red;
            PLOT2D_LinePlotSize2 = 1.5f;
            PLOT2D_LinePlotStyle2 = DashStyle.Solid;
            PLOT2D_LinePlotLegendLabel2 = "Gaussian Fitting";
            PLOT2D_LinePlotMarkOnOff2 = false;
            PLOT2D_LinePlotMarkType2 = Marker.MarkerType.Square;
            PLOT2D_LinePlotMarkSize2 = 6;
            PLOT2D_LinePlotMarkColor2 = Color.Orange;
            PLOT2D_LinePlotFillBrushColor2 = Color.Red;
            PLOT2D_LinePlotRightYAxisFlag3 = false; 
            PLOT2D_LinePlotColor3 = Color.Green;
            PLOT2D_LinePlotSize3 = 1.5f;
            PLOT2D_LinePlotStyle3 = DashStyle.Solid;
            PLOT2D_LinePlotLegendLabel3 = "CH3";
            PLOT2D_LinePlotMarkOnOff3 = false;
            PLOT2D_LinePlotMarkType3 = Marker.MarkerType.Square;
            PLOT2D_LinePlotMarkSize3 = 6;
            PLOT2D_LinePlotMarkColor3 = Color.Orange;
            PLOT2D_LinePlotFillBrushColor3 = Color.Red;
            PLOT2D_LinePlotRightYAxisFlag4 = false;
            PLOT2D_LinePlotColor4 = Color.Black;
            PLOT2D_LinePlotSize4 = 1.5f;
            PLOT2D_LinePlotStyle4 = DashStyle.Solid;
            PLOT2D_LinePlotLegendLabel4 = "CH4";
            PLOT2D_LinePlotMarkOnOff4 = false;
            PLOT2D_LinePlotMarkType4 = Marker.MarkerType.Square;
            PLOT2D_LinePlotMarkSize4 = 6;
            PLOT2D_LinePlotMarkColor4 = Color.Orange;
            PLOT2D_LinePlotFillBrushColor4 = Color.Red;
            // Label overlays are off for series 1 to 3, so the two ADD calls below add lines only.
            PLOT2D_LinePlotLabelOnOff1 = false;
            PLOT2D_LinePlotLabelOnOff2 = false;
            PLOT2D_LinePlotLabelOnOff3 = false;
            // Only the y range is set here: 0 to 200, which PLOT2D_QUIT pads to -1 to 201.
            PLOT2D_Y_MIN = 0;
            PLOT2D_Y_MAX = 200;
           /* ()（）Ｘ軸（チャンネル番号：実測値）及びＹ軸（計数値）データを与える */
	        PLOT2D_ADD_LINEPLOT_1(aPlotSurface2D1, ref gHakoDataX1, ref gHakoDataY1, ref gHakoLabelStr1);            /* ２次元ナンバリング実測値用 */
            // Series 2 is added to the same surface from the series-2 buffers. Both series are in
            // place before PLOT2D_QUIT adds the grid, legend and axes.
            PLOT2D_ADD_LINEPLOT_2(aPlotSurface2D1, ref gHakoDataX2, ref gHakoDataY2, ref gHakoLabelStr2);            /* ２次元ナンバリング実測値用 フィッティング値用 */
        	// The grid and legend flags are set after the ADD calls because the QUIT methods are
        	// what read them. Here the grid is off and the legend lists DATA and Gaussian Fitting.
        	PLOT2D_LinePlotGridFlag = false; /* 格子表示OFF */
	        PLOT2D_LinePlotLegendFlag = true; /* 凡例表示ON */
	        PLOT2D_LinePlotLegendXOffset = -15;
	        PLOT2D_LinePlotLegendYOffset = 10;
            // The axis titles are copied from Common.GRAPH_X_TITLE and Common.GRAPH_Y_TITLE as
            // they are at this call.
            PLOT2D_LinePlotXAxisTitle = Common.GRAPH_X_TITLE;
            PLOT2D_LinePlotYAxisTitle = Common.GRAPH_Y_TITLE;
	        /* ２Ｄプロット部の終了 */
            PLOT2D_QUIT(aPlotSurface2D1);
        }
        /* ２Ｄプロット部 初期化 */
        public static void Init_PlotSurface2D2(PlotSurface2D aPlotSurface2D1, string SerialNumberKEY)
        {
            // Single-series variant. It prepares buffers for series 1 only, at 1024 points, sets
            // the x range to 0 to 1024, and turns the grid and legend on with blank axis titles.
            // Settings for the other series are left as they were.
            PLOT2D_START(aPlotSurface2D1, SerialNumberKEY);

            gLineCount = 1;
            // The literal 1024 is used here instead of Common.FITCNT, so these buffers can differ
            // in length from the ones Init_PlotSurface2D makes.
            gHakoDataCount1 = 1024;              /* 最大 1024個 */
            PLOT2D_LinePlotYAxisTitle = "";

            System.Array.Resize(ref gHakoDataX1, gHakoDataCount1);
            System.Array.Resize(ref gHakoDataY1, gHakoDataCount1);
            System.Array.Resize(ref gHakoLabelStr1, gHakoDataCount1);

            System.Array.Clear(gHakoDataX1, 0, gHakoDataX1.Length);
            System.Array.Clear(gHakoDataY1, 0, gHakoDataY1.Length);
            System.Array.Clear(gHakoLabelStr1, 0, gHakoLabelStr1.Length);

	        /* とりあえず全部初期化しておく */
	        for( int i = 0; i < gHakoDataCount1; i++ )
	        {
		        gHakoLabelStr1[i] = gHakoDataY1[i].ToString("####");
	        }
            PLOT2D_LinePlotRightYAxisFlag1 = false;
            PLOT2D_LinePlotColor1 = Color.Blue;
            PLOT2D_LinePlotSize1 = 0.1f;
            PLOT2D_LinePlotStyle1 = DashStyle.Solid;
            PLOT2D_LinePlotLegendLabel1 = "DATA";
            PLOT2D_LinePlotMarkOnOff1 = false;
            PLOT2D_LinePlotMarkType1 = Marker.MarkerType.Square;
            PLOT2D_LinePlotMarkSize1 = 6;
            PLOT2D_LinePlotMarkColor1 = Color.Blue;
            PLOT2D_LinePlotFillBrushColor1 = Color.Black;
            PLOT2D_LinePlotLabelOnOff1 = false;
            // With 0 and 1024, PLOT2D_QUIT draws the x axis from -1 to 1025, and the y range 0 to
            // 200 as -1 to 201.
            PLOT2D_X_MIN = 0;
            PLOT2D_X_MAX = 1024;
            PLOT2D_Y_MIN = 0;
            PLOT2D_Y_MAX = 200;
            /* ()（）Ｘ軸（チャンネル番号：実測値）及びＹ軸（計数値）データを与える */
	        PLOT2D_ADD_LINEPLOT_1(aPlotSurface2D1, ref gHakoDataX1, ref gHakoDataY1, ref gHakoLabelStr1);            /*２次元ナンバリング実測値用 */
        	// The grid and legend are both on; the legend lists the single DATA line.
        	PLOT2D_LinePlotGridFlag = true; /* 格子表示ON */
	        PLOT2D_LinePlotLegendFlag = true; /*　凡例表示ON */
	        PLOT2D_LinePlotLegendXOffset = -15;
	        PLOT2D_LinePlotLegendYOffset = 10;
            PLOT2D_LinePlotXAxisTitle = "";
            PLOT2D_LinePlotYAxisTitle = "";
            /* ２Ｄプロット部の終了 */
            PLOT2D_QUIT(aPlotSurface2D1);
        }
        /* ２Ｄプロット部(LOG縦軸用)の初期化 */
        public static void Init_PlotSurface2D_LOG(PlotSurface2D aPlotSurface2D2, string SerialNumberKEY)
        {
            // Builds the logarithmic chart from 4096 generated points held at a constant level in
            // gDataX, gDataY and gLabelStr1, and finishes with PLOT2D_QUIT_LOG.
            PLOT2D_START(aPlotSurface2D2, SerialNumberKEY);

            gLineCount = 1;
            gDataCount = 4096;
            PLOT2D_LinePlotYAxisTitle = "";

            System.Array.Resize(ref gDataX, gDataCount);
            System.Array.Resize(ref gDataY, gDataCount);
            System.Array.Resize(ref gLabelStr1, gDataCount);

            System.Array.Clear(gDataX, 0, gDataX.Length);
            System.Array.Clear(gDataY, 0, gDataY.Length);
            System.Array.Clear(gLabelStr1, 0, gLabelStr1.Length);

	        PLOT2D_LinePlotGridFlag = true; /* 格子表示ON */
	        double xmin = -4.0;
	        double xmax = 6.0;
	        // The span is divided by gDataCount - 1 so the first point lands on xmin and the last
	        // on xmax. The step is 10 / 4095, about 0.00244, and point 4095 gives -4 + 4095 * 10 /
	        // 4095 = 6.
	        double xstep = (xmax - xmin) / (gDataCount-1);
            // The x range matches the generated data; PLOT2D_QUIT_LOG pads it to -5 to 7.
            PLOT2D_X_MIN = xmin;
            PLOT2D_X_MAX = xmax;
	        for( int i = 0; i < gDataCount; i++ )
	        {
                gDataX[i] = xmin + i * xstep;
                // Every point is set to 10, which lies inside the 1 to 10000 log range set below,
                // and every label becomes "10".
                gDataY[i] = 10;
		        gLabelStr1[i] = gDataY[i].ToString("####");
	        }
            PLOT2D_LinePlotRightYAxisFlag1 = false;
            PLOT2D_LinePlotColor1 = Color.Red;
            PLOT2D_LinePlotSize1 = 0.1f;
            PLOT2D_LinePlotStyle1 = DashStyle.Solid;
            PLOT2D_LinePlotLegendLabel1 = "";
            PLOT2D_LinePlotMarkOnOff1 = false;
            PLOT2D_LinePlotMarkType1 = Marker.MarkerType.Square;
            PLOT2D_LinePlotMarkSize1 = 6;
            PLOT2D_LinePlotMarkColor1 = Color.Blue;
            PLOT2D_LinePlotFillBrushColor1 = Color.Black;
            PLOT2D_LinePlotLabelOnOff1=false;
            // PLOT2D_Y_MIN is 1 here because PLOT2D_QUIT_LOG uses it directly as the lower bound
            // of the logarithmic axis.
            PLOT2D_Y_MIN = 1;
            PLOT2D_Y_MAX = 10000;
            /* ()（）Ｘ軸（チャンネル番号：実測値）及びＹ軸（計数値）データを与える */
	        PLOT2D_ADD_LOGPLOT_1(aPlotSurface2D2, gDataX, gDataY, gLabelStr1);            /*漏れ電流値用 */
        	PLOT2D_LinePlotGridFlag = true; /* 格子表示ON */
            // With this flag false, PLOT2D_QUIT_LOG creates no legend, even though its dotted edge
            // line is marked to show in one.
            PLOT2D_LinePlotLegendFlag = false; /*　凡例表示OFF */
            PLOT2D_LinePlotLegendXOffset = -15;
            PLOT2D_LinePlotLegendYOffset = 10;
            PLOT2D_LinePlotXAxisTitle = "時間差(nsec)";
            PLOT2D_LinePlotYAxisTitle = "カウント数";
            /* ２Ｄプロット部の終了 */
            PLOT2D_QUIT_LOG(aPlotSurface2D2);
        }
        /* 印刷をするときのＰｌｏｔ動作 */
        public static void OUT_PlotSurface2D_LOG(PlotSurface2D aPlotSurface2D2, string SerialNumberKEY)
        {
            // Redraws the logarithmic chart from gDataX, gDataY and gLabelStr1 as they now stand,
            // without resizing or regenerating them. It uses whatever x and y ranges the static
            // fields hold, so it relies on those still holding what Init_PlotSurface2D_LOG or
            // later code left.
            PLOT2D_START(aPlotSurface2D2, SerialNumberKEY);
	        PLOT2D_LinePlotGridFlag  = true; /* 格子表示ON */
            PLOT2D_LinePlotRightYAxisFlag1 = false;
            PLOT2D_LinePlotColor1 = Color.Red;
            PLOT2D_LinePlotSize1 = 0.1f;
            PLOT2D_LinePlotStyle1 = DashStyle.Solid;
            PLOT2D_LinePlotLegendLabel1 = "";
            PLOT2D_LinePlotMarkOnOff1 = false;
            PLOT2D_LinePlotMarkType1 = Marker.MarkerType.Square;
            PLOT2D_LinePlotMarkSize1 = 6;
            PLOT2D_LinePlotMarkColor1 = Color.Blue;
            PLOT2D_LinePlotFillBrushColor1 = Color.Black;
            PLOT2D_LinePlotLabelOnOff1 = false;
            PLOT2D_ADD_LOGPLOT_1(aPlotSurface2D2, gDataX, gDataY, gLabelStr1);            /* 漏れ電流値用 */
	        PLOT2D_LinePlotLegendFlag = false; /* ２Ｄプロット部の凡例表示OFF */
	        PLOT2D_LinePlotLegendXOffset = -15;
	        PLOT2D_LinePlotLegendYOffset = 10;
            PLOT2D_LinePlotXAxisTitle = "時間差(nsec)";
            PLOT2D_LinePlotYAxisTitle = "カウント数";

	        /* ２Ｄプロット部の終了 */
            PLOT2D_QUIT_LOG(aPlotSurface2D2);
        }

        /* ローカック、ハイカットの処理 */
        public static void Set_LeftRightLine_Enabled(PlotSurface2D aPlotSurface2D1, Boolean aLeftLineFlag, Boolean aRightLineFlag, double aLineValueX, Color aColor, String aLineNameStr)
        {
            // Adds a solid vertical line in the given color, labeled aLineNameStr and kept out of
            // the legend, then replaces the surface's interactions. Nothing here redraws the
            // surface.
            Pen vlp;
            VerticalLine aVLine;
            // Any exception from adding the line or the interactions is caught here, and the
            // caller is never told about a failure.
            try
            {
                /* ROI枠の線を表示 */
                vlp = new Pen(aColor, 0.1f);
                // aLineValueX is in the same units as the x data, just as PLOT2D_QUIT_LOG passes
                // PLOT2D_X_MIN - 1 for its edge line.
                aVLine = new VerticalLine(aLineValueX, vlp);
                aVLine.Pen.DashStyle = DashStyle.Solid;
                aVLine.Label = aLineNameStr;        /* 挿入する線やTextの名前(無い場合はnull) */
                aVLine.LengthScale = 0.98f;/* 縦線の長さを調整。 0.0~1.0（"1.0"がデフォルト） */
                aVLine.ShowInLegend = false;     /* TRUE：凡例に表示する /FALSE：凡例に表示しない */
                aPlotSurface2D1.Add(aVLine);
                // The interaction calls clear and add three times in turn. After the last
                // ClearInteraction, ShowCoordinates is set to true and a plain Interaction is
                // added; each VerticalGuideline added before it is followed by a clear.
                aPlotSurface2D1.ClearInteraction();
                aPlotSurface2D1.ShowCoordinates = false;
                aPlotSurface2D1.AddInteraction(new PlotSurface2D.Interactions.VerticalGuideline());
                aPlotSurface2D1.ClearInteraction();
                aPlotSurface2D1.ShowCoordinates = false;
 		        aPlotSurface2D1.AddInteraction( new PlotSurface2D.Interactions.VerticalGuideline(System.Drawing.Color.Red ) );
                aPlotSurface2D1.ClearInteraction();
                aPlotSurface2D1.ShowCoordinates = true;
                aPlotSurface2D1.AddInteraction(new PlotSurface2D.Interactions.Interaction());
            }
            catch (Exception)
            {
                /* エラーが発生した場合。 */
            }
        }

    }
}
