/*
 * Holds the settings for analysing one well in AQ format 1.0. Every value lives inside an
 * AQ_1_0_Wrapper, and the properties and methods here mostly pass straight through to it. Static
 * helpers on Analysis receive this object to fill in defaults, start values and remapped values,
 * so they read and write its state through its own properties. Per-dispensation arrays
 * (normalization, quality, blank and non-specific signal settings) are tied to the dispensation
 * order's length, and their getters replace a stored array whose length no longer matches.
 * Changing the order through SetDispOrder carries existing per-dispensation choices across, and
 * ToDefault rebuilds the wrapper while keeping the sequence, the order and the polymorphism names.
 */
using System;
using PririRa.DataLayer.Analysis.AQ_1_0;
using PririRa.Utils;
using System.Xml;
using PririRa.Analysis.Structures;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0
{
    class AQWellAnalysisSetup : IAQWellAnalysisSetup
    {
        /// <summary>
        /// Set to the construction time in every constructor, including the ones loading from XML
        /// or an AQAnalysis, so it never carries a date from the loaded data.
        /// </summary>
        private readonly DateTime createdDate;
        /// <summary>
        /// ToDefault swaps in a new instance, so a wrapper reference taken earlier stops tracking
        /// this object's settings.
        /// </summary>
        private AQ_1_0_Wrapper wrapper;

        public AQWellAnalysisSetup(String sequence)
        {
            this.createdDate = DateTime.Now;
            wrapper = new AQ_1_0_Wrapper(sequence);
            // Only a setup built from a sequence gets analysis and polymorphism defaults here; the
            // AQAnalysis and XML constructors keep whatever values their source carries.
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
        }

        private AQWellAnalysisSetup()
        {
            this.createdDate = DateTime.Now;
        }

        public AQWellAnalysisSetup(AQAnalysis setup)
        {
            this.createdDate = DateTime.Now;
            wrapper = new AQ_1_0_Wrapper(setup);
        }

        public AQWellAnalysisSetup(XmlElement xmlElement)
        {
            this.createdDate = DateTime.Now;
            wrapper = new AQ_1_0_Wrapper(xmlElement);
        }

        /// <summary>
        /// Compares analysis thresholds, sequence, polymorphism flags and per-dispensation
        /// settings, but not the note, the boolean flags, the signal-to-noise limits, the
        /// stringency level or the created date.
        /// </summary>
        public Boolean Equal(IWellAnalysisSetup wellSetup, bool IncludeDispOrder)
        {
            bool isIdentical = true;
            IAQWellAnalysisSetup AQSetup = wellSetup as IAQWellAnalysisSetup;
            if (AQSetup == null)
                return isIdentical;

            //Compare analysis settings
            if (APeakReductionFactor != AQSetup.APeakReductionFactor)
                return false;
            if (RLUCutOffCheckValue != AQSetup.RLUCutOffCheckValue)
                return false;
            if (RLUCutOffFailedValue != AQSetup.RLUCutOffFailedValue)
                return false;
            if (SNPSumDistanceStringencyValue != AQSetup.SNPSumDistanceStringencyValue)
                return false;
            if (SNPPatternDistanceStringencyValue != AQSetup.SNPPatternDistanceStringencyValue)
                return false;

            //Compare polymorphism settings
            if (GetS2A() != AQSetup.GetS2A())
                return false;
            // The dispensation order is compared only when IncludeDispOrder is true; the
            // per-dispensation arrays below are still compared element by element either way, and
            // differing lengths make them unequal.
            if ((IncludeDispOrder && GetDispOrder() != AQSetup.GetDispOrder()))
                return false;
            if (GetTotalNrPolymorphisms() != AQSetup.GetTotalNrPolymorphisms())
                return false;

            // A mismatch in the analyze flags only clears isIdentical and leaves the loop; the
            // dispensation comparisons still run, but the result stays false. Example: flags
            // [true,false] against [true,true] give false even if every later array matches.
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
                if (GetAnalyzePolymorphism(i) != AQSetup.GetAnalyzePolymorphism(i))
                {
                    isIdentical = false;
                    break;
                }

            //Compare dispensation settings
            if (NonSpecificSignalSubtraction.Length != AQSetup.NonSpecificSignalSubtraction.Length)
                return false;
            // Reading NonSpecificSignalSubtraction on either object may first replace a stored
            // array whose length differs from that object's dispensation order, so this comparison
            // can change state.
            for (int i = 0; i < NonSpecificSignalSubtraction.Length; i++)
            {
                if (NonSpecificSignalSubtraction[i] != AQSetup.NonSpecificSignalSubtraction[i])
                    return false;
            }
            // ReferencePeaks is derived on each read from quality and normalization peaks, so only
            // the combined flags are compared. For example, quality [T,F] with normalization [F,T]
            // equals quality [F,F] with normalization [T,T], since both give [T,T].
            int j = 0;
            if (AQSetup.ReferencePeaks.Length != ReferencePeaks.Length)
                return false;
            foreach (bool b in ReferencePeaks)
            {
                if (b != AQSetup.ReferencePeaks[j++])
                {
                    return false;
                }
            }
            return isIdentical;
        }

        public int GetTotalNrPolymorphisms()
        {
            return wrapper.GetTotalNrPolymorphisms();
        }

        public void ClearWarnings()
        {
            wrapper.ClearWarnings();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return wrapper.GetNrPolymorphismsInDispensation();
        }

        /// <summary>
        /// Polymorphism numbers are zero-based indexes, as RestoreVariablePosition uses them when
        /// copying names.
        /// </summary>
        public void SetPolymorphismName(string name, int nr)
        {
            wrapper.SetPolymorphismName(name, nr);
        }

        public void SetDispOrder(string dispOrder)
        {

            // While nothing has been customised, the new order simply gets fresh default
            // dispensation and polymorphism parameters; otherwise the existing per-dispensation
            // choices are remapped so that edits survive.
            if (Analysis.HasTheParametersDefaultValues(this))
            {
                wrapper.SetDispOrder(dispOrder);
                // Both paths set the multi-shot order from the same string as the dispensation
                // order.
                wrapper.SetMultiShotDispOrder(dispOrder);
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
                Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            }
            else
            {
                // Remapping runs first, and the multi-shot order is set afterwards.
                SetDispOrderWithoutParameterCheck(dispOrder);
                wrapper.SetMultiShotDispOrder(dispOrder);
            }
        }

        /// <summary>
        /// Remaps normalization peaks, quality peaks and non-specific signal subtraction from the
        /// old dispensation order to dispOrder through the Analysis helpers, which also receive the
        /// sequence to analyse. Blank settings are not remapped here; their getters replace them
        /// with start values when the lengths differ.
        /// </summary>
        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            // Save all dispensation related parameters
            String s2a = GetS2A();
            // Old values must be read before wrapper.SetDispOrder. Afterwards the getters would
            // compare them with the new order's length and, if it differs, discard them for start
            // values, losing the user's choices.
            String oldDispOrder = GetDispOrder();
            bool[] newNormalizationPeakValues = null;
            bool[] newQualityPeakValues = null;
            decimal[] newNonSpecificSignalSubtractionValues = null;
            // Get new values
            if (!string.IsNullOrEmpty(wrapper.GetDispOrder()))
            {
                newNormalizationPeakValues = Analysis.NewNormalizationPeakValues(s2a, oldDispOrder, dispOrder, NormalizationPeaks);
                newQualityPeakValues = Analysis.NewQualityPeakValues(s2a, oldDispOrder, dispOrder, QualityPeak);
                newNonSpecificSignalSubtractionValues = Analysis.NewNonSpecificSignalSubtractionValues(s2a, oldDispOrder, dispOrder, NonSpecificSignalSubtraction);
            }
            // Set new variables
            wrapper.SetDispOrder(dispOrder);
            // Set new values
            if (!string.IsNullOrEmpty(oldDispOrder))
            {
                // These setters run after the new order is stored, so the getters later compare
                // the remapped arrays against the new order's length.
                NormalizationPeaks = newNormalizationPeakValues;
                QualityPeak = newQualityPeakValues;
                NonSpecificSignalSubtraction = newNonSpecificSignalSubtractionValues;
            }
            else
            {
                // A first-time order has no previous values to carry over, so dispensation
                // parameter defaults are applied instead.
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
            }
        }

        public String GetMultiShotDispensationOrder()
        {
            return wrapper.GetMultiShotDispensationOrder();
        }

        public string GetDispOrder()
        {
            return wrapper.GetDispOrder();
        }

        public string GetPolymorphismName(int nr)
        {
            return wrapper.GetPolymorphismName(nr);
        }

        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            return wrapper.GetPolymorphismType(polymorphismNr);
        }

        public string GetPolymorphismPattern(int nr)
        {
            return wrapper.GetPolymorphismPattern(nr);
        }

        public string[] GetPolymorphismAlleles(int nr)
        {
            return wrapper.GetPolymorphismAlleles(nr);
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return wrapper.GetPolymorphismFlagForAllRegions();
        }

        public String GetS2A()
        {
            return wrapper.GetS2A();
        }

        public XmlElement ToXMLElement()
        {
            return wrapper.ToXMLElement();
        }

        /// <summary>
        /// The stored array is kept only while its length equals the dispensation order's length;
        /// otherwise start values built from the sequence and order are stored and re-read from the
        /// wrapper. For example, after the order grows from 5 to 7 dispensations, the old 5 flags
        /// are discarded on the next read. Reading can therefore change state.
        /// </summary>
        public Boolean[] NormalizationPeaks
        {
            get
            {
                Boolean[] normalizationPeaks = wrapper.GetNormalizationPeaks();
                if (normalizationPeaks.Length != GetDispOrder().Length)
                {
                    normalizationPeaks = Analysis.NormalizationPeakStartValues(GetS2A(), GetDispOrder());
                    wrapper.SetNormalizationPeaks(normalizationPeaks);
                }
                return wrapper.GetNormalizationPeaks();
            }
            set
            {
                wrapper.SetNormalizationPeaks(value);
            }
        }
        /// <summary>
        /// Same length check as NormalizationPeaks, with start values from
        /// NonSpecificSignalSubtractionStartValues.
        /// </summary>
        public Decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                Decimal[] nonSpecific = wrapper.GetNonSpecificSignalSubtraction();
                if (nonSpecific.Length != GetDispOrder().Length)
                {
                    nonSpecific = Analysis.NonSpecificSignalSubtractionStartValues(GetS2A(), GetDispOrder());
                    wrapper.SetNonSpecificSignalSubtraction(nonSpecific);
                }
                return wrapper.GetNonSpecificSignalSubtraction();
            }
            set
            {
                wrapper.SetNonSpecificSignalSubtraction(value);
            }
        }

        /// <summary>
        /// Same length check, backed by the wrapper's blank-fail array with start values from
        /// BlankCheckLimitStartValues.
        /// </summary>
        public Boolean[] BlankFail
        {
            get
            {
                Boolean[] blankCheck = wrapper.GetBlankFail();
                if (blankCheck.Length != GetDispOrder().Length)
                {
                    blankCheck = Analysis.BlankCheckLimitStartValues(GetS2A(), GetDispOrder());
                    wrapper.SetBlankFail(blankCheck);
                }
                return wrapper.GetBlankFail();
            }
            set
            {
                wrapper.SetBlankFail(value);
            }
        }
        /// <summary>
        /// Same pattern as BlankFail, but backed by the wrapper's blank-check array and
        /// BlankPassLimitStartValues.
        /// </summary>
        public Boolean[] BlankCheck
        {
            get
            {
                Boolean[] blankPass = wrapper.GetBlankCheck();
                if (blankPass.Length != GetDispOrder().Length)
                {
                    blankPass = Analysis.BlankPassLimitStartValues(GetS2A(), GetDispOrder());
                    wrapper.SetBlankCheck(blankPass);
                }
                return wrapper.GetBlankCheck();
            }
            set
            {
                wrapper.SetBlankCheck(value);
            }
        }
        /// <summary>
        /// Same length check for quality peaks, which are one of the two inputs to ReferencePeaks.
        /// </summary>
        public Boolean[] QualityPeak
        {
            get
            {
                Boolean[] qualityPeak = wrapper.GetQualityPeaks();
                if (qualityPeak.Length != GetDispOrder().Length)
                {
                    qualityPeak = Analysis.QualityPeakStartValues(GetS2A(), GetDispOrder());
                    wrapper.SetQualityPeaks(qualityPeak);
                }
                return wrapper.GetQualityPeaks();
            }
            set
            {
                wrapper.SetQualityPeaks(value);
            }
        }

        /// <summary>
        /// A dispensation counts as a reference peak when it is a quality peak, a normalization
        /// peak, or both; nothing is stored for this property itself.
        /// </summary>
        public Boolean[] ReferencePeaks
        {
            get
            {
                // Calculate reference peak values
                // Two placeholders are used so we don't have to call the QualityPeak or 
                // NormalizationPeaks getter twice.
                Boolean[] qualityPeaks = QualityPeak;
                Boolean[] normalizationPeaks = NormalizationPeaks;
                // The result has one entry per dispensation in the current order.
                int dispLength = GetDispOrder().Length;
                Boolean[] referencePeaks = new Boolean[dispLength];
                for (int i = 0; i < dispLength; i++)
                {
                    referencePeaks[i] = qualityPeaks[i] || normalizationPeaks[i];
                }
                return referencePeaks;
            }
            // Splits one flag per dispensation into the two stored arrays. A flag reaches the
            // quality array only where EnableDispensationsForQualityPeak allows it, and the
            // normalization array only where EnableDispensationsForSelectionAsNormalizationPeak
            // allows it; every other entry becomes false. Example: value [T,T] with quality
            // enabled [T,F] and normalization enabled [F,T] stores quality [T,F] and normalization
            // [F,T].
            set
            {
                // Set reference peak values
                // Two placeholders are used so we don't have to call the QualityPeak or 
                // NormalizationPeaks getter twice.
                Boolean[] qualityPeaks = QualityPeak;
                Boolean[] normalizationPeaks = NormalizationPeaks;

                Boolean[] AuSeQParameters = Analysis.EnableDispensationsForQualityPeak(GetS2A(), GetDispOrder());
                Boolean[] AuSeNormalizationParameters = Analysis.EnableDispensationsForSelectionAsNormalizationPeak(GetS2A(), GetDispOrder());

                for (int i = 0; i < value.Length; i++)
                {
                    qualityPeaks[i] = AuSeQParameters[i] ? value[i] : false;
                    normalizationPeaks[i] = AuSeNormalizationParameters[i] ? value[i] : false;
                }
                // Writing back through the setters stores the result in the wrapper whether or not
                // the getters returned the wrapper's own arrays.
                QualityPeak = qualityPeaks;
                NormalizationPeaks = normalizationPeaks;
            }
        }

        public Decimal APeakReductionFactor
        {
            get
            {
                return wrapper.GetAPeakReductionFactor();
            }
            set
            {
                wrapper.SetAPeakReductionFactor(value);
            }
        }
        public Decimal RLUCutOffCheckValue
        {
            get
            {
                return wrapper.GetRLUCutOffCheckLimit();
            }
            set
            {
                wrapper.SetRLUCutOffCheckLimit(value);
            }
        }
        public Decimal RLUCutOffFailedValue
        {
            get
            {
                return wrapper.GetRLUCutOffFailedLimit();
            }
            set
            {
                wrapper.SetRLUCutOffFailedLimit(value);
            }
        }
        /// <summary>
        /// Like the surrounding numeric properties, a plain pass-through: no range check is made
        /// here, so any value is stored as given.
        /// </summary>
        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get
            {
                return wrapper.GetMaximumNrCheckedOrFailedForPassedQuality();
            }
            set
            {
                wrapper.SetMaximumNrCheckedOrFailedForPassedQuality(value);
            }
        }
        public int MaximalNrFailedForCheckedQuality
        {
            get
            {
                return wrapper.GetMaximumNrFailedForCheckedQuality();
            }
            set
            {
                wrapper.SetMaximumNrFailedForCheckedQuality(value);
            }
        }
        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                return wrapper.GetSignalToNoiseTemplateLimit();
            }
            set
            {
                wrapper.SetSignalToNoiseTemplateLimit(value);
            }
        }
        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                return wrapper.GetSignalToNoisePolymorphismCheckLimit();
            }
            set
            {
                wrapper.SetSignalToNoisePolymorphismCheckLimit(value);
            }
        }
        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get
            {
                return wrapper.GetSignalToNoisePolymorphismFailedLimit();
            }
            set
            {
                wrapper.SetSignalToNoisePolymorphismFailedLimit(value);
            }
        }

        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            wrapper.SetAnalyzePolymorphism(polymorphismNr, analyze);
        }

        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            return wrapper.GetAnalyzePolymorphism(polymorphismNr);
        }

        public int[] GetAnalyzePolymorphisms()
        {
            return wrapper.GetAnalyzePolymorphisms();
        }

        /// <summary>
        /// These boolean flags are stored in wrapper settings with other names. This one uses
        /// ignore-high-pre-sequencing-signal, ShowWarnings uses ignore-low-signal-to-noise-ratio,
        /// UseReferencePeaks uses ignore-initial-baseline-drift, ExcludeFailedPeaks uses
        /// ignore-possible-dispensation-errors and CheckBlankWells uses ignore-wide-peaks.
        /// </summary>
        public bool AutoNormalizeEnabled
        {
            get
            {
                return wrapper.GetIgnoreHighPreSequencingSignal();
            }
            set
            {
                wrapper.SetIgnoreHighPreSequencingSignal(value);
            }
        }

        public bool SaveIgnoredWarnings
        {

            get
            {
                return wrapper.GetSaveIgnoredWarnings();
            }
            set
            {
                wrapper.SetSaveIgnoredWarnings(value);
            }
        }

        public bool ShowWarnings
        {
            get
            {
                return wrapper.GetIgnoreLowSignalToNoiseRatio();
            }
            set
            {
                wrapper.SetIgnoreLowSignalToNoiseRatio(value);
            }
        }

        public bool UseReferencePeaks
        {
            get
            {
                return wrapper.GetIgnoreInitialBaselineDrift();
            }
            set
            {
                wrapper.SetIgnoreInitialBaselineDrift(value);
            }
        }

        public bool ExcludeFailedPeaks
        {
            get
            {
                return wrapper.GetIgnorePossibleDispensationErrors();
            }
            set
            {
                wrapper.SetIgnorePossibleDispensationErrors(value);
            }
        }

        public bool CheckBlankWells
        {
            get
            {
                return wrapper.GetIgnoreWidePeaks();
            }
            set
            {
                wrapper.SetIgnoreWidePeaks(value);
            }
        }

        /// <summary>
        /// StringencyLevel and the two StringencyValue properties are stored separately; setting
        /// one does not change the others here.
        /// </summary>
        public StringencyLevel StringencyLevel
        {
            get
            {
                return wrapper.GetStringencyLevel();
            }
            set
            {
                wrapper.SetStringencyLevel(value);
            }
        }

        public string Note
        {
            get
            {
                return wrapper.GetNote();
            }
            set
            {
                wrapper.SetNote(value);
            }
        }

        public StringencyValue SNPPatternDistanceStringencyValue
        {
            get
            {
                return wrapper.GetPatternStringency();
            }
            set
            {
                wrapper.SetPatternStringency(value);
            }
        }
        public StringencyValue SNPSumDistanceStringencyValue
        {
            get
            {
                return wrapper.GetSumStringency();
            }
            set
            {
                wrapper.SetSumStringency(value);
            }
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
        }

        /// <summary>
        /// Type, MajorVersion and MinorVersion are constants identifying the setup as AQ 1.0, and
        /// Namespace returns a fixed string.
        /// </summary>
        public String Type
        {
            get { return "AQ"; }
        }

        public int MajorVersion
        {
            get { return 1; }
        }

        public int MinorVersion
        {
            get { return 0; }
        }

        public String Namespace
        {
            get { return "PyroMark.DataLayer.Analysis.AQ_1_0"; }
        }

        public DispensationRegionType[] RegionTypes()
        {
            return wrapper.RegionTypes();
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return wrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return wrapper.AnalyzableDispensationOrderLength();
        }

        public int GetNrRegions()
        {
            return wrapper.GetNrRegions();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }
        
        /// <summary>
        /// A new Sequence is built from the current S2A string on each call, so a returned instance
        /// does not follow later changes.
        /// </summary>
        public Sequence GetSequenceToAnalyze()
        {
            return new Sequence(GetS2A());
        }

        //Reset method of AQWellAnaysisSetup
        public void ToDefault()
        {
            // The sequence, the dispensation order and the old wrapper are captured before the
            // wrapper is replaced, since every getter reads from the current wrapper.
            String oldS2A = GetS2A();
            String oldDispOrder = GetDispOrder();
            AQ_1_0_Wrapper oldWrapper = wrapper;
            wrapper = new AQ_1_0_Wrapper(oldS2A);
            // A null or empty order is not applied, leaving the fresh wrapper without one;
            // otherwise SetDispOrder takes whichever branch HasTheParametersDefaultValues picks
            // for the new wrapper.
            if (!string.IsNullOrEmpty(oldDispOrder))
            {
                SetDispOrder(oldDispOrder);
            }
            // All three default groups are applied after the order is restored, so they act on the
            // new wrapper with that order in place.
            SetParametersToDefault();
            // Besides the sequence and the order, only polymorphism names are carried over; every
            // other old setting goes with the old wrapper.
            RestoreVariablePosition(oldWrapper);
        }

        private void SetParametersToDefault()
        {
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
        }

        /// <summary>
        /// Copies names index by index up to the old wrapper's polymorphism count, so names are
        /// matched by position only.
        /// </summary>
        private void RestoreVariablePosition(AQ_1_0_Wrapper oldWrapper)
        {
            int nrPos = oldWrapper.GetTotalNrPolymorphisms();
            for (int i = 0; i < nrPos; i++)
            {
                String name = oldWrapper.GetPolymorphismName(i);
                wrapper.SetPolymorphismName(name, i);
            }
        }
    }
}
