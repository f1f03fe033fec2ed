// A stand-in for the InsPlot2D chart library (outside code that can't be had here).
// Written from how clsGraphLib calls it: only the members it uses exist.

using System;
using System.Collections.Generic;
using System.Drawing;

namespace InsPlot2D {
    /// <summary>The side of the plot area an axis is drawn on.</summary>
    internal enum AxisSide { Bottom, Left, Right }

    /// <summary>
    /// Settings and drawing shared by the linear and the log axis. WorldMin and WorldMax are in
    /// data units; the drawn range is always made finite and increasing (see GetRange).
    /// </summary>
    public abstract class Axis {
        private const float MajorTickLength = 6f;
        private const float SmallTickLength = 3f;
        private const float Gap = 2f;

        internal Axis(Axis copyFrom) {
            if (copyFrom == null) {
                return;
            }
            WorldMin = copyFrom.WorldMin;
            WorldMax = copyFrom.WorldMax;
            AutoScaleText = copyFrom.AutoScaleText;
            LargeTickStep = copyFrom.LargeTickStep;
            NumberOfSmallTicks = copyFrom.NumberOfSmallTicks;
            AxisColor = copyFrom.AxisColor;
            LabelBrush = copyFrom.LabelBrush;
            TickTextBrush = copyFrom.TickTextBrush;
            Label = copyFrom.Label;
            LabelFont = copyFrom.LabelFont;
            TickTextFont = copyFrom.TickTextFont;
            LabelOffset = copyFrom.LabelOffset;
            StartLabelEnabled = copyFrom.StartLabelEnabled;
            EndLabelEnabled = copyFrom.EndLabelEnabled;
            FlipTicksLabel = copyFrom.FlipTicksLabel;
        }

        public double WorldMin { get; set; }
        public double WorldMax { get; set; } = 1.0;

        /// <summary>True: the tick step is chosen from the range. False: LargeTickStep is used.</summary>
        public bool AutoScaleText { get; set; } = true;
        public double LargeTickStep { get; set; }

        /// <summary>Small ticks between two large ticks, used with a fixed LargeTickStep.</summary>
        public int NumberOfSmallTicks { get; set; }

        public Color AxisColor { get; set; } = Color.Black;
        public Brush LabelBrush { get; set; } = Brushes.Black;
        public Brush TickTextBrush { get; set; } = Brushes.Black;

        public Color LabelColor {
            get => ColorOf(LabelBrush);
            set => LabelBrush = new SolidBrush(value);
        }

        public Color TickTextColor {
            get => ColorOf(TickTextBrush);
            set => TickTextBrush = new SolidBrush(value);
        }

        public string Label { get; set; } = "";
        public Font LabelFont { get; set; } = new Font("Arial", 8f);
        public Font TickTextFont { get; set; } = new Font("Arial", 8f);

        /// <summary>Extra pixels between the tick texts and the axis label.</summary>
        public float LabelOffset { get; set; }

        /// <summary>Whether the first and the last large tick get their text.</summary>
        public bool StartLabelEnabled { get; set; } = true;
        public bool EndLabelEnabled { get; set; } = true;

        /// <summary>True puts ticks and tick texts on the plot side of the axis line.</summary>
        public bool FlipTicksLabel { get; set; }

        internal abstract void GetRange(out double lo, out double hi);

        /// <summary>0 at the range start, 1 at its end; NaN when the axis cannot place the value.</summary>
        internal abstract double ToFraction(double value);

        internal abstract double FromFraction(double fraction);

        internal abstract void GetTicks(List<double> major, List<double> small);

        internal virtual string FormatTick(double value) => value.ToString("G10");

        /// <summary>Pixels the axis needs outside the plot area.</summary>
        internal float Thickness(Graphics g, bool vertical) {
            float size = Gap + OutwardTickSpace(g, vertical) + Gap;
            if (!string.IsNullOrEmpty(Label)) {
                size += LabelOffset + Gap + g.MeasureString(Label, LabelFont).Height;
            }
            return size;
        }

