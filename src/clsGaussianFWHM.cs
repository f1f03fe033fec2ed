/*
 * Fits a Gaussian on a constant background, y = a1 exp(-((x - a2) / a3)^2 / 2) + a4, to the data
 * by damped least squares, then samples the fitted curve. GaussianFWHM makes starting values from
 * the peak height, its position, the span above half height and a background level. It then calls
 * curfit up to twenty times, copying the trial parameters b back into a and cutting the damping
 * flamda tenfold between calls. curfit builds the gradient beta and curvature alpha from analytic
 * derivatives, inverts the damped, scaled curvature with matinv, and raises flamda until
 * chi-square no longer grows. The work arrays are static fields shared by these methods, and the
 * loops call Application.DoEvents so the window keeps handling messages.
 */
using System;
using System.Windows.Forms;

namespace GaussianFWHMFit
{
    public static class clsGaussianFWHM
    {
        /// <summary>
        /// Results of the last fit, zeroed at the start of every GaussianFWHM call: amplitude,
        /// centre, sigma and background, then the reported centre, FWHM, height and background.
        /// </summary>
        public static double GAUSSIAN_A1 = 0.0f;
        public static double GAUSSIAN_A2 = 0.0f;
        public static double GAUSSIAN_A3 = 0.0f;
        public static double GAUSSIAN_A4 = 0.0f;
        public static double GAUSSIAN_CENTER = 0.0f;
        public static double GAUSSIAN_FWHM = 0.0f;
        public static double GAUSSIAN_INT = 0.0f;
        public static double GAUSSIAN_BG = 0.0f;

        /// <summary>
        /// Shared curfit storage, indexed from 1: alpha is the curvature matrix, beta the gradient,
        /// deriv the four partial derivatives, dary the scaled matrix inverted in place, and ik and
        /// jk the pivot rows and columns of matinv.
        /// </summary>
        public static double[,] alpha = new double[5 + 1, 5 + 1];
        public static double[] beta = new double[5 + 1];
        public static double[] deriv = new double[5];
        public static double xi = 0;
        public static double z = 0;
        public static double z2 = 0;
        public static double chisq1 = 0;
        public static double[,] dary = new double[5 + 1, 5 + 1];
        /// <summary>
        /// wgt is reallocated to n + 1 entries for each fit. nfree, the degrees of freedom, is set
        /// only when curfit runs with nit &lt;= 1.
        /// </summary>
        public static double[] wgt = new double[1];
        public static int nfree = 0;
        public static int[] ik = new int[5 + 1];
        public static int[] jk = new int[5 + 1];

