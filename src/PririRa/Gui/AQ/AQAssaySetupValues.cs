/*
 * Holds the setup values for an AQ well analysis and exposes them through the
 * IAQWellAnalysisSetupParameters interface. The constructor takes every value at once and stores
 * each one through its matching property, so a caller gets a fully populated object in one call.
 * The Get methods and the properties read the same storage, so a value set later through a
 * property is what the matching Get method then returns. No value is checked or copied, and arrays
 * are kept by reference, so later changes the caller makes to a passed array also show up here.
 */
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.Utils;

namespace PririRa.Gui.AQ
{
    public class AQAssaySetupValues : IAQWellAnalysisSetupParameters
    {
        private decimal mpeakReductionFactor;
        private decimal mrluCutOffCheckValue;
        private decimal mrluCutOffFailedValue;
        private decimal[] mnonSpecificSignalSubtraction;
        private bool[] mreferencePeaks;
        private StringencyValue mnpSumDistanceStringencyValue;
        private StringencyValue mnpSPatternDistanceStringencyValue;

        #region constructor

        /// <summary>
        /// Parameters map to properties in the order they are listed; sumStringencyLevel goes to
        /// SNPSumDistanceStringencyValue and patternStringencyLevel goes to
        /// SNPPatternDistanceStringencyValue, so swapping these two arguments would silently swap
        /// the two checks. Null arrays or strings are stored as they are.
        /// </summary>
        public AQAssaySetupValues(decimal aPeakReductionFactor, decimal rluCutOffCheckValue, decimal rluCutOffFailedValue, decimal[] nonSpecificSignalSubtraction, bool[] referencePeaks, StringencyValue sumStringencyLevel, StringencyValue patternStringencyLevel, int[] analyzePolymorphism, string s2a, string dispensationOrder)
        {
            APeakReductionFactor = aPeakReductionFactor;
            RLUCutOffCheckValue = rluCutOffCheckValue;
            RLUCutOffFailedValue = rluCutOffFailedValue;
            NonSpecificSignalSubtraction = nonSpecificSignalSubtraction;
            ReferencePeaks = referencePeaks;
            SNPSumDistanceStringencyValue = sumStringencyLevel;
            SNPPatternDistanceStringencyValue = patternStringencyLevel;
            AnalyzePolymorphism = analyzePolymorphism;
            S2A = s2a;
            DispensationOrder = dispensationOrder;
        }
        
        #endregion
        
        #region Methods

        /// <summary>
        /// Returns the S2A property itself; GetAnalyzePolymorphisms and GetDispOrder below follow
        /// the same pattern for their own properties.
        /// </summary>
        public string GetS2A()
        {
            return S2A;
        }

        public int[] GetAnalyzePolymorphisms()
        {
            return AnalyzePolymorphism;
        }

        public string GetDispOrder()
        {
            return DispensationOrder;
        }

        public decimal APeakReductionFactor
        {
            get
            {
                return mpeakReductionFactor;
            }
            set
            {
                mpeakReductionFactor = value;
            }
        }

        public decimal RLUCutOffCheckValue
        {
            get
            {
                return mrluCutOffCheckValue;
            }
            set
            {
                mrluCutOffCheckValue = value;
            }
        }

        public decimal RLUCutOffFailedValue
        {
            get
            {
                return mrluCutOffFailedValue;
            }
            set
            {
                mrluCutOffFailedValue = value;
            }
        }

        /// <summary>
        /// The getter hands out the stored array itself, so a caller who writes into it changes
        /// these setup values.
        /// </summary>
        public decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                return mnonSpecificSignalSubtraction;
            }
            set
            {
                mnonSpecificSignalSubtraction = value;
            }
        }

        public bool[] ReferencePeaks
        {
            get
            {
                return mreferencePeaks;
            }
            set
            {
                mreferencePeaks = value;
            }
        }

        public StringencyValue SNPSumDistanceStringencyValue
        {
            get
            {
                return mnpSumDistanceStringencyValue;
            }
            set
            {
                mnpSumDistanceStringencyValue = value;
            }
        }

        public StringencyValue SNPPatternDistanceStringencyValue
        {
            get
            {
                return mnpSPatternDistanceStringencyValue;
            }
            set
            {
                mnpSPatternDistanceStringencyValue = value;
            }
        }

        /// <summary>
        /// Unlike the properties above, these three have no named field behind them; the
        /// constructor sets them, and the Get methods read them.
        /// </summary>
        public string S2A
        {
            get;
            set;
        }

        public string DispensationOrder
        {
            get;
            set;
        }

        public int[] AnalyzePolymorphism
        {
            get;
            set;
        }
        #endregion
    }
}