        internal void Draw(Graphics g, RectangleF area, AxisSide side) {
            var major = new List<double>();
            var small = new List<double>();
            GetTicks(major, small);
            // (ox, oy) points away from the plot area; dir turns ticks and texts inwards when flipped.
            float ox = side == AxisSide.Left ? -1f : side == AxisSide.Right ? 1f : 0f;
            float oy = side == AxisSide.Bottom ? 1f : 0f;
            float dir = FlipTicksLabel ? -1f : 1f;
            using (var pen = new Pen(AxisColor)) {
                g.DrawLine(pen, Along(area, side, 0), Along(area, side, 1));
                foreach (double v in small) {
                    if (TickPoint(area, side, v, out PointF p)) {
                        g.DrawLine(pen, p.X, p.Y, p.X + ox * dir * SmallTickLength, p.Y + oy * dir * SmallTickLength);
                    }
                }
                for (int i = 0; i < major.Count; i++) {
                    if (!TickPoint(area, side, major[i], out PointF p)) {
                        continue;
                    }
                    g.DrawLine(pen, p.X, p.Y, p.X + ox * dir * MajorTickLength, p.Y + oy * dir * MajorTickLength);
                    if ((i == 0 && !StartLabelEnabled) || (i == major.Count - 1 && !EndLabelEnabled)) {
                        continue;
                    }
                    string text = FormatTick(major[i]);
                    SizeF s = g.MeasureString(text, TickTextFont);
                    float dx = ox * dir, dy = oy * dir;
                    float ax = p.X + dx * (MajorTickLength + Gap), ay = p.Y + dy * (MajorTickLength + Gap);
                    float left = dx < 0 ? ax - s.Width : dx > 0 ? ax : ax - s.Width / 2;
                    float top = dy < 0 ? ay - s.Height : dy > 0 ? ay : ay - s.Height / 2;
                    g.DrawString(text, TickTextFont, TickTextBrush, left, top);
                }
            }
            if (string.IsNullOrEmpty(Label)) {
                return;
            }
            SizeF ls = g.MeasureString(Label, LabelFont);
            float dist = Gap + OutwardTickSpace(g, side != AxisSide.Bottom) + LabelOffset + Gap + ls.Height / 2;
            PointF c = Along(area, side, 0.5);
            var state = g.Save();
            g.TranslateTransform(c.X + ox * dist, c.Y + oy * dist);
            g.RotateTransform(side == AxisSide.Left ? -90f : side == AxisSide.Right ? 90f : 0f);
            g.DrawString(Label, LabelFont, LabelBrush, -ls.Width / 2, -ls.Height / 2);
            g.Restore(state);
        }

        private float OutwardTickSpace(Graphics g, bool vertical) {
            if (FlipTicksLabel) {
                return 0f;
            }
            float extent = TickTextFont.GetHeight(g);
            if (vertical) {
                var major = new List<double>();
                GetTicks(major, new List<double>());
                extent = 0f;
                foreach (double v in major) {
                    extent = Math.Max(extent, g.MeasureString(FormatTick(v), TickTextFont).Width);
                }
            }
            return MajorTickLength + Gap + extent;
        }

        private bool TickPoint(RectangleF area, AxisSide side, double value, out PointF p) {
            double f = ToFraction(value);
            p = Along(area, side, f);
            return f >= -1e-6 && f <= 1 + 1e-6;
        }

        private static PointF Along(RectangleF area, AxisSide side, double fraction) {
            if (side == AxisSide.Bottom) {
                return new PointF(area.Left + (float)fraction * area.Width, area.Bottom);
            }
            float y = area.Bottom - (float)fraction * area.Height;
            return new PointF(side == AxisSide.Left ? area.Left : area.Right, y);
        }

        private static Color ColorOf(Brush brush) => (brush as SolidBrush)?.Color ?? Color.Black;

        internal static bool IsFinite(double value) => !double.IsNaN(value) && !double.IsInfinity(value);
    }