        public static int GaussianFWHM(double[] aX, double[] aY, int tdn, ref double[] fx, ref double[] fy, ref int ftdn, 
                                            ref double[] frang, ref double[] fparm, int flg, string aParams)
        {
            int result = 0;

            GAUSSIAN_A1 = 0.0f;
            GAUSSIAN_A2 = 0.0f;
            GAUSSIAN_A3 = 0.0f;
            GAUSSIAN_A4 = 0.0f;
            GAUSSIAN_CENTER = 0.0f;
            GAUSSIAN_FWHM = 0.0f;
            GAUSSIAN_INT = 0.0f;
            GAUSSIAN_BG = 0.0f;

            // Returns -9999 unless the trimmed aParams equals the expected tag; the result fields
            // have already been zeroed by then.
            if (aParams.Trim() != "GaussianFWHM_INSIHGT-INC") return -9999;

            double[]  x     = new double[tdn + 1];
            double[]  yfit  = new double[tdn + 1];
            double[] a = new double[6];
            double[] b = new double[6];
            double[] dela = new double[6];
            double[] siga = new double[6];

            double flamda;
            double chisqr;
            int nterms;
            int nit;
            int i, j;
            int im;
            int n;
            int ierr = 0;
            int ip;
            double zmax;
            double ymin;
            double xi0, xi1;
            int ie;
            int iz;
            int ls;
            int iLow, iHigh, iLowHalf, iHighHalf;
            int iter;
            double pitch;

            double[] xbuf = new double[tdn + 1];
            double[] ybuf = new double[tdn + 1];

            nit = 1;
            im = 1;
            iter = 0;
            n = tdn;
            // Data move into 1-based buffers, so aX[0] lands in xbuf[1] and index 0 is unused
            // throughout the fit.
            for (i = n; i >= 1; i--)
            {
                xbuf[i] = aX[i - 1];
                ybuf[i] = aY[i - 1];
            }

            ip = 1;
            /*** find yrange of points ***************************/
            ymin = ybuf[ip];
            zmax = ybuf[ip];
            // ymin and zmax become the lowest and highest y. ip marks the first point holding the
            // maximum, since only a strictly larger value moves it.
            for (i = 1; i <= n; i++)
            {
                if (ymin > ybuf[i]) ymin = ybuf[i];
                if (zmax < ybuf[i])
                {
                    zmax = ybuf[i];
                    ip = i;
                }
            }
            /***  average of the end points yend  ***************/
            double sum = 0;
            double yend;
            double factor;

            // im is always 1 here, so yend is always ymin; the end-point averaging branches are
            // not reached.
            if (n <= 10 || im == 1)
            {
                yend = ymin;
            }
            else if (n <= 20)
            {
                for (ie = 1; ie <= 2; ie++) sum = sum + ybuf[ie];
                for (iz = n; iz > n - 2; iz--) sum = sum + ybuf[iz];
                yend = sum * 0.25;
            }
            else if (n <= 30)
            {
                for (ie = 1; ie <= 4; ie++) sum = sum + ybuf[ie];
                for (iz = n; iz > n - 4; iz--) sum = sum + ybuf[iz];
                yend = sum * 0.125;
            }
            else
            {
                ls = n / 5;
                for (ie = 1; ie <= ls; ie++) sum = sum + ybuf[ie];
                for (iz = n; iz > n - ls; iz--) sum = sum + ybuf[iz];
                yend = sum / (ls * 2);
            }

            // The half level is half of zmax itself, not measured from the background. yend is
            // truncated toward zero before use.
            factor = 0.500;
            double halfw = zmax * factor;
            yend = (int)yend;

            // Starting height and centre. The background is yend when flg is 2; otherwise it is
            // taken from fparm[3] on input.
            a[1] = zmax;
            a[2] = xbuf[ip];

            if (flg == 2)
            {
                a[4] = yend;
            }
            else
            {
                a[4] = fparm[3];
            }

            /**  find data within half max  ***/
            iLow = ip;
            iHigh = ip;
            iLowHalf = ip;
            iHighHalf = ip;
            // iLow and iHigh end at the outermost points above yend on each side of the peak, and
            // iLowHalf and iHighHalf at the outermost points within those bounds above halfw.
            // Example: y = 1, 3, 8, 10, 7, 2 at x = 0..5 gives yend 1, halfw 5, bounds 2 and 6 and
            // half points 3 and 5, so a[3] = 4 - 2 = 2.
            for (i = ip; i >= 1; i--)
            {
                if (ybuf[i] > yend)
                {
                    iLow = i;
                    iLowHalf = i;
                }
            }
            for (i = ip; i <= n; i++)
            {
                if (ybuf[i] > yend)
                {
                    iHigh = i;
                    iHighHalf = i;
                }
            }
            for (i = ip; i >= iLow; i--)
            {
                if (halfw < ybuf[i]) iLowHalf = i;
            }
            for (i = ip; i <= iHigh; i++)
            {
                if (halfw < ybuf[i]) iHighHalf = i;
            }

            xi0 = xbuf[iLowHalf];
            xi1 = xbuf[iHighHalf];
            // Only the maximum above half of zmax: the half points lie out to its neighbours.
            if (iLowHalf == iHighHalf)
            {
                xi0 = xbuf[Math.Max(iLowHalf - 1, 1)];
                xi1 = xbuf[Math.Min(iHighHalf + 1, n)];
            }
            a[3] = Math.Abs(xi1 - xi0);

            // Four parameters, unit weights (im = 1) and a starting damping of 0.001. wgt is sized
            // here because curfit indexes it 1..n.
            nterms = 4;
            flamda = 0.001f;
            chisqr = 0.0f;
            wgt = new double[n + 1];
            int ip_count = 20;

            // The first call runs with nit = 1, so curfit sets up weights, nfree and the initial
            // fit. A negative curfit code is returned at once. Between calls b becomes the new a
            // and flamda drops tenfold, so later steps move closer to an undamped step.
            while (true)
            {
                ierr = curfit(ref xbuf, ref ybuf, ref x, n, nterms, im, ref a, ref b, ref dela, ref siga, ref flamda, ref yfit, ref chisqr, nit);
                if (ierr < 0)
                {
                    for (i = 1; i <= n; i++)
                    {
                        xbuf[i - 1] = xbuf[i];
                        ybuf[i - 1] = ybuf[i];
                    }
                    return ierr;
                }
                iter++;
                if (iter >= ip_count) break;
                for (j = 1; j <= 5; j++) a[j] = b[j];
                flamda = flamda / 10.00;
                nit = nit + 1;
                Application.DoEvents();
            }

            // Samples ftdn points evenly from the first to the last data x; x from 0 to 5 with
            // ftdn = 11 gives a pitch of 0.5. fx and fy need at least ftdn entries.
            pitch = (xbuf[n] - xbuf[1]) / (ftdn - 1);

            fx[0] = xbuf[1];
            fy[0] = fnct(fx[0], a[1], a[2], a[3], a[4], ref ierr);

            for (i = 0; i < ftdn; i++)
            {
                fx[i] = xbuf[1] + pitch * i;
                fy[i] = fnct(fx[i], a[1], a[2], a[3], a[4], ref ierr);
                // frang (min x, max x, min y, max y) is only widened, never reset, so the caller's
                // starting values count.
                if (fx[i] < frang[0]) frang[0] = fx[i];
                if (fx[i] > frang[1]) frang[1] = fx[i];
                if (fy[i] < frang[2]) frang[2] = fy[i];
                if (fy[i] > frang[3]) frang[3] = fy[i];
            }

            GAUSSIAN_A1 = a[1];
            GAUSSIAN_A2 = a[2];
            GAUSSIAN_A3 = a[3];
            GAUSSIAN_A4 = a[4];

            fparm[0] = a[2];
            // FWHM is sigma times 2 sqrt(2 ln 2), about 2.35482, so a[3] = 2 gives 4.70964.
            fparm[1] = a[3] * 2.354820f;
            fparm[2] = a[1];
            fparm[3] = a[4];
            GAUSSIAN_CENTER = fparm[0];
            GAUSSIAN_FWHM = fparm[1];
            GAUSSIAN_INT = fparm[2];
            GAUSSIAN_BG = fparm[3];

            for (i = 1; i <= n; i++)
            {
                xbuf[i - 1] = xbuf[i];
                ybuf[i - 1] = ybuf[i];
            }

            return result;
        }

