using System;

namespace PririRa.Utils
{
    /// <summary>
    /// Converts arrays between the numeric types of the setups (decimal), the analysis (double)
    /// and the plots (float).
    /// </summary>
    public static class ConvertArray
    {
        public static double[] ToDoubleArray(decimal[] values)
        {
            return values == null ? null : Array.ConvertAll(values, v => (double)v);
        }

        public static decimal[] ToDecimalArray(float[] values)
        {
            return values == null ? null : Array.ConvertAll(values, v => (decimal)v);
        }

        public static float[] ToFloatArray(decimal[] values)
        {
            return values == null ? null : Array.ConvertAll(values, v => (float)v);
        }
    }
}
