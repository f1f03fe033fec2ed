/*
 * Fills the shared background arrays Common.XBACK and Common.YBACK, one entry per Common.XRANGE
 * point, from index windows centred on aPointX: RANGE of width aRange, BG of width aBg and DA of
 * width adA. Points inside both the BG and DA windows fall from the raw value at the left DA edge
 * to the raw value at the right edge, in proportion to the raw signal still to their right. Every
 * other point copies Common.YBASE, and values at or below zero become 0.1. The result is 0, a
 * negative code for an empty grid or a misplaced DA window, or -1 if any step throws.
 */
using System;

namespace GaussianFWHMFit
{
    public static class clsBackground
    {
        public static int BACK_GROUND_DATA(int aPointX, int aRange, int aBg, int adA)
        {
            int aRes = 0;

            try
            {
                int xmini, xmaxi, xmin3, xmax3, xant1, xant;
                double raw_sum, ymaxi, ymini_s, yant_r, yant1_r;
                int i;
                int rangecnt = Common.XRANGE.Length;

                // Half-widths use integer division: aPointX = 50 with aRange = 21 gives the RANGE
                // window 40..60, and a width of 20 gives the same span.
                xmini = aPointX - aRange / 2;
                xmaxi = aPointX + aRange / 2;
                xmin3 = aPointX - aBg / 2;
                xmax3 = aPointX + aBg / 2;
                if (rangecnt < 1)
                {
                    aRes = -9000;
                    return aRes;
                }

                xant = aPointX - adA / 2;
                xant1 = aPointX + adA / 2;

                // The DA window may not reach past the RANGE window on the left or the right.
                if (xant < xmini) 
                {
                    aRes = -9100;
                    return aRes;
                }

                if (xant1 > xmaxi)
                {
                    aRes = -9200;
                    return aRes;
                }

                // End values of the DA window. Every window is an index range into the same arrays
                // as XRANGE, YBASE and YRAWRANGE.
                yant_r = Common.YRAWRANGE[xant];
                yant1_r = Common.YRAWRANGE[xant1];

                // raw_sum is the total raw signal over the DA window and serves as the denominator
                // of the interpolation weight below.
                raw_sum = 0.00;
                for (i = xant; i <= xant1; i++)
                {
                    raw_sum = raw_sum + Common.YRAWRANGE[i];
                }

                // One background entry for each XRANGE element.
                Common.BACKCNT = rangecnt;
                Array.Resize(ref Common.XBACK, Common.BACKCNT);
                Array.Resize(ref Common.YBACK, Common.BACKCNT);
                Array.Resize(ref Common.LBLBACK, Common.BACKCNT);
                Array.Clear(Common.XBACK, 0, Common.XBACK.Length );
                Array.Clear(Common.YBACK, 0, Common.YBACK.Length );
                Array.Clear(Common.LBLBACK, 0, Common.LBLBACK.Length );

                int pg = 0;
                foreach (double x in Common.XRANGE)
                {
                    // This test comes first, so DA points that lie outside the BG window also take
                    // YBASE.
                    if (((pg < xmin3) || (xmax3 < pg)))
                    {
                        ymaxi = Common.YBASE[pg];
                        Common.XBACK[pg] = Common.XRANGE[pg];
                        Common.YBACK[pg] = ymaxi <= 0 ? 0.10000f : ymaxi;
                    }
                    else if ((pg >= xant && pg <=xant1) /* xant <= pg <= xant1 */ ) 
                    {
                        ymaxi = 0.00f;
                        if (pg <= xant1)
                        {
                            ymaxi = 0.00f;
                            // Tail sum of raw values from pg to the right DA edge. Example: yant_r
                            // = 5, yant1_r = 1, raw_sum = 10 and a tail of 4 give 1 + 4 * 4 / 10 =
                            // 2.6.
                            for (i = pg; i <= xant1; i++)
                            {
                                ymaxi = ymaxi + Common.YRAWRANGE[i];
                            }

                        }
                        else
                        {
                            ymaxi = 0.00;
                        }

                        // At pg = xant the sum is raw_sum, giving yant_r; at xant1 it is
                        // y[xant1]/raw_sum of the way. A zero raw_sum gives NaN, stored as 0.1.
                        ymini_s = yant1_r + (yant_r - yant1_r) * ymaxi / raw_sum;
                        Common.XBACK[pg] = Common.XRANGE[pg];
                        Common.YBACK[pg] = !(ymini_s > 0) ? 0.10000f : ymini_s;
                    }
                    else if ((xant1 + 1 <= pg) && (pg <= xmax3))
                    {
                        ymaxi = Common.YBASE[pg];
                        Common.XBACK[pg] = Common.XRANGE[pg];
                        Common.YBACK[pg] = ymaxi <= 0 ? 0.10000f : ymaxi;
                    }
                    else
                    {
                        ymaxi = Common.YBASE[pg];
                        Common.XBACK[pg] = Common.XRANGE[pg];
                        Common.YBACK[pg] = ymaxi <= 0 ? 0.10000f : ymaxi;
                    }

                    pg += 1;
                }
            }
            catch (Exception)
            {
                aRes = -1;
            }

            return aRes;
        }
    }
}