        /// <summary>
        /// One damped least-squares step. It returns 0 with the trial parameters in b, the step in
        /// dela, error estimates in siga and reduced chi-square in chisqr. Negative codes mean: -1
        /// or -2 a zero width a[3], -3 or -4 a zero alpha diagonal, -5 an error from matinv, -6 a
        /// zero trial width b[3]. When nfree &lt;= 0 it returns 0 at once, leaving b as it was.
        /// </summary>
        private static int curfit(ref double[] x, ref double[] y, ref double[] sigy, int tdn, int nterms, int im, ref double[] a, ref double[] b, ref double[] dela, ref double[] siga,
                                    ref double flamda, ref double[] yfit, ref double chisqr, int nit)
        {
            int i, j, k;
            int ierr = 0;
            double det = 0;

            if (nit <= 1)
            {
                nfree = tdn - nterms;
                if (nfree <= 0)
                {
                    chisqr = 0;
                    return 0;
                }
                for (k = 1; k <= tdn; k++)
                {
                    // Weights: im 1 gives 1, im 2 gives 1 / |y| (or 1 where y is 0), and im 3
                    // gives 1 / sigy^2.
                    switch (im)
                    {
                        case 1:
                            wgt[k] = 1;
                            break;
                        case 2:
                            if (y[k] == 0)
                                wgt[k] = 1;
                            else if (y[k] < 0)
                                wgt[k] = -1 / y[k];
                            else
                                wgt[k] = 1 / y[k];
                            break;
                        case 3:
                            wgt[k] = 1.0 / Math.Pow(sigy[k], 2.0);
                            break;
                    }
                    Application.DoEvents();
                }
            }

            for (j = 1; j <= nterms; j++)
            {
                beta[j] = 0;
                for (i = 1; i <= j; i++) alpha[j, i] = 0;
            }

            for (k = 1; k <= tdn; k++)
            {
                // yfit is recomputed only on the first call. On later calls it still holds the
                // curve of the previous accepted b, which the caller has copied into a.
                if (nit <= 1) yfit[k] = fnct(x[k], a[1], a[2], a[3], a[4], ref ierr);
                if (ierr < 0) return -1;
                if (a[3] == 0) return -2;
                xi = x[k];
                z = (xi - a[2]) / a[3];
                z2 = Math.Pow(z, 2.0);
                // Partial derivatives of the model for a1, a2, a3 and a4. Beyond |z| of about 7
                // (z^2 >= 50) the exponential is taken as zero. deriv[3] equals deriv[2] * z
                // because d/da3 is a1 e z^2 / a3.
                if (z2 >= 50.0)
                {
                    deriv[1] = 0.0;
                    deriv[2] = 0.0;
                    deriv[3] = 0.0;
                }
                else
                {
                    deriv[1] = (float)Math.Exp(-z2 / 2);
                    deriv[2] = a[1] * deriv[1] * z / a[3];
                    deriv[3] = deriv[2] * z;
                }
                deriv[4] = 1.0;
                for (j = 1; j <= nterms; j++)
                {
                    beta[j] = beta[j] + wgt[k] * (y[k] - yfit[k]) * deriv[j];
                    for (i = 1; i <= j; i++) alpha[j, i] = alpha[j, i] + wgt[k] * deriv[j] * deriv[i];
                    Application.DoEvents();
                }
            }
            // Only the lower triangle was summed; this mirrors it so alpha is symmetric.
            for (j = 1; j <= nterms; j++)
            {
                for (i = 1; i <= j; i++) alpha[i, j] = alpha[j, i];
            }

            // Reference chi-square: carried over from the previous call, or computed from the
            // initial fit on the first call.
            if (nit > 1)
            {
                chisq1 = chisqr;
            }
            else
            {
                chisq1 = fchisq(ref y, ref sigy, tdn, nfree, im, ref yfit, ref wgt);
            }

            while (true)
            {
                // Damped form: alpha is scaled to a unit diagonal, then the diagonal is set to 1 +
                // flamda. A larger flamda gives a shorter step, closer to the gradient direction.
                for (j = 1; j <= nterms; j++)
                {
                    for (i = 1; i <= nterms; i++)
                    {
                        if (alpha[j, j] == 0) return -3;
                        if (alpha[i, i] == 0) return -4;
                        dary[j, i] = alpha[j, i] / Math.Sqrt(alpha[j, j] * alpha[i, i]);
                    }
                    dary[j, j] = 1.0 + flamda;
                    Application.DoEvents();
                }
                ierr = matinv(ref dary, nterms, ref det);
                if (ierr < 0) return -5;
                for (j = 1; j <= nterms; j++)
                {
                    b[j] = a[j];
                    for (i = 1; i <= nterms; i++)
                    {
                        // Undoes the scaling: b = a plus the sum of beta times the inverse, with
                        // each term divided by sqrt(alpha_jj alpha_ii).
                        b[j] = b[j] + beta[i] * dary[j, i] / Math.Sqrt(alpha[j, j] * alpha[i, i]);
                    }
                }
                for (k = 1; k <= tdn; k++)
                {
                    yfit[k] = fnct(x[k], b[1], b[2], b[3], b[4], ref ierr);
                    if (ierr < 0) return -6;
                }
                chisqr = fchisq(ref y, ref sigy, tdn, nfree, im, ref yfit, ref wgt);
                // The step is accepted when chi-square did not rise. Otherwise the damping grows
                // tenfold and the step is retried from the same a.
                if (chisq1 >= chisqr) break;
                flamda = flamda * 10.0;
                Application.DoEvents();
            }

            for (j = 1; j <= nterms; j++)
            {
                dela[j] = b[j] - a[j];
                // siga is the square root of the damped inverse's diagonal divided by alpha_jj, so
                // it includes the last flamda.
                siga[j] = Math.Sqrt(dary[j, j] / alpha[j, j]);
            }
            return 0;
        }