    /// <summary>An axis with evenly spaced values.</summary>
    public class LinearAxis : Axis {
        public LinearAxis(Axis copyFrom) : base(copyFrom) { }

        internal override void GetRange(out double lo, out double hi) {
            lo = Math.Min(WorldMin, WorldMax);
            hi = Math.Max(WorldMin, WorldMax);
            if (!IsFinite(lo) || !IsFinite(hi) || !IsFinite(hi - lo)) {
                lo = 0;
                hi = 1;
            } else if (hi - lo <= Math.Max(Math.Abs(lo), Math.Abs(hi)) * 1e-12) {
                double pad = lo == 0 ? 1 : Math.Abs(lo) * 0.1;
                lo -= pad;
                hi += pad;
            }
        }

        internal override double ToFraction(double value) {
            GetRange(out double lo, out double hi);
            return (value - lo) / (hi - lo);
        }

        internal override double FromFraction(double fraction) {
            GetRange(out double lo, out double hi);
            return lo + fraction * (hi - lo);
        }

        internal override void GetTicks(List<double> major, List<double> small) {
            GetRange(out double lo, out double hi);
            double span = hi - lo;
            bool fixedStep = !AutoScaleText && LargeTickStep > 0 && span / LargeTickStep <= 200;
            double step = fixedStep ? LargeTickStep : NiceStep(span / 8);
            int between = fixedStep ? Math.Max(0, Math.Min(NumberOfSmallTicks, 20)) : 0;
            double smallStep = step / (between + 1);
            double first = Math.Ceiling(lo / smallStep - 1e-9);
            // The cap only matters when the range is tiny next to its values (rounding noise).
            int count = (int)Math.Min(Math.Floor((hi - first * smallStep) / smallStep + 1e-9), 5000);
            for (int i = 0; i <= count; i++) {
                double v = (first + i) * smallStep;
                if (Math.Abs(v) < smallStep * 1e-9) {
                    v = 0;
                }
                bool isMajor = Math.Abs(Math.IEEERemainder(first + i, between + 1)) < 0.5;
                (isMajor ? major : small).Add(v);
            }
        }

        /// <summary>1, 2 or 5 times a power of ten, at least raw.</summary>
        private static double NiceStep(double raw) {
            if (!(raw > 0) || double.IsInfinity(raw)) {
                return 1;
            }
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double norm = raw / magnitude;
            return (norm <= 1 ? 1 : norm <= 2 ? 2 : norm <= 5 ? 5 : 10) * magnitude;
        }
    }

    /// <summary>A base-10 logarithmic axis; values at or below zero cannot be placed.</summary>
    public class LogAxis : Axis {
        public LogAxis(Axis copyFrom) : base(copyFrom) { }

        internal override void GetRange(out double lo, out double hi) {
            lo = Math.Min(WorldMin, WorldMax);
            hi = Math.Max(WorldMin, WorldMax);
            if (!(hi > 0) || double.IsInfinity(hi)) {
                hi = 10;
            }
            if (!(lo > 0) || lo == hi) {
                lo = hi / 10;
            }
            if (!(lo > 0)) {
                lo = 1;
                hi = 10;
            }
        }

        internal override double ToFraction(double value) {
            GetRange(out double lo, out double hi);
            return value > 0 ? (Math.Log10(value) - Math.Log10(lo)) / (Math.Log10(hi) - Math.Log10(lo)) : double.NaN;
        }

        internal override double FromFraction(double fraction) {
            GetRange(out double lo, out double hi);
            return lo * Math.Pow(hi / lo, fraction);
        }

        /// <summary>A large tick at each power of ten; no small ticks.</summary>
        internal override void GetTicks(List<double> major, List<double> small) {
            GetRange(out double lo, out double hi);
            double last = Math.Floor(Math.Log10(hi) + 1e-9);
            for (double e = Math.Ceiling(Math.Log10(lo) - 1e-9); e <= last; e++) {
                major.Add(Math.Pow(10, e));
            }
        }
    }
}
