/*
 * Holds the inputs of one analysis run behind read-only properties for the interfaces it
 * implements: intensities, their timestamps, dispensation moments and two dispensation order
 * strings. It stores what the constructor receives and derives dispensation indices only when
 * asked.
 */
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Interfaces;

namespace PririRa.Analysis.AnalysisMethods {
    /// <summary>
    /// This class stores intensities, timestamps, dispensation moments and
    /// dispensation order for use in AnalysisDelegate.
    /// </summary>
    public class AnalysisInData : IAnalysisMethodInData, IRunDataProvider, IDispensationOrderProvider {
        /// <summary>
        /// Recomputed on every call from the stored moments and timestamps, so it follows any later
        /// change the owner makes to those arrays.
        /// </summary>
        public int[] GetDispIndexes() {
            return AnalysisUtils.GetDispIndices(dispMoments, timeStamps);
        }

        private string dispensationOrder;
        private string multiShotDispensationOrder;
        private int[] dispMoments;
        private double[] intensities;
        private int[] timeStamps;

        public double[] Intensities { get { return this.intensities; } }
        public int[] TimeStamps { get { return this.timeStamps; } }
        public int[] DispMoments { get { return this.dispMoments; } }
        public string DispensationOrder { get { return this.dispensationOrder; } }
        public string MultiShotDispensationOrder { get { return this.multiShotDispensationOrder; } }
        /// <summary>
        /// Returns a new empty array on each call; this object never carries drop sensor data.
        /// </summary>
        public IDropSensorData[] DropSensorData { get { return new IDropSensorData[0]; } }

        /// <summary>
        /// Uses the single order for both the normal and the multi-shot dispensation order.
        /// </summary>
        public AnalysisInData(double[] intensities,
           int[] timeStamps, int[] dispMoments, string dispOrder) 
           : this(intensities, timeStamps, dispMoments, dispOrder, dispOrder){
        }

        public AnalysisInData(double[] intensities, int[] timeStamps, 
            int[] dispMoments, string dispOrder, string multiShotDispensationOrder) {
            // The array references are kept as given, not copied, so the caller and this object
            // share them.
            this.intensities = intensities;
            this.timeStamps = timeStamps;
            this.dispMoments = dispMoments;
            this.dispensationOrder = dispOrder;
            this.multiShotDispensationOrder = multiShotDispensationOrder;
        }
    }
}
