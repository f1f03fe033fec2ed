using System;
using System.Collections.Generic;
using System.Linq;
using InsPlot2D;
using InsPlot2D.Windows;
using PlotSurface2D = InsPlot2D.Windows.PlotSurface2D;
using Xunit;

namespace GaussianFWHMFit.Tests
{
    /// <summary>The log-scale count chart, through clsGraphLib as a caller sets it up and draws it.</summary>
    public class ChartTests
    {
        [Fact]
        public void Log_chart_draws_the_counts_put_into_gDataY_on_a_log_axis()
        {
            // The log chart sets the shared gDataCount to 4096; the linear charts after it keep to their own arrays.
            int count = clsGraphLib.gDataCount;
            try
            {
                using (var surface = new PlotSurface2D())
                {
                    clsGraphLib.Init_PlotSurface2D_LOG(surface, clsGraphLib.SerialNumberKEY);
                    double[] counts = clsGraphLib.gDataX.Select(x => 1 + 5000 * Math.Exp(-x * x / 2)).ToArray();
                    counts.CopyTo(clsGraphLib.gDataY, 0);

                    clsGraphLib.OUT_PlotSurface2D_LOG(surface, clsGraphLib.SerialNumberKEY);

                    Assert.IsType<LogAxis>(surface.YAxis1);
                    Assert.Equal(new[] { 1.0, 10000, -5, 7 },
                                 new[] { surface.YAxis1.WorldMin, surface.YAxis1.WorldMax, surface.XAxis1.WorldMin, surface.XAxis1.WorldMax });
                    Assert.Equal("時間差(nsec)", surface.XAxis1.Label);
                    Assert.Equal("カウント数", surface.YAxis1.Label);
                    LinePlot line = Drawables(surface).OfType<LinePlot>().Single();
                    Assert.Equal(counts, line.OrdinateData);
                    Assert.Equal(new[] { -4.0, 6.0 }, new[] { line.AbscissaData.First(), Math.Round(line.AbscissaData.Last(), 9) });

                    clsGraphLib.Init_PlotSurface2D2(surface, clsGraphLib.SerialNumberKEY);
                    Common.FITCNT = clsSpline.SPLINE_HOKAN_POINTS;
                    clsGraphLib.Init_PlotSurface2D(surface, clsGraphLib.SerialNumberKEY);
                    Assert.Equal(2, Drawables(surface).OfType<LinePlot>().Count());
                }
            }
            finally
            {
                clsGraphLib.gDataCount = count;
            }
        }

        /// <summary>The stand-in surface keeps what it draws in a private list, with the y axis each goes on.</summary>
        private static IEnumerable<Drawable> Drawables(PlotSurface2D surface)
        {
            var entries = (List<(Drawable, bool)>)typeof(PlotSurface2D)
                .GetField("entries", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(surface);
            return entries.Select(e => e.Item1);
        }
    }
}
