/*
 * Holds one well's analysis setup values as a plain mutable object that can be passed wherever any
 * of the three implemented setup-parameter interfaces is expected. Every property reads or writes
 * its own private field directly, with no validation, copying or change notification, so readers
 * see whatever was last assigned. The three Get methods return the same values as the S2A,
 * AnalyzePolymorphism and DispensationOrder properties. No call order is required: a property read
 * before it is set yields its default.
 */
namespace PririRa.Gui.Meth
{
    using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
    using PririRa.Interfaces;
    using PririRa.Utils;

    public class MethylationAssaySetupValues : IMethylationWellAnalysisSetupParameters, IPolymorphismWellAnalysisSetupParameters, IWellAnalysisSetupParameters
    {
        /// <summary>
        /// Until assigned, the decimal fields read 0, the string and array fields null, and the
        /// enum fields their zero value, so code reading a partly filled object must allow for
        /// these defaults.
        /// </summary>
        private decimal aPeakReductionFactor;
        private decimal rluCutOffCheckValue;
        private decimal rluCutOffFailedValue;
        private decimal[] nonSpecificSignalSubtraction;
        private bool[] referencePeaks;
        private StringencyValue siteSumDistanceStringencyValue;
        private string bisulfiteTreatmentControl;
        private StringencyValue sitePatternDistanceStringencyValue;
        private decimal bisulfiteTreatmentControlCheckLevel;
        private decimal bisulfiteTreatmentControlFailedLevel;
        private string sequenceBeforeBisulfiteTreatment;
        private SequenceDirection sbbtDirection;
        private string s2A;
        private string dispensationOrder;
        private int[] analyzePolymorphism;
        private WellAnalysisSetupType setupType;

        public decimal APeakReductionFactor
        {
            get
            {
                return this.aPeakReductionFactor;
            }
            set
            {
                this.aPeakReductionFactor = value;
            }
        }

        public decimal RLUCutOffCheckValue
        {
            get
            {
                return this.rluCutOffCheckValue;
            }
            set
            {
                this.rluCutOffCheckValue = value;
            }
        }

        /// <summary>
        /// Stored independently of RLUCutOffCheckValue, so nothing here keeps the check and failed
        /// values in any order relative to each other.
        /// </summary>
        public decimal RLUCutOffFailedValue
        {
            get
            {
                return this.rluCutOffFailedValue;
            }
            set
            {
                this.rluCutOffFailedValue = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's array reference and the getter hands that same reference
        /// back, so element changes made through either are seen by every holder; no length is
        /// checked against ReferencePeaks or any other array.
        /// </summary>
        public decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                return this.nonSpecificSignalSubtraction;
            }
            set
            {
                this.nonSpecificSignalSubtraction = value;
            }
        }

        public bool[] ReferencePeaks
        {
            get
            {
                return this.referencePeaks;
            }
            set
            {
                this.referencePeaks = value;
            }
        }

        public StringencyValue SiteSumDistanceStringencyValue
        {
            get
            {
                return this.siteSumDistanceStringencyValue;
            }
            set
            {
                this.siteSumDistanceStringencyValue = value;
            }
        }

        public string BisulfiteTreatmentControl
        {
            get
            {
                return this.bisulfiteTreatmentControl;
            }
            set
            {
                this.bisulfiteTreatmentControl = value;
            }
        }

        public StringencyValue SitePatternDistanceStringencyValue
        {
            get
            {
                return this.sitePatternDistanceStringencyValue;
            }
            set
            {
                this.sitePatternDistanceStringencyValue = value;
            }
        }

        public decimal BisulfiteTreatmentControlCheckLevel
        {
            get
            {
                return this.bisulfiteTreatmentControlCheckLevel;
            }
            set
            {
                this.bisulfiteTreatmentControlCheckLevel = value;
            }
        }

        /// <summary>
        /// Like the RLU pair, this failed level and the check level above are separate fields with
        /// no rule tying one to the other.
        /// </summary>
        public decimal BisulfiteTreatmentControlFailedLevel
        {
            get
            {
                return this.bisulfiteTreatmentControlFailedLevel;
            }
            set
            {
                this.bisulfiteTreatmentControlFailedLevel = value;
            }
        }

        public string SequenceBeforeBisulfiteTreatment
        {
            get
            {
                return this.sequenceBeforeBisulfiteTreatment;
            }
            set
            {
                this.sequenceBeforeBisulfiteTreatment = value;
            }
        }

        public SequenceDirection SBBTDirection
        {
            get
            {
                return this.sbbtDirection;
            }
            set
            {
                this.sbbtDirection = value;
            }
        }

        public string S2A
        {
            get
            {
                return this.s2A;
            }
            set
            {
                this.s2A = value;
            }
        }

        public string DispensationOrder
        {
            get
            {
                return this.dispensationOrder;
            }
            set
            {
                this.dispensationOrder = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, as NonSpecificSignalSubtraction does;
        /// GetAnalyzePolymorphisms hands out the same reference.
        /// </summary>
        public int[] AnalyzePolymorphism
        {
            get
            {
                return this.analyzePolymorphism;
            }
            set
            {
                this.analyzePolymorphism = value;
            }
        }

        /// <summary>
        /// Reads through the property rather than the field, so it reports the same value as S2A at
        /// the moment of the call.
        /// </summary>
        public string GetS2A()
        {
            return this.S2A;
        }

        /// <summary>
        /// Same reference as the AnalyzePolymorphism getter, or null if the property was never set.
        /// </summary>
        public int[] GetAnalyzePolymorphisms()
        {
            return this.AnalyzePolymorphism;
        }

        /// <summary>
        /// Same string as DispensationOrder, or null if it was never set.
        /// </summary>
        public string GetDispOrder()
        {
            return this.DispensationOrder;
        }

        /// <summary>
        /// Holds the enum's zero value until assigned; nothing here derives it from the other
        /// properties, so the caller sets it separately.
        /// </summary>
        public WellAnalysisSetupType SetupType
        {
            get
            {
                return this.setupType;
            }
            set
            {
                this.setupType = value;
            }
        }
    }
}
