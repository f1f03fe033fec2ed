// A stand-in for the InsPlot2D chart library (outside code that can't be had here).
// Written from how clsGraphLib calls it: only the members it uses exist.
// Plots keep the data arrays they are given (no copies): the caller fills them later and
// calls Refresh. All points up to the shorter of the two arrays are drawn.

using System;
using System.Collections.Generic;
using System.Drawing;

namespace InsPlot2D {
    /// <summary>Anything a plot surface can draw. Only this library derives from it.</summary>
    public abstract class Drawable {
        internal Drawable() { }

        internal abstract void Draw(Graphics g, PlotTransform t);

        /// <summary>Widens x and y by the item's data; used to paint while no axis is set.</summary>
        internal virtual void ExtendRange(ref DataRange x, ref DataRange y) { }

        /// <summary>The legend text, or null when the item is not listed.</summary>
        internal virtual string LegendText => null;

        internal virtual void DrawLegendSample(Graphics g, RectangleF box) { }

        internal static string LegendTextOf(bool show, string label) =>
            show && !string.IsNullOrEmpty(label) ? label : null;

        internal static void DrawLineSample(Graphics g, Pen pen, RectangleF box) {
            if (pen != null) {
                g.DrawLine(pen, box.Left, box.Top + box.Height / 2, box.Right, box.Top + box.Height / 2);
            }
        }
    }

    /// <summary>Data joined by straight lines; unplaceable points (NaN, log of zero) break the line.</summary>
    public class LinePlot : Drawable {
        public double[] AbscissaData { get; set; }
        public double[] OrdinateData { get; set; }
        public Pen Pen { get; set; } = new Pen(Color.Black);
        public string Label { get; set; } = "";
        public bool ShowInLegend { get; set; } = true;

        internal override string LegendText => LegendTextOf(ShowInLegend, Label);

        internal override void Draw(Graphics g, PlotTransform t) {
            double[] xs = AbscissaData, ys = OrdinateData;
            if (Pen == null) {
                return;
            }
            var run = new List<PointF>();
            int n = DataRange.Count(xs, ys);
            for (int i = 0; i <= n; i++) {
                if (i < n && t.Map(xs[i], ys[i], out PointF p)) {
                    run.Add(p);
                    continue;
                }
                if (run.Count > 1) {
                    g.DrawLines(Pen, run.ToArray());
                }
                run.Clear();
            }
        }

        internal override void ExtendRange(ref DataRange x, ref DataRange y) =>
            DataRange.Extend(AbscissaData, OrdinateData, ref x, ref y);

        internal override void DrawLegendSample(Graphics g, RectangleF box) => DrawLineSample(g, Pen, box);
    }

    /// <summary>The symbol a PointPlot draws at each point.</summary>
    public class Marker {
        public enum MarkerType { Square, Plus }

        private readonly MarkerType type;
        private readonly int size;
        private Pen pen;

        public Marker(MarkerType type, int size) : this(type, size, new Pen(Color.Black)) { }

        public Marker(MarkerType type, int size, Pen pen) {
            this.type = type;
            this.size = Math.Max(1, size);
            this.pen = pen ?? new Pen(Color.Black);
        }

        /// <summary>The outline colour; setting it keeps the pen width.</summary>
        public Color Color {
            get => pen.Color;
            set => pen = new Pen(value, pen.Width);
        }

        /// <summary>Fills the square marker when set.</summary>
        public Brush FillBrush { get; set; }

        internal void Draw(Graphics g, PointF p) {
            float h = size / 2f;
            if (type == MarkerType.Square) {
                if (FillBrush != null) {
                    g.FillRectangle(FillBrush, p.X - h, p.Y - h, size, size);
                }
                g.DrawRectangle(pen, p.X - h, p.Y - h, size, size);
            } else {
                g.DrawLine(pen, p.X - h, p.Y, p.X + h, p.Y);
                g.DrawLine(pen, p.X, p.Y - h, p.X, p.Y + h);
            }
        }
    }

    /// <summary>A marker at each data point.</summary>
    public class PointPlot : Drawable {
        public PointPlot(Marker marker) {
            Marker = marker;
        }

        public double[] AbscissaData { get; set; }
        public double[] OrdinateData { get; set; }
        public string Label { get; set; } = "";
        public bool ShowInLegend { get; set; } = true;
        public Marker Marker { get; set; }

        internal override string LegendText => LegendTextOf(ShowInLegend, Label);

        internal override void Draw(Graphics g, PlotTransform t) {
            double[] xs = AbscissaData, ys = OrdinateData;
            Marker marker = Marker;
            int n = marker == null ? 0 : DataRange.Count(xs, ys);
            for (int i = 0; i < n; i++) {
                if (t.Map(xs[i], ys[i], out PointF p)) {
                    marker.Draw(g, p);
                }
            }
        }

        internal override void ExtendRange(ref DataRange x, ref DataRange y) =>
            DataRange.Extend(AbscissaData, OrdinateData, ref x, ref y);

        internal override void DrawLegendSample(Graphics g, RectangleF box) {
            if (Marker != null) {
                Marker.Draw(g, new PointF(box.Left + box.Width / 2, box.Top + box.Height / 2));
            }
        }
    }

    /// <summary>A PointPlot that also writes a text beside each point.</summary>
    public class LabelPointPlot : PointPlot {
        public enum LabelPositions { UpperLeft }

        public LabelPointPlot() : base(new Marker(Marker.MarkerType.Plus, 6)) { }

