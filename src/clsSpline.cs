/*
 * Evaluates a natural cubic spline through the data at each requested x. SPLINE_Smoothing resizes
 * aSmoothedY to aSplineCnt and fills it point by point. Y_SPLINE copies the data into static
 * 1-based arrays, solves for the second derivatives yt with both ends held at zero, finds the
 * interval holding the query x and evaluates the cubic there. The whole table is rebuilt on every
 * call, and the search expects data x values in rising order.
 */
using System;
using System.Windows.Forms;

namespace GaussianFWHMFit
{
    public static class clsSpline
    {
        public static int SPLINE_HOKAN_POINTS = 100;
        public static double[] SPLINE_HOKAN_X = null;

        static double[] xin = null;
        static double[] yin = null;
        static double[] u = null;
        static double[] yt = null;

        /***********************************************
       * Spline interpolation
       *
       * Return value
       *      INTEGER 0 正常
       *              -9999 INSIGHT互換対応外
       ***********************************************/
        public static int SPLINE_Smoothing(double[] aDataX, double[] aDataY, int aDataCnt, double[] aSmoothedX, ref double[] aSmoothedY, int aSplineCnt, string aParams)
        {
            int aRes = 0;

            if (aParams.Trim() != "SPLINE_INSIHGT-INC")
            {
                return -9999;
            }

            Array.Resize<double>(ref aSmoothedY, aSplineCnt);
            Array.Clear(aSmoothedY, 0, aSmoothedY.Length);

            for (int i = 0; i < aSplineCnt; i++)
            {
                aSmoothedY[i] = Y_SPLINE(aDataX, aDataY, aDataCnt, aSmoothedX[i]);
            }


            return aRes;
        }

        private static double Y_SPLINE(double[] aDataX, double[] aDataY, int aDataCnt, double aHX)
        {
            Array.Resize<double>(ref xin, aDataCnt + 1);
            Array.Resize<double>(ref yin, aDataCnt + 1);
            Array.Clear(xin, 0, xin.Length);
            Array.Clear(yin, 0, yin.Length);
            for (int i = 1; i <= aDataCnt;  i++)
            {
                xin[i] = aDataX[i-1];
                yin[i] = aDataY[i-1];
            }

            int n = 0;
            int i2 = 0;
            double f = 0;
            double e = 0;
            double d = 0;
            double b2 = 0;

            Array.Resize<double>(ref u, aDataCnt + 1);
            Array.Resize<double>(ref yt, aDataCnt + 1);
            Array.Clear(u, 0, u.Length);
            Array.Clear(yt, 0, yt.Length);
            n = aDataCnt;   
            yt[1] = 0;
            u[1] = 0;

            // Forward sweep of the tridiagonal system. d is the relative position of point i
            // within its neighbour span, yt temporarily holds elimination factors, and u holds the
            // scaled second differences of the slope.
            for (int i = 2; i <= n - 1; i++)
            {
                d = (xin[i] - xin[i - 1]) / (xin[i + 1] - xin[i - 1]);
                f = d * yt[i - 1] + 2.00;
                yt[i] = (d - 1) / f;
                u[i] = (yin[i + 1] - yin[i]) / (xin[i+1] - xin[i]) - (yin[i] - yin[i - 1]) / (xin[i] - xin[i - 1]);
                u[i] = (6 * u[i] / (xin[i + 1] - xin[i - 1]) - d * u[i - 1]) / f;
            }
            e = 0;
            b2 = 0;
            // With e and b2 both zero this gives yt[n] = 0, the natural end condition. The back
            // substitution then turns yt into second derivatives.
            yt[n] = (b2 - e * u[n-1])/(e*yt[n-1]+1);
            for (int i = n - 1; i >= 1; i--)
            {
                yt[i] = yt[i] * yt[i + 1] + u[i];
            }

            /* 区間探索 */
            int k = 0;
            int j = 0;
            double h1 = 0;
            double b = 0;
            double a = 0;
            k = 1;
            j = n;

            // With k starting at 1, each pass tests xin[j - 1] and steps j down while it lies
            // above aHX; the first point at or below aHX becomes k and ends the loop. Example: n =
            // 10 with aHX between xin[6] and xin[7] leaves k = 6, j = 7. A query outside the data
            // uses the end interval.
            while (true)
            {
                i2 = j - k;
                if (xin[i2] > aHX)
                {
                    j = i2;
                }
                else
                {
                    k = i2;
                }
                i2 = j - k;
                if (i2 <= 1)
                    break;

                Application.DoEvents();
            }
            h1 = xin[j] - xin[k];
            a = (xin[j] - aHX) / h1;
            b = (aHX - xin[k]) / h1;
            double c = 0;
            // Spline value: linear weights a and b plus a curvature correction from the second
            // derivatives yt at both ends of the interval.
            c = a * yin[k] + b * yin[j] + ((a * a * a - a) * yt[k] + (b * b * b - b) * yt[j]) * (h1 * h1) / 6.00000;
            return c;
        }
    }
}