        /// <summary>
        /// Inverts dary in place, 1-based over nterms rows, by Gauss-Jordan elimination with full
        /// pivoting; det becomes the product of the pivots. If every remaining entry is zero, it
        /// sets det to 0 and returns early with dary only partly reduced.
        /// </summary>
        private static int matinv(ref double[,] dary, int nterms, ref double det)
        {
            int i, j, k, l;
            double biga;
            int n;
            double save;

            n = nterms;
            det = 1;
            for (k = 1; k <= n; k++)
            {
                biga = 0.00000;
                while (true)
                {
                    Application.DoEvents();
                    // Picks the largest-magnitude entry of the lower-right block starting at row
                    // and column k. Because the test uses <=, a later equal entry wins.
                    for (j = k; j <= n; j++)
                    {
                        for (i = k; i <= n; i++)
                        {
                            if (Math.Abs(biga) <= Math.Abs(dary[j, i]))
                            {
                                biga = dary[j, i];
                                ik[k] = j;
                                jk[k] = i;
                            }
                        }
                    }
                    Application.DoEvents();
                    if (biga == 0.00000)
                    {
                        det = 0.00000;
                        return 0;
                    }
                    j = ik[k];
                    if (j < k) continue;
                    // Row and column swaps bring the pivot to (k, k). One side of each swap is
                    // negated, so the product of pivots keeps the determinant's sign.
                    if (j > k)
                    {
                        for (i = 1; i <= n; i++)
                        {
                            save = dary[k, i];
                            dary[k, i] = dary[j, i];
                            dary[j, i] = -save;
                        }
                    }
                    i = jk[k];
                    if (i < k) continue;
                    if (i > k)
                    {
                        for (j = 1; j <= n; j++)
                        {
                            save = dary[j, k];
                            dary[j, k] = dary[j, i];
                            dary[j, i] = -save;
                        }
                    }
                    break;
                }

                // Elimination around pivot biga: column k is scaled by -1/biga, the other entries
                // are updated, row k is scaled by 1/biga, and the pivot is replaced by its
                // reciprocal.
                for (i = 1; i <= n; i++)
                {
                    if (i != k) dary[i, k] = -dary[i, k] / biga;
                }
                for (i = 1; i <= n; i++)
                {
                    for (j = 1; j <= n; j++)
                    {
                        if (i == k) continue;
                        if (j == k) continue;
                        dary[i, j] = dary[i, j] + dary[i, k] * dary[k, j];
                    }
                }
                Application.DoEvents();
                for (j = 1; j <= n; j++)
                {
                    if (j != k) dary[k, j] = dary[k, j] / biga;
                }
                dary[k, k] = 1.00000 / biga;
                det = det * biga;
                Application.DoEvents();
            }
            /**********
            *                     INTERCHANGE COLUMNS                          *
            ***********/
            for (l = 1; l <= n; l++)
            {
                // Undoes the interchanges in reverse order, swapping columns for recorded rows and
                // rows for recorded columns, which yields the inverse of the original matrix.
                k = n - l + 1;
                j = ik[k];
                if (j > k)
                {
                    for (i = 1; i <= n; i++)
                    {
                        save = dary[i, k];
                        dary[i, k] = -dary[i, j];
                        dary[i, j] = save;
                    }
                }
                i = jk[k];
                if (i > k)
                {
                    for (j = 1; j <= n; j++)
                    {
                        save = dary[k, j];
                        dary[k, j] = -dary[i, j];
                        dary[i, j] = save;
                    }
                }
                Application.DoEvents();
            }
            return 0;
        }

