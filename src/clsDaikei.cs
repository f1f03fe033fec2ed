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
                // Step size is x1 - x0, taken from the first two x values only.
                double dbl_r_intvl = aXp[1] - aXp[0];
                double dblAREA = 0;
                for (int i = 0; i < aCount; i++)
                {
                    dblAREA += aYp[i];
                }
                // Equal-step trapezoid sum: the y total less half of the two end values, times
                // the step, returned as an absolute value. Exceptions give 0.
                dblSum = Math.Abs((dblAREA - (aYp[0] + aYp[aCount - 1]) / 2.00) * dbl_r_intvl);

            }
            catch (Exception)
            {
            }

            return dblSum;
        }
    }
}
