/*
 * Estimates a Shirley-type background under a peak by iteration. The two end levels are averages
 * of the first and last aAvRange points, and a straight line between them, lowered to the data, is
 * the starting background. Each pass sets every point to the left level plus the end step scaled
 * by the share of the area above the background lying to its left, so the background rises with
 * the integrated peak. The result goes to aSmoothedY. The return is 0, -9999 for a wrong aParams
 * tag, or -1 if any step throws.
 */
using System;
using System.Windows.Forms;

namespace GaussianFWHMFit
{
    public static class clsShirley
    {
        public static int SHIRLEY_POINTS = 3;
        public static int SHIRLEY_ITERATION_COUNTS = 0;
        private static double[] SHIRLEY_X_SIG1 = null;
        private static double[] SHIRLEY_DATA_BKG = null;
        private static double SHIRLEY_TOTAL_LIMIT = 0.01f;

        public static int SHIRLEY_Smoothing(double[] aDataX, double[] aDataY, int aDataCnt, double[] aSmoothedX, ref double[] aSmoothedY, int aSHIRLEYCnt, int aAvRange, string aParams)
        {
            int aRes = 0;
            SHIRLEY_ITERATION_COUNTS = 0;
            if (aParams.Trim() != "SHIRLEY_INSIHGT-INC") return -9999;

            Array.Resize(ref SHIRLEY_X_SIG1, aDataCnt);
            Array.Resize(ref SHIRLEY_DATA_BKG, aDataCnt);

            Array.Clear(SHIRLEY_X_SIG1, 0, SHIRLEY_X_SIG1.Length);
            Array.Clear(SHIRLEY_DATA_BKG, 0, SHIRLEY_DATA_BKG.Length);

            try
            {
                int i;
                int n;
                int X;
                double[] scr3 = null;

                double dy;
                double miny;
                double maxy;
                double yhat;
                double prev;
                double iysum;
                double nextd;
                double oldnext;
                double g;
                double ysum;
                double sr;
                double newsr;
                n = aDataCnt;

                Array.Resize(ref scr3, aDataCnt);
                Array.Clear(scr3, 0, scr3.Length);
                prev = 0;
                nextd = 0;
                miny = 0;
                maxy = 0;
                g = 0;

                // aAvRange may not exceed aDataCnt, since a larger value reads a negative index
                // and ends in the -1 result.
                for (i = 0; i < aAvRange; i++)
                {
                    prev += aDataY[i];
                    nextd += aDataY[n - 1 - i];
                }
                prev = prev / aAvRange;
                nextd = nextd / aAvRange;
                dy = nextd - prev;
                scr3[0] = prev;
                scr3[n - 1] = nextd;

                if (prev < nextd)
                {
                    miny = prev;
                    maxy = nextd;
                }
                else
                {
                    miny = nextd;
                    maxy = prev;
                }

                iysum = 0.0000f;
                for (i = 0; i < n; i++)
                {
                    // Linear start: with prev = 2, nextd = 10 and n = 5, point 2 is 8 * 2 / 4 + 2
                    // = 6, lowered to the data if the data there is smaller.
                    scr3[i] = dy * i / (n - 1) + prev;
                    if (scr3[i] > aDataY[i])
                    {
                        scr3[i] = aDataY[i];
                    }
                    iysum = iysum + aDataY[i] - scr3[i];
                }
                // Removing half of the two end differences makes iysum the trapezoid area between
                // data and line, the first estimate of the total peak area ysum.
                iysum = iysum - (aDataY[0] - scr3[0] + aDataY[n - 1] - scr3[n - 1]) / 2.00;
                for (i = 0; i < n; i++)
                {
                    aSmoothedY[i] = scr3[i];
                }
                clsShirley.SHIRLEY_ITERATION_COUNTS = 0;
                ysum = iysum;

                while (true)
                {
                    yhat = 0;
                    sr = 0.0000f;
                    X = n;

                    yhat = (aDataY[0]-scr3[0])/2.00;

                    for (i = 0; i < (X - 1); i++)
                    {
                        yhat += (aDataY[i] - scr3[i] + (aDataY[i + 1] - scr3[i + 1])) / 2.00;
                        // g is the share of the total area found so far, clamped to 0..1. With
                        // prev = 2, dy = 8 and g = 0.25, the point becomes 4.
                        g = yhat / ysum;
                        if (g < 0.0)
                        {
                            g = 0;
                        }
                        else if (g > 1)
                        {
                            g = 1;
                        }
                        oldnext = scr3[i];
                        // scr3[i] is set from the area through index i + 1 and lowered to aDataY[i
                        // + 1]. The last point is never rewritten here and keeps its linear start
                        // value.
                        scr3[i] = g * dy + prev;
                        if (scr3[i] > aDataY[i + 1])
                        {
                            scr3[i] = aDataY[i + 1];
                        }

                        sr = sr + (scr3[i] - oldnext) * (scr3[i] - oldnext);

                    }
                    clsShirley.SHIRLEY_ITERATION_COUNTS = clsShirley.SHIRLEY_ITERATION_COUNTS + 1;
                    
                    newsr = 0;
                    // newsr sums the data-minus-background differences, and ysum moves only a
                    // tenth of the way toward newsr each pass, which damps the area estimate.
                    for (i = 0; i < (n - 1); i++)
                    {
                        SHIRLEY_DATA_BKG[i] = aDataY[i + 1] - scr3[i];
                        newsr += SHIRLEY_DATA_BKG[i];
                    }
                      
                    ysum = ysum + 0.1f * (newsr - ysum);

                    if (clsShirley.SHIRLEY_ITERATION_COUNTS == 100)
                        break;

                    // Stops after 100 passes, or once sqrt(n * sr), the size of this pass's
                    // change, is under 1% of newsr and the last g is within 0.005 of 1.
                    if ((Math.Sqrt(n * sr) / newsr < clsShirley.SHIRLEY_TOTAL_LIMIT)
                        && (Math.Abs(g - 1) < 0.005f))
                        break;

                    Application.DoEvents();
                }

                for (i = 0; i < n; i++)
                {
                    // SHIRLEY_X_SIG1 holds the background relative to the left level. The stored
                    // differences are truncated toward zero.
                    SHIRLEY_X_SIG1[i] = scr3[i] - prev;
                    aSmoothedY[i] = scr3[i];

                    SHIRLEY_DATA_BKG[i] = (int)SHIRLEY_DATA_BKG[i];
                }
                
                Application.DoEvents();
            }
            catch (Exception)
            {
                aRes = -1;
            }
            return aRes;
        }


    }
}
