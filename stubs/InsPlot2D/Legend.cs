// A stand-in for the InsPlot2D chart library (outside code that can't be had here).
// Written from how clsGraphLib calls it: only the members it uses exist.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace InsPlot2D {
    /// <summary>How a legend box looks.</summary>
    public abstract class LegendBase {
        public enum BorderType { Shadow, Single, None }

        internal LegendBase() { }

        /// <summary>Shadow: frame plus an offset shadow. Single: frame only. None: no frame.</summary>
        public BorderType BorderStyle { get; set; } = BorderType.Single;
        public Font Font { get; set; } = new Font("Arial", 8f);
        public Color BackgroundColor { get; set; } = Color.White;
        public Color TextColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// A box listing the label and a line or marker sample of each drawable that has
    /// ShowInLegend set and a non-empty Label. It sits in the attached corner of the plot area,
    /// moved by XOffset and YOffset, and is always kept inside the plot area.
    /// </summary>
    public class Legend : LegendBase {
        public enum Placement { Inside, Outside }

        private const float Pad = 4f;
        private const float SampleWidth = 24f;
        private const float ShadowOffset = 3f;

        private PlotSurface2D.XAxisPosition attachX = PlotSurface2D.XAxisPosition.Top;
        private PlotSurface2D.YAxisPosition attachY = PlotSurface2D.YAxisPosition.Left;

        /// <summary>Chooses the corner: Top or Bottom, Left or Right.</summary>
        public void AttachTo(PlotSurface2D.XAxisPosition xAxis, PlotSurface2D.YAxisPosition yAxis) {
            attachX = xAxis;
            attachY = yAxis;
        }

        /// <summary>Kept as set; this stand-in always draws the box inside the plot area.</summary>
        public Placement VerticalEdgePlacement { get; set; }
        public Placement HorizontalEdgePlacement { get; set; }

        /// <summary>Pixels to move the box right (negative: left) from its corner.</summary>
        public int XOffset { get; set; }

        /// <summary>Pixels to move the box down (negative: up) from its corner.</summary>
        public int YOffset { get; set; }

        internal void Draw(Graphics g, RectangleF area, IEnumerable<Drawable> items) {
            List<Drawable> listed = items.Where(d => d.LegendText != null).ToList();
            if (listed.Count == 0) {
                return;
            }
            float rowHeight = Font.GetHeight(g) + 2;
            float textWidth = listed.Max(d => g.MeasureString(d.LegendText, Font).Width);
            float width = Pad * 3 + SampleWidth + textWidth;
            float height = Pad * 2 + rowHeight * listed.Count;
            float x = (attachY == PlotSurface2D.YAxisPosition.Left ? area.Left : area.Right - width) + XOffset;
            float y = (attachX == PlotSurface2D.XAxisPosition.Top ? area.Top : area.Bottom - height) + YOffset;
            x = Math.Max(area.Left + 1, Math.Min(x, area.Right - width - ShadowOffset - 1));
            y = Math.Max(area.Top + 1, Math.Min(y, area.Bottom - height - ShadowOffset - 1));

            using (var back = new SolidBrush(BackgroundColor))
            using (var text = new SolidBrush(TextColor))
            using (var frame = new Pen(TextColor)) {
                if (BorderStyle == BorderType.Shadow) {
                    g.FillRectangle(Brushes.Gray, x + ShadowOffset, y + ShadowOffset, width, height);
                }
                g.FillRectangle(back, x, y, width, height);
                if (BorderStyle != BorderType.None) {
                    g.DrawRectangle(frame, x, y, width, height);
                }
                for (int i = 0; i < listed.Count; i++) {
                    float rowTop = y + Pad + i * rowHeight;
                    listed[i].DrawLegendSample(g, new RectangleF(x + Pad, rowTop, SampleWidth, rowHeight));
                    g.DrawString(listed[i].LegendText, Font, text, x + Pad * 2 + SampleWidth, rowTop + 1);
                }
            }
        }
    }
}