        public string[] TextData { get; set; }
        public LabelPositions LabelTextPosition { get; set; }
        public Font Font { get; set; } = new Font("Arial", 8f);
        public Brush LabelBrush { get; set; } = Brushes.Black;

        internal override void Draw(Graphics g, PlotTransform t) {
            base.Draw(g, t);
            double[] xs = AbscissaData, ys = OrdinateData;
            string[] texts = TextData;
            if (texts == null || LabelBrush == null) {
                return;
            }
            int n = Math.Min(DataRange.Count(xs, ys), texts.Length);
            for (int i = 0; i < n; i++) {
                if (string.IsNullOrEmpty(texts[i]) || !t.Map(xs[i], ys[i], out PointF p)) {
                    continue;
                }
                // UpperLeft, the only position: the text ends just above and left of the point.
                SizeF s = g.MeasureString(texts[i], Font);
                g.DrawString(texts[i], Font, LabelBrush, p.X - s.Width, p.Y - s.Height);
            }
        }
    }

    /// <summary>A vertical line at one x value, rising from the bottom of the plot area.</summary>
    public class VerticalLine : Drawable {
        private readonly double x;

        public VerticalLine(double x, Pen pen) {
            this.x = x;
            Pen = pen;
        }

        public Pen Pen { get; set; }
        public string Label { get; set; } = "";

        /// <summary>Share of the plot height the line covers, 0 to 1.</summary>
        public float LengthScale { get; set; } = 1f;
        public bool ShowInLegend { get; set; } = true;

        internal override string LegendText => LegendTextOf(ShowInLegend, Label);

        internal override void Draw(Graphics g, PlotTransform t) {
            if (Pen == null || !t.MapX(x, out float px)) {
                return;
            }
            float scale = float.IsNaN(LengthScale) ? 1f : Math.Max(0f, Math.Min(1f, LengthScale));
            RectangleF a = t.Area;
            g.DrawLine(Pen, px, a.Bottom, px, a.Bottom - scale * a.Height);
        }

        internal override void DrawLegendSample(Graphics g, RectangleF box) => DrawLineSample(g, Pen, box);
    }

    /// <summary>Grid lines at the large ticks of the axes.</summary>
    public class Grid : Drawable {
        public enum GridType { None, Major }

        public Pen MajorGridPen { get; set; } = new Pen(Color.LightGray);

        /// <summary>Vertical lines, at the x axis ticks.</summary>
        public GridType VerticalGridType { get; set; } = GridType.Major;

        /// <summary>Horizontal lines, at the y axis ticks.</summary>
        public GridType HorizontalGridType { get; set; } = GridType.Major;

        internal override void Draw(Graphics g, PlotTransform t) {
            if (MajorGridPen == null) {
                return;
            }
            RectangleF a = t.Area;
            var major = new List<double>();
            if (VerticalGridType == GridType.Major) {
                t.X.GetTicks(major, new List<double>());
                foreach (double v in major) {
                    if (t.MapX(v, out float px)) {
                        g.DrawLine(MajorGridPen, px, a.Top, px, a.Bottom);
                    }
                }
            }
            if (HorizontalGridType == GridType.Major) {
                major.Clear();
                t.Y.GetTicks(major, new List<double>());
                foreach (double v in major) {
                    if (t.MapY(v, out float py)) {
                        g.DrawLine(MajorGridPen, a.Left, py, a.Right, py);
                    }
                }
            }
        }
    }

    /// <summary>Maps world values to pixels in the plot area for one x and one y axis.</summary>
    internal sealed class PlotTransform {
        // Far-off points are pulled in to this many pixels so the renderer never sees huge values.
        private const double Limit = 1e6;

        public PlotTransform(RectangleF area, Axis x, Axis y) {
            Area = area;
            X = x;
            Y = y;
        }

        public RectangleF Area { get; }
        public Axis X { get; }
        public Axis Y { get; }

        public bool MapX(double value, out float px) => ToPixel(X.ToFraction(value), Area.Left, Area.Width, out px);

        public bool MapY(double value, out float py) => ToPixel(Y.ToFraction(value), Area.Bottom, -Area.Height, out py);

        public bool Map(double x, double y, out PointF p) {
            bool ok = MapX(x, out float px) & MapY(y, out float py);
            p = new PointF(px, py);
            return ok;
        }

        private static bool ToPixel(double fraction, float start, float length, out float pixel) {
            double value = start + fraction * length;
            pixel = (float)Math.Max(-Limit, Math.Min(Limit, value));
            return Axis.IsFinite(value);
        }
    }

    /// <summary>The smallest and largest finite value seen; empty while Min > Max.</summary>
    internal struct DataRange {
        public double Min;
        public double Max;

        public static DataRange Empty => new DataRange { Min = double.PositiveInfinity, Max = double.NegativeInfinity };

        public bool IsEmpty => !(Min <= Max);

        public static int Count(double[] xs, double[] ys) => xs == null || ys == null ? 0 : Math.Min(xs.Length, ys.Length);

        public static void Extend(double[] xs, double[] ys, ref DataRange x, ref DataRange y) {
            int n = Count(xs, ys);
            for (int i = 0; i < n; i++) {
                x.Include(xs[i]);
                y.Include(ys[i]);
            }
        }

        public void Include(double value) {
            if (Axis.IsFinite(value)) {
                Min = Math.Min(Min, value);
                Max = Math.Max(Max, value);
            }
        }
    }
}
