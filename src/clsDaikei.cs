using System;

namespace GaussianFWHMFit
{
    /// <summary>
    /// Trapezoid-style area helper.
    /// </summary>
    public static class clsDaikei
    {
        public static double DAIKEI(double[] aXp, double[] aYp, int aCount)
        {
            double dblSum = 0;

            try
            {
                // Step size is (x0 - x1)/aCount, taken from the first two x values only.
                double dbl_r_intvl = (aXp[0] - aXp[1]) / aCount;
                double dblAREA = 0;
                for (int i = 0; i < aCount; i++)
                {
                    dblAREA += aYp[i];
                }
                // Equal-step trapezoid sum: the y total plus an end adjustment times the step,
                // returned as an absolute value. Exceptions give 0.
                dblSum = Math.Abs((aYp[1] + aYp[0]) / 2.00 + dblAREA) * dbl_r_intvl;

            }
            catch (Exception ex)
            {
                string M1 = ex.Message;
            }

            return dblSum;
        }
    }
}