        /// <summary>
        /// Reduced chi-square: the weighted sum of squared residuals over points 1..n, divided by
        /// nfree. Example: residuals 1, -1 and 2 with unit weights and nfree 2 give 6 / 2 = 3.
        /// </summary>
        private static double fchisq(ref double[] y, ref double[] sigy, int n, int nfree, int im, ref double[] yfit, ref double[] wgt)
        {
            int i;
            double erre;
            double w;
            double table;
            erre = 0;
            if (nfree <= 0)
            {
                table = 0;
            }
            else
            {
                for (i = 1; i <= n; i++)
                {
                    w = wgt[i];
                    erre += w * Math.Pow((y[i] - yfit[i]), 2.0);
                }
            }
            table = erre / nfree;
            Application.DoEvents();
            return table;
        }

        /// <summary>
        /// Model value a1 exp(-z^2 / 2) + a4 with z = (xx - a2) / a3. A zero a3 sets ierr to -1 and
        /// returns 0; other calls leave ierr unchanged. Example: xx = a2 + a3 gives a1 * 0.6065 +
        /// a4.
        /// </summary>
        private static double fnct(double xx, double a1, double a2, double a3, double a4, ref int ierr)
        {
            double a = 0;
            double z;
            double z2, z22;
            double siguru;

            if (a3 == 0)
            {
                ierr = -1;
                return 0;
            }
            z = (xx - a2) / a3;
            z2 = Math.Pow(z, 2.0);
            z22 = -z2 / 2.000;

            siguru = Math.Exp(z22);

            a = a1 * siguru + a4;
            Application.DoEvents();

            return a;

        }

        /// <summary>
        /// Same curve as fnct, with the background supplied as aBase and no zero-width check.
        /// </summary>
        public static double FUNC_GAUSS(double xx, double a1, double a2, double a3, double a4, double aBase)
        {
            double a = 0;
            double z;
            double z2;
            double z22;
            double siguru;

            z = (xx - a2) / a3;
            z2 = Math.Pow(z, 2.0);
            z22 = -z2 / 2.00;
            siguru = (Math.Exp(z22));
            a = a1 * siguru + aBase;

            return a;
        }

    }
}
