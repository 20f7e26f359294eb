/*
 * Groups intensities, time stamps, DispMoments and DispOrder into one object whose properties stay
 * settable after construction.
 */
namespace Sellezo.PyroSmart.PlugIns
{
    public class PlugInData
    {
        /// <summary>
        /// Private, so only code inside this class can create an instance; the arrays are stored as
        /// references, so later changes by the caller show through.
        /// </summary>
        private PlugInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder)
        {
            this.Intensities = intensities;
            this.TimeStamps = timeStamps;
            this.DispMoments = dispMoments;
            this.DispOrder = dispOrder;
        }

        public double[] Intensities { get; set; }
        public int[] TimeStamps { get; set; }
        public int[] DispMoments { get; set; }
        public string DispOrder { get; set; }
    }
}
