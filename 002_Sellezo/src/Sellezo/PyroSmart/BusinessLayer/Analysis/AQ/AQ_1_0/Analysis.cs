/*
 * Provides the version 1.0 helpers of the AQ application, almost all of them static. One group
 * computes default per-dispensation settings from a sequence to analyze and a dispensation order:
 * normalization, reference and quality peaks, blank limits and non-specific signal subtraction.
 * Another group reads default analysis values from application and user settings and compares
 * setups against them or resets setups to them. AnalyzeAllWellsInThePlateWithDefaultSetup calls
 * AnalyzeWellWithDefaultSetup, which loads the run's setup and passes it to AnalyzeWell;
 * AnalyzeWell runs the AQ method on the well's pyrogram and stores the result built by
 * TransferAnalysisResult back on the run. Setups and results are found on runs and well setups by
 * the type and version constants, and each one is rebuilt as a new AQ object from its XML.
 */
namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Sellezo.PyroSmart.Analysis.AnalysisMethods;
    using Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GeneralAnalysisSteps;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis;
    using Sellezo.PyroSmart.Analysis.Structures;
    using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.Properties;
    using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
    using Sellezo.PyroSmart.BusinessLayer.Data;
    using Sellezo.PyroSmart.Exceptions;
    using Sellezo.PyroSmart.Interfaces;
    using Sellezo.PyroSmart.Utils;
    using System.Xml;

    /// <summary>
    /// Groups the AQ 1.0 analysis operations behind IApplicationAnalysisWithS2A. The two instance
    /// methods at the end only forward to static ones, so callers can also use the static methods
    /// without an instance.
    /// </summary>
    public class Analysis
        : BaseAnalysis, IApplicationAnalysisWithS2A
    {
        /// <summary>
        /// Together with the two version constants below, forms the key for finding, reading and
        /// removing this application's setups and results on runs and well setups.
        /// </summary>
        private const string _type = "AQ";
        private const int _majorVersion = 1;
        private const int _minorVersion = 0;

        public Analysis()
            : base()
        {

        }

        #region IApplicationAnalysis Members

        /// <summary>
        /// Builds a theoretical histogram from the sequence and dispensation order, runs peak-use
        /// determination with the AQ default parameters and returns its ScalePeaks flags, one per
        /// dispensation. An invalid sequence or an analysis failure gives an empty array, which
        /// callers receive as "no dispensation selectable"; other exception types are not caught
        /// and reach the caller.
        /// </summary>
        public static bool[] EnableDispensationsForSelectionAsNormalizationPeak(string s2a, string dispensationOrder)
        {
            DetermineUseOfPeaksInData indata = new DetermineUseOfPeaksInData();

            try
            {
                Sequence seq = new Sequence(s2a);
                indata.TheoreticalHistogram = new TheoreticalHistogram(seq, dispensationOrder);
                DetermineUseOfPeaksParameters parameter = new DetermineUseOfPeaksParameters(new AQDefaultParameters());
                DetermineUseOfPeaksResult result = DetermineUseOfPeaksAnalysis.Calculate(indata, parameter);
                return result.ScalePeaks;
            }
            catch (InvalidSequenceException)
            {
                return new bool[0];
            }
            catch (AnalysisException)
            {
                return new bool[0];
            }
        }

        /// <summary>
        /// Marks a dispensation as usable as a reference peak when peak-use determination flags it
        /// as a quality peak or as a scale peak. Example: ScalePeaks [T,F,F] and QualityPeaks
        /// [F,T,F] give [T,T,F]. The length comes from ScalePeaks, so QualityPeaks must be at least
        /// as long.
        /// </summary>
        public static bool[] EnableDispensationsForSelectionAsReferencePeak(string s2a, string dispensationOrder)
        {
            try
            {
                DetermineUseOfPeaksInData indata = new DetermineUseOfPeaksInData();
                Sequence seq = new Sequence(s2a);
                indata.TheoreticalHistogram = new TheoreticalHistogram(seq, dispensationOrder);
                DetermineUseOfPeaksParameters parameter = new DetermineUseOfPeaksParameters(new AQDefaultParameters());
                DetermineUseOfPeaksResult result = DetermineUseOfPeaksAnalysis.Calculate(indata, parameter);
                bool[] res = new bool[result.ScalePeaks.Length];
                for (int i = 0; i < res.Length; ++i)
                {
                    res[i] = result.QualityPeaks[i] || result.ScalePeaks[i];
                }
                return res;
            }
            catch (InvalidSequenceException)
            {
                return new bool[0];
            }
            catch (AnalysisException)
            {
                return new bool[0];
            }
        }

        /// <summary>
        /// Same histogram and peak-use determination as the two methods above, but returns only the
        /// quality-peak flags; invalid input again gives an empty array.
        /// </summary>
        public static bool[] EnableDispensationsForQualityPeak(string s2a, string dispensationOrder)
        {
            try
            {
                DetermineUseOfPeaksInData indata = new DetermineUseOfPeaksInData();
                Sequence seq = new Sequence(s2a);
                indata.TheoreticalHistogram = new TheoreticalHistogram(seq, dispensationOrder);
                DetermineUseOfPeaksParameters parameter = new DetermineUseOfPeaksParameters(new AQDefaultParameters());
                DetermineUseOfPeaksResult result = DetermineUseOfPeaksAnalysis.Calculate(indata, parameter);
                return result.QualityPeaks;
            }
            catch (InvalidSequenceException)
            {
                return new bool[0];
            }
            catch (AnalysisException)
            {
                return new bool[0];
            }
        }

        /// <summary>
        /// The default normalization-peak flags are exactly the flags that are selectable as
        /// normalization peaks.
        /// </summary>
        internal static bool[] NormalizationPeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
        }

        /// <summary>
        /// Recomputes normalization-peak flags after a dispensation order change while keeping the
        /// user's earlier choices on the leading part where the old and new orders agree. Null or
        /// empty input gives an empty array. With no old flags, the fresh defaults are returned.
        /// </summary>
        internal static bool[] NewNormalizationPeakValues(string s2a, string oldDispOrder, string dispensationOrder, bool[] oldNormalizationPeaks)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new bool[0];
            }
            bool[] result = EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
            // startValues and result refer to the same array, so writes made through startValues
            // are also visible through result. Position i is always read before it is written, so
            // each decision still uses the freshly computed default for that position.
            bool[] startValues = result;
            if (oldNormalizationPeaks == null)
            {
                return result;
            }
            // Example: old order "ACGT", new order "ACTG", old flags [F,T,T,F], defaults
            // [T,T,F,T]. At i=0 the default allows the peak, so the old F is kept. At i=1 the old
            // T is kept. At i=2, G differs from T and the walk stops, giving [F,T,F,T].
            for (int i = 0; i < startValues.Length; ++i)
            {
                // The copy stops at the first dispensation that differs or when the old flags run
                // out. Every later position keeps its new default, because old choices no longer
                // line up with the same nucleotides there.
                if (oldNormalizationPeaks.Length <= i || oldDispOrder[i] != dispensationOrder[i])
                {
                    break;
                }
                // Inside the matching prefix, an old choice is kept only where the new defaults
                // still allow the peak; a position that is no longer allowed is forced to false.
                if (result[i])
                {
                    startValues[i] = oldNormalizationPeaks[i];
                }
                else
                {
                    startValues[i] = false;
                }
            }
            return startValues;
        }

        internal static bool[] ReferencePeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForSelectionAsReferencePeak(s2a, dispensationOrder);
        }

        /// <summary>
        /// Starts with no subtraction, a zero for each dispensation. The length follows the
        /// dispensation order, and the sequence argument is not used.
        /// </summary>
        internal static decimal[] NonSpecificSignalSubtractionStartValues(string s2a, string dispensationOrder)
        {
            int nrDisp = dispensationOrder.Length;
            decimal[] result = new decimal[nrDisp];
            for (int i = 0; i < nrDisp; ++i)
            {
                result[i] = 0;
            }
            return result;
        }

        /// <summary>
        /// Carries the old subtraction values across a dispensation order change for the leading
        /// part where the old and new orders match. The rest of the array stays zero. Example: old
        /// "ACG" with [0.1,0.2,0.3] and new "ACT" give [0.1,0.2,0]. Null or empty sequence or order
        /// gives an empty array.
        /// </summary>
        internal static decimal[] NewNonSpecificSignalSubtractionValues(string s2a, string oldDispOrder, string dispensationOrder, decimal[] oldNonSpecificSignalSubtractionValues)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new decimal[0];
            }
            int nrDisp = dispensationOrder.Length;
            decimal[] result = new decimal[nrDisp];
            for (int i = 0; i < nrDisp; ++i)
            {
                if (oldNonSpecificSignalSubtractionValues.Length <= i || oldDispOrder[i] != dispensationOrder[i])
                {
                    break;
                }
                result[i] = 0;
                if (oldNonSpecificSignalSubtractionValues.Length > i)
                {
                    result[i] = oldNonSpecificSignalSubtractionValues[i];
                }
            }
            return result;
        }

        internal static bool[] QualityPeakStartValues(string s2a, string dispensationOrder)
        {
            return EnableDispensationsForQualityPeak(s2a, dispensationOrder);
        }

        /// <summary>
        /// Applies the same rule as NewNormalizationPeakValues to quality peaks. The old choice is
        /// kept over the matching prefix only where the new defaults allow a quality peak, and
        /// everything after the first difference keeps its default.
        /// </summary>
        internal static bool[] NewQualityPeakValues(string s2a, string oldDispOrder, string dispensationOrder, bool[] oldQualityPeaks)
        {
            if (string.IsNullOrEmpty(s2a) || string.IsNullOrEmpty(dispensationOrder))
            {
                return new bool[0];
            }
            bool[] result = EnableDispensationsForQualityPeak(s2a, dispensationOrder);
            // As above, this aliases result, so changes made through startValues replace the
            // defaults in place.
            bool[] startValues = result;
            if (oldQualityPeaks == null)
            {
                return result;
            }
            for (int i = 0; i < startValues.Length; ++i)
            {
                if (oldQualityPeaks.Length <= i || oldDispOrder[i] != dispensationOrder[i])
                {
                    break;
                }
                if (oldQualityPeaks.Length > i)
                {
                    if (result[i])
                    {
                        startValues[i] = oldQualityPeaks[i];
                    }
                    else
                    {
                        startValues[i] = false;
                    }
                }
            }
            return startValues;
        }

        /// <summary>
        /// Every dispensation starts with the blank pass limit enabled.
        /// SetTheDispensationOrderAnalysisParametersToDefaultValues stores this array in
        /// BlankCheck.
        /// </summary>
        internal static bool[] BlankPassLimitStartValues(string s2a, string dispensationOrder)
        {
            int nrDisp = dispensationOrder.Length;
            bool[] result = new bool[nrDisp];
            for (int i = 0; i < nrDisp; ++i)
            {
                result[i] = true;
            }
            return result;
        }

        /// <summary>
        /// Every dispensation starts with the blank check limit enabled.
        /// SetTheDispensationOrderAnalysisParametersToDefaultValues stores this array in BlankFail,
        /// so the names are crossed on purpose relative to the setup properties.
        /// </summary>
        internal static bool[] BlankCheckLimitStartValues(string s2a, string dispensationOrder)
        {
            int nrDisp = dispensationOrder.Length;
            bool[] result = new bool[nrDisp];
            for (int i = 0; i < nrDisp; ++i)
            {
                result[i] = true;
            }
            return result;
        }

        /// <summary>
        /// Each of the following Ignore/Save start values reads
        /// GeneralApplicationScopedParameters.Value on every access, so it reflects the settings as
        /// they are at the time of the call rather than at startup.
        /// </summary>
        public static bool IgnoreHighPreSequencingSignalStartValue
        {
            get
            {
                GeneralApplicationScopedParameters parameters = GeneralApplicationScopedParameters.Value;
                return parameters.IgnoreHighPreSequencingSignal;
            }
        }

        public static bool SaveIgnoredWarningsStartValue
        {
            get
            {
                GeneralApplicationScopedParameters parameters = GeneralApplicationScopedParameters.Value;
                return parameters.SaveIgnoredWarnings;
            }
        }

        public static bool IgnoreLowSignalToNoiseRatioStartValue
        {
            get
            {
                GeneralApplicationScopedParameters parameters = GeneralApplicationScopedParameters.Value;
                return parameters.IgnoreLowSignalToNoiseRatio;
            }
        }

        public static bool IgnoreInitialBaselineDriftStartValue
        {
            get
            {
                GeneralApplicationScopedParameters parameters = GeneralApplicationScopedParameters.Value;
                return parameters.IgnoreInitialBaselineDrift;
            }
        }

        public static bool IgnorePossibleDispensationErrorsStartValue
        {
            get
            {
                GeneralApplicationScopedParameters parameters = GeneralApplicationScopedParameters.Value;
                return parameters.IgnorePossibleDispensationErrors;
            }
        }

        public static bool IgnoreWidePeaksStartValue
        {
            get
            {
                GeneralApplicationScopedParameters parameters = GeneralApplicationScopedParameters.Value;
                return parameters.IgnoreWidePeaks;
            }
        }

        /// <summary>
        /// The signal-to-noise and stringency start values come from AQAnalysis_1_0_Settings and
        /// are read anew on each access.
        /// </summary>
        public static decimal TemplateLimitSignalToNoiseStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameters = AQAnalysis_1_0_Settings.Value;
                return parameters.SignalToNoise_TemplateLimit;
            }
        }

        /// <summary>
        /// Returns the settings' polymorphism check limit. HasTheAnalysisParametersDefaultValues
        /// compares it with the setup's SignalToNoise_PolymorphismCheckLimit.
        /// </summary>
        public static decimal PolymorphismPassedLimitSignalToNoiseStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameters = AQAnalysis_1_0_Settings.Value;
                return parameters.SignalToNoise_PolymorphismCheckLimit;
            }
        }

        /// <summary>
        /// Returns the settings' polymorphism failed limit, which is matched to the setup's
        /// SignalToNoise_PolymorphismFailedLimit.
        /// </summary>
        public static decimal PolymorphismCheckedSignalToNoiseStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameters = AQAnalysis_1_0_Settings.Value;
                return parameters.SignalToNoise_PolymorphismFailedLimit;
            }
        }

        public static StringencyLevel StringencyLevelStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameters = AQAnalysis_1_0_Settings.Value;
                return parameters.StringencyLevel;
            }
        }

        /// <summary>
        /// A High stringency level maps straight to Medium. Any other level is passed through the
        /// wrapper's level and value conversions to give the pattern stringency value.
        /// </summary>
        public static StringencyValue SNPPatternStringencyStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameters = AQAnalysis_1_0_Settings.Value;
                if (StringencyLevel.High == parameters.StringencyLevel)
                {
                    return StringencyValue.Medium;
                }
                // The level is converted to the wrapper's level type and then twice to a value, so
                // the result depends only on those wrapper mappings.
                return AQ_1_0_Wrapper.ToStringencyValue(AQ_1_0_Wrapper.ToStringencyValue(AQ_1_0_Wrapper.ToStringencyLevel(parameters.StringencyLevel)));
            }
        }

        /// <summary>
        /// Follows the same mapping as the pattern stringency above, so the sum stringency and
        /// pattern stringency defaults are always equal.
        /// </summary>
        public static StringencyValue SNPSumStringencyStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameters = AQAnalysis_1_0_Settings.Value;
                if (StringencyLevel.High == parameters.StringencyLevel)
                {
                    return StringencyValue.Medium;
                }
                return AQ_1_0_Wrapper.ToStringencyValue(AQ_1_0_Wrapper.ToStringencyValue(AQ_1_0_Wrapper.ToStringencyLevel(parameters.StringencyLevel)));
            }
        }

        /// <summary>
        /// The factor is stored as a double in the user-scoped settings and exposed here as a
        /// decimal. The setter saves the settings at once, so the new value becomes the default for
        /// every later setup and comparison.
        /// </summary>
        public static decimal ApeakReductionFactorStartValue
        {
            get
            {
                AQUserScopedAnalysisSpecificParameters parameters = AQUserScopedAnalysisSpecificParameters.Value;
                return (decimal)(double)parameters.APeakReductionFactor;
            }

            set
            {
                AQUserScopedAnalysisSpecificParameters parameters = AQUserScopedAnalysisSpecificParameters.Value;
                parameters.APeakReductionFactor = (double)(double)value;
                parameters.Save();
            }
        }

        /// <summary>
        /// The check and fail RLU cutoffs are read from the user-scoped settings and converted from
        /// double to decimal. AnalyzeWell converts them back to doubles.
        /// </summary>
        public static decimal RLUCutOffCheckValueStartValue
        {
            get
            {
                AQUserScopedAnalysisSpecificParameters parameters = AQUserScopedAnalysisSpecificParameters.Value;
                return (decimal)(double)parameters.RluCutoffCheckLimit;
            }
        }

        public static decimal RLUCutOffFailedValueStartValue
        {
            get
            {
                AQUserScopedAnalysisSpecificParameters parameters = AQUserScopedAnalysisSpecificParameters.Value;
                return (decimal)(double)parameters.RluCutoffFailLimit;
            }
        }

        /// <summary>
        /// The default is zero whatever the number of sites, so with default settings no checked or
        /// failed polymorphism is tolerated for a passed overall quality.
        /// </summary>
        public static int MaximalNrFailedOrCheckForPassedQualityStartValue(int nrSites)
        {
            return 0;
        }

        /// <summary>
        /// Also zero for any number of sites, meaning no failed polymorphism is tolerated for a
        /// checked overall quality.
        /// </summary>
        public static int MaximalNrFailedForCheckQualityStartValue(int nrSites)
        {
            return 0;
        }

        /// <summary>
        /// Minimum spacing between blank dispensations, kept in user-scoped settings. The setter
        /// saves the settings immediately. GenerateDispensationOrder reads this value on each call.
        /// </summary>
        public static int MinNrOfDispensationsBetweenBlanks
        {
            get
            {
                AQUserScopedDispensationSpecificParameters parameters = AQUserScopedDispensationSpecificParameters.Value;
                return parameters.ShortestDistanceBetweenBlanks;
            }

            set
            {
                AQUserScopedDispensationSpecificParameters parameters = AQUserScopedDispensationSpecificParameters.Value;
                parameters.ShortestDistanceBetweenBlanks = value;
                parameters.Save();
            }
        }

        /// <summary>
        /// Preferred order of blank dispensations, stored in user-scoped settings.
        /// GenerateDispensationOrder uses it, and the setter saves the settings immediately.
        /// </summary>
        public static string PreferredBlankOrder
        {
            get
            {
                AQUserScopedDispensationSpecificParameters parameters = AQUserScopedDispensationSpecificParameters.Value;
                return parameters.PreferredBlankOrder;
            }

            set
            {
                AQUserScopedDispensationSpecificParameters parameters = AQUserScopedDispensationSpecificParameters.Value;
                parameters.PreferredBlankOrder = value;
                parameters.Save();
            }
        }

        /// <summary>
        /// Validates the histogram against the AQ constraint and then walks the polymorphisms of
        /// every region in order. It returns the global indices of the polymorphisms whose Analyze
        /// flag is set; invalid input gives an empty list.
        /// </summary>
        public static List<int> AnalyzablePolymorphsism(string s2a, string dispensationOrder)
        {
            try
            {
                Sequence sequence = new Sequence(s2a);
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                theoreticalHistogram.Validate(new AQTheoreticalHistogramConstraint());
                List<int> analyzablePolymorphsim = new List<int>();
                // The index counts every polymorphism across all regions, analyzed or not, and
                // ignores other subsequences. Example: region 0 holds polymorphisms with Analyze T
                // then F, and region 1 holds one with T; the result is [0,2].
                int index = 0;
                foreach (SequenceRegion region in theoreticalHistogram.Regions)
                {
                    foreach (SubSequence subSequence in region.Sequence.SubSequences)
                    {
                        if (subSequence is Polymorphism)
                        {
                            if (((Polymorphism)subSequence).Analyze)
                            {
                                analyzablePolymorphsim.Add(index);
                            }
                            index++;
                        }
                    }
                }
                return analyzablePolymorphsim;
            }
            catch (InvalidSequenceException)
            {
                return new List<int>();
            }
            catch (AnalysisException)
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// A null or empty sequence makes NewSetup return null, which leads to an empty array.
        /// Otherwise a setup is built from the sequence and its defaults are computed by the
        /// overload below.
        /// </summary>
        public static bool[] AnalyzePolymorphismsStartValues(string s2a)
        {
            IAQWellAnalysisSetup setup = NewSetup(s2a);
            if (setup != null)
            {
                return AnalyzePolymorphismsStartValues(NewSetup(s2a));
            }
            return new bool[0];
        }

        /// <summary>
        /// Gives one flag per polymorphism in the setup. Flags start false, and each SNP or AQ
        /// polymorphism found through the regions is set true, so any other type stays false.
        /// </summary>
        public static bool[] AnalyzePolymorphismsStartValues(IAQWellAnalysisSetup setup)
        {
            bool[] polymorismsStartValues = new bool[setup.GetTotalNrPolymorphisms()];
            for (int i = 0; i < polymorismsStartValues.Length; ++i)
            {
                polymorismsStartValues[i] = false;
            }
            int nrOfRegions = setup.GetNrRegions();
            for (int currRegionIndex = 0; currRegionIndex < nrOfRegions; ++currRegionIndex)
            {
                int[] polymorphismIndexesInRegion = setup.GetIndexesForPolymorphismsInRegion(currRegionIndex);
                for (int j = 0; j < polymorphismIndexesInRegion.Length; ++j)
                {
                    // This check runs before the type test, so an SNP or AQ polymorphism in a
                    // region with several polymorphisms still ends up true.
                    if (polymorphismIndexesInRegion.Length > 1)
                    {
                        polymorismsStartValues[polymorphismIndexesInRegion[j]] = false;
                    }
                    if (setup.GetPolymorphismType(polymorphismIndexesInRegion[j]) == PolymorphismType.SNP ||
                        setup.GetPolymorphismType(polymorphismIndexesInRegion[j]) == PolymorphismType.AQ)
                    {
                        polymorismsStartValues[polymorphismIndexesInRegion[j]] = true;
                    }
                }
            }
            return polymorismsStartValues;
        }

        public static bool ValidateDispensationOrder(string s2a, string dispensationOrder)
        {
            ConstraintError error;
            return ValidateDispensationOrder(s2a, dispensationOrder, out error);
        }

        /// <summary>
        /// Validation uses the AQ default dispensation-generation parameters, not the user's saved
        /// blank spacing or blank order that GenerateDispensationOrder applies. The generation
        /// analysis decides validity and supplies any constraint error.
        /// </summary>
        public static bool ValidateDispensationOrder(string s2a, string dispensationOrder, out ConstraintError error)
        {
            AQDefaultParameters defaultParas = new AQDefaultParameters();
            AQDispensationOrderGenerationParameters paras = new AQDispensationOrderGenerationParameters(defaultParas);
            AQDispensationOrderGenerationAnalysis analysis = new AQDispensationOrderGenerationAnalysis();
            return analysis.ValidateDispOrder(s2a, dispensationOrder, paras, out error);
        }

        public static bool ValidateS2A(string s2a)
        {
            ConstraintError error;
            return ValidateS2A(s2a, out error);
        }

        /// <summary>
        /// A sequence is valid exactly when the Sequence constructor accepts it. Any exception
        /// counts as invalid, and error is always a newly created ConstraintError object.
        /// </summary>
        public static bool ValidateS2A(string s2a, out ConstraintError error)
        {
            error = new ConstraintError();
            try
            {
                new Sequence(s2a);
                return true;
            }
            catch
            {

            }

            return false;
        }

        /// <summary>
        /// Analyzes one well with the given setup and records the pyrogram characteristics, the
        /// well result and the setup used on the run. Returns false when the run or setup is null
        /// or when the dispensation orders do not match.
        /// </summary>
        public static bool AnalyzeWell(IRun run, int wellNr, IAQWellAnalysisSetup wellAS)
        {
            if ((run == null) || (wellAS == null))
            {
                return false;
            }

            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();

            IWellData wd = run.GetWellData(wellNr);
            // The well's recorded order without ES must be a prefix of the setup's order. Example:
            // setup "ACGTAC" with recorded "ACGT" passes, while recorded "ACTT" returns false
            // before any analysis.
            if (!wellAS.GetDispOrder().StartsWith(wd.GetDispensationOrderWithoutES()))
            {
                return false;
            }

            AQAnalysisMethod method = new AQAnalysisMethod();

            // The input data takes the well's full dispensation order, while the prefix check
            // above and TransferAnalysisResult use the order without ES.
            AQAnalysisInData indata = new AQAnalysisInData(wd.GetInstensities(), wd.GetIntensityTimestamps(), wd.GetDispensationMoments(), wd.GetDispensationOrder(), wellAS.GetS2A());
            // Starts from the method's default parameters and overrides only the fields below from
            // the setup. Setup values not copied here, such as the signal-to-noise limits and
            // blank flags, keep whatever GetDefaultParameters supplies.
            ISetAQAnalysisMethodParameters parameter = method.GetDefaultParameters();
            parameter.RunName = run.Name;
            parameter.WellNr = wellNr;
            parameter.AnalyzePolymorphismIndices = wellAS.GetAnalyzePolymorphisms();
            parameter.APeakReductionFactor = (double)(double)wellAS.APeakReductionFactor;
            // The pair holds the check cutoff first and the fail cutoff second, both converted
            // from decimal to double.
            parameter.RluCutoffLimits = new ValuePair<double, double>((double)(double)wellAS.RLUCutOffCheckValue, (double)(double)wellAS.RLUCutOffFailedValue);
            parameter.UserDefinedQualityPeaks = wellAS.QualityPeak;
            parameter.UserDefinedScalePeaks = wellAS.NormalizationPeaks;
            parameter.NormalizationDeviationStringencyLevel = wellAS.SNPSumDistanceStringencyValue;
            parameter.PatternDeviationStringencyLevel = wellAS.SNPPatternDistanceStringencyValue;
            parameter.NonSpecificSignalSubstraction = wellAS.NonSpecificSignalSubtraction.ToDoubleArray();
            IAQAnalysisMethodResult result = new AQAnalysisMethodResult();
            method.Run(indata, parameter, result);

            // Pyrogram characteristics are stored only when the result exposes them and all four
            // arrays are present; otherwise the run's characteristics for this well are left as
            // they were.
            IPyrogramCharacterisationMethodResult pyroResult = result as IPyrogramCharacterisationMethodResult;
            if (pyroResult != null &&
                pyroResult.SignalToNoise != null &&
                pyroResult.SignalValues != null &&
                pyroResult.PeakAreas != null &&
                pyroResult.PeakWidths != null)
            {
                run.SetPyrogramCharateristics(
                    wellNr,
                    pyroResult.SignalValues,
                    pyroResult.PeakAreas,
                    pyroResult.PeakWidths,
                    pyroResult.SignalToNoise,
                    pyroResult.BaselineOffset,
                    pyroResult.ReagentPeakHeight,
                    pyroResult.ReagentPeakArea,
                    pyroResult.ReagentPeakWidth,
                    pyroResult.ReagentPeakSignalToNoise,
                    pyroResult.ESNoise);
            }

            // result was created above and is not reassigned, so this branch runs whenever Run
            // returns without throwing.
            if (result != null)
            {
                // TransferAnalysisResult overwrites the setup's dispensation order with the order
                // without ES. The setup stored on the run below therefore carries that order.
                IAQWellAnalysisResult wellResult = TransferAnalysisResult(result, wellAS, wd.GetDispensationOrderWithoutES());

                run.AddWellAnalysisResult(wellNr, wellResult);
                run.SetCurrentWellAnalysisSetup(wellAS, wellNr, String.Empty);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Analyzes a well using the AQ 1.0 setup currently held by the run for that well. Returns
        /// false if the run is null or has no such setup.
        /// </summary>
        public static bool AnalyzeWellWithDefaultSetup(IRun run, int wellNr)
        {
            if (run == null)
            {
                return false;
            }
            IWellSetup wellS = run.GetWellSetup(wellNr);

            IAQWellAnalysisSetup wellAS = GetWellAnalysisSetup(run, wellNr);
            if (wellAS == null)
            {
                return false;
            }

            return AnalyzeWell(run, wellNr, wellAS);
        }

        /// <summary>
        /// Analyzes every active well in turn. An exception in one well is swallowed so the
        /// remaining wells are still analyzed, and the per-well success flags are discarded.
        /// </summary>
        public static void AnalyzeAllWellsInThePlateWithDefaultSetup(IRun run)
        {
            int[] activeWells = run.GetActiveWells();

            foreach (int w in activeWells)
            {
                try
                {
                    AnalyzeWellWithDefaultSetup(run, w);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Combines per-polymorphism qualities with the overall quality using the two thresholds,
        /// through the shared variable-position rule.
        /// </summary>
        public static Quality GetTotalQuality(AnalysisQuality overallQuality, List<Quality> qualities, int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
        {
            return VariablePositionAnalysisMethodResult.GetTotalQuality(overallQuality, qualities, maximalNrCheckedOrFailedForPassedQuality, maximalNrFailedForCheckedQuality);
        }

        /// <summary>
        /// Copies an analysis method result into a new AQ well result. It sets the method version
        /// and name, then per-polymorphism qualities, allele frequencies and genotype patterns,
        /// per-region histograms and warnings, the overall quality and the overall warnings. It
        /// also changes the setup's dispensation order to realDispOrder before the result is built
        /// from it.
        /// </summary>
        private static IAQWellAnalysisResult TransferAnalysisResult(IAQAnalysisMethodResult result, IAQWellAnalysisSetup wellAS, string realDispOrder)
        {
            wellAS.SetDispOrder(realDispOrder);
            AQWellAnalysisResult wellResult = new AQWellAnalysisResult(wellAS);

            wellResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            wellResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            wellResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            wellResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            wellResult.MethodName = result.AnalysisMethodName;

            // Only analyzed polymorphism indices are transferred, so a polymorphism switched off
            // in the setup gets no quality or frequencies here.
            List<int> analyzedPolymorphisms = result.GetAnalyzedSNPIndices();
            foreach (int polymorphsimIndex in analyzedPolymorphisms)
            {
                PolymorphismAnalysisResult polymorphismResult = result.GetSiteResult(polymorphsimIndex);
                wellResult.SetPolymorphismQuality(polymorphsimIndex, polymorphismResult.Quality.Quality);

                AQAnalysisResult aqResult = polymorphismResult as AQAnalysisResult;
                if (aqResult != null)
                {
                    FrequencyResult frequencyResult = aqResult.FrequencyResult;
                    // Each allele key with its decimal frequency is stored as reported by the
                    // frequency result.
                    foreach (KeyValuePair<string, decimal> allele in frequencyResult)
                    {
                        wellResult.SetAlleleFrequency(polymorphsimIndex, allele.Key, allele.Value);
                    }

                    SNPAnalysisResult snpResult = aqResult.SNPAnalysisResult;
                    List<string> genotype = snpResult.GenotypeResult.GetAlleles();
                    // A result pattern is stored only when the genotype has exactly two alleles.
                    // The pattern quality is set either way from the SNP sub-result.
                    if (genotype.Count == 2)
                    {
                        wellResult.SetPolymorphismResultPattern(polymorphsimIndex, genotype[0], genotype[1]);
                    }
                    wellResult.SetPolymorphismPatternQuality(polymorphsimIndex, snpResult.Quality.Quality);
                }
                else
                {
                    // If the result is not an AQ result, the pattern quality falls back to the
                    // polymorphism's own quality.
                    wellResult.SetPolymorphismPatternQuality(polymorphsimIndex, polymorphismResult.Quality.Quality);
                }
            }

            int nrOfRegions = result.GetNrOfRegions();
            for (int i = 0; i < nrOfRegions; ++i)
            {
                decimal[] regionNormalizedHistogram = result.GetRegionCompensatedTheoreticalHistograms(i);

                // Regions with an empty compensated histogram get neither a histogram nor any of
                // their warnings transferred.
                if (regionNormalizedHistogram.Length > 0)
                {
                    wellResult.SetCompensatedTheoreticalPeakHaightsInRegion(i, regionNormalizedHistogram);

                    RegionAnalysisResult regionResult = result.GetRegionAnalysisResult(i);
                    if (regionResult != null)
                    {
                        List<Warning> warnings = regionResult.Quality.Warnings;
                        // In AQ regions, result-pattern warnings of the region go to the
                        // quantification list and all other warnings go to the general list.
                        // Result-pattern warnings for the pattern list come only from the SNP
                        // sub-result.
                        if (regionResult is AQAnalysisResult)
                        {
                            foreach (Warning warning in warnings)
                            {
                                if (warning.Type != WarningType.ResultPatternWarning)
                                {
                                    wellResult.AddWarning(i, warning.Message, warning.Severity, warning.Type);
                                }
                                else
                                {
                                    wellResult.AddQuantificationWarning(i, warning.Message, warning.Severity, warning.Type);
                                }
                            }

                            SNPAnalysisResult snpResult = ((AQAnalysisResult)regionResult).SNPAnalysisResult;
                            if (snpResult != null)
                            {
                                List<Warning> patternWarnings = snpResult.Quality.Warnings;
                                foreach (Warning warning in patternWarnings)
                                {
                                    if (warning.Type == WarningType.ResultPatternWarning)
                                    {
                                        wellResult.AddResultPatternWarning(i, warning.Message, warning.Severity, warning.Type);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In regions that are not AQ, a result-pattern warning is added to
                            // both the quantification list and the result-pattern list.
                            foreach (Warning warning in warnings)
                            {
                                if (warning.Type != WarningType.ResultPatternWarning)
                                {
                                    wellResult.AddWarning(i, warning.Message, warning.Severity, warning.Type);
                                }
                                else
                                {
                                    wellResult.AddQuantificationWarning(i, warning.Message, warning.Severity, warning.Type);
                                    wellResult.AddResultPatternWarning(i, warning.Message, warning.Severity, warning.Type);
                                }
                            }
                        }
                    }
                }
            }

            // The overall quality uses the setup's own tolerance thresholds. These are zero with
            // the default start values, which makes any checked or failed polymorphism count.
            wellResult.SetOverallQuality(result.GetTotalQuality(wellAS.MaximalNrCheckedOrFailedForPassedQuality, wellAS.MaximalNrFailedForCheckedQuality));


            // Overall warnings are added without a region index, after all region warnings.
            List<Warning> previousRunWarnings = result.GetOverallWarnings();
            foreach (Warning warning in previousRunWarnings)
            {
                wellResult.AddWarning(warning.Message, warning.Severity, warning.Type);
            }

            return wellResult;
        }

        /// <summary>
        /// Generates a dispensation order for the sequence using the user's saved blank spacing and
        /// preferred blank order. Null or empty input and generation failures give an empty string.
        /// An invalid sequence is thrown from the Sequence constructor, which is outside the try,
        /// so it reaches the caller.
        /// </summary>
        public static string GenerateDispensationOrder(string s2a)
        {
            if (s2a == null || s2a == String.Empty)
            {
                return String.Empty;
            }

            Sequence seq = new Sequence(s2a);
            AQDispensationOrderGenerationParameters parameter = new AQDispensationOrderGenerationParameters(new AQDefaultParameters());
            parameter.ShortestDistanceBetweenBlanks = MinNrOfDispensationsBetweenBlanks;
            parameter.PreferredBlankOrder = PreferredBlankOrder;
            AQDispensationOrderGenerationInData data = new AQDispensationOrderGenerationInData(seq);
            try
            {
                AQDispensationOrderGenerationAnalysis analysis = new AQDispensationOrderGenerationAnalysis();
                AQDispensationOrderGenerationResult result = analysis.Calculate(data, parameter);
                return result.DispensationOrder;
            }
            catch (DispensationOrderException)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads a well setup from an assay design XML file: its name, notes, the first sequence
        /// and the named positions of the first top-level Entry. A missing file or a file without
        /// such an entry returns null.
        /// </summary>
        public override IWellSetup ReadFromAssayDesignDocument(string path)
        {
            if (File.Exists(path))
            {
                string fileName = Path.GetFileNameWithoutExtension(path);
                XmlTextReader reader = null;

                try
                {
                    reader = new XmlTextReader(path);

                    reader.WhitespaceHandling = WhitespaceHandling.None;
                    // With no resolver set, the reader does not fetch external DTDs or entities
                    // referenced by the file.
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                {
                                    switch (reader.Name)
                                    {
                                        case "Entry":
                                            {
                                                // Only an Entry directly under the root element is
                                                // used, and the method returns after reading it, so
                                                // any later entries are ignored.
                                                if (reader.Depth == 1)
                                                {
                                                    WellSetupBO wellSetup = new WellSetupBO();
                                                    int nrSeqs = 0;

                                                    // This inner loop reads to the end of the entry.
                                                    // Elements are matched by name and depth alone.
                                                    while (reader.Read() && reader.Depth > 1)
                                                    {
                                                        if (reader.NodeType == XmlNodeType.Element && reader.Depth == 2 && reader.Name == "EntryId")
                                                        {
                                                            wellSetup.Name = reader.ReadElementContentAsString();
                                                        }

                                                        if (reader.NodeType == XmlNodeType.Element && reader.Depth == 2 && reader.Name == "Notes")
                                                        {
                                                            wellSetup.Note = reader.ReadElementContentAsString();
                                                        }

                                                        // Only the first Sequence at depth 4 creates the
                                                        // analysis setup; later Sequence elements in the
                                                        // same entry are skipped by the nrSeqs guard.
                                                        if (reader.NodeType == XmlNodeType.Element && reader.Depth == 4 && reader.Name == "Sequence" && nrSeqs < 1)
                                                        {
                                                            nrSeqs++;

                                                            IAQWellAnalysisSetup analysisSetup = NewSetup(reader.ReadElementContentAsString());
                                                            wellSetup.AddOrReplaceWellAnalysisSetup(analysisSetup);
                                                        }

                                                        // A PositionName is applied only after a sequence
                                                        // has created a setup. Its index attribute is
                                                        // 1-based, so index="3" names polymorphism 2, and
                                                        // the name is taken from the next text node.
                                                        if (reader.NodeType == XmlNodeType.Element && reader.Depth == 4 && reader.Name == "PositionName")
                                                        {
                                                            string polymorphismName = string.Empty;
                                                            int polyIndex = -1;

                                                            reader.MoveToFirstAttribute();
                                                            if (reader.NodeType == XmlNodeType.Attribute && reader.Name == "index")
                                                            {
                                                                polyIndex = reader.ReadContentAsInt() - 1;
                                                            }

                                                            while (reader.Read() && reader.Depth >= 4)
                                                            {
                                                                if (reader.NodeType == XmlNodeType.Text)
                                                                {
                                                                    polymorphismName = reader.Value;
                                                                    break;
                                                                }
                                                            }

                                                            // The setup returned is a new object built from XML,
                                                            // so the name and the Analyze flag set on it are
                                                            // stored back with AddOrReplace below.
                                                            IAQWellAnalysisSetup analysisSetup = GetWellAnalysisSetup(wellSetup);

                                                            // Positions without text, without an index
                                                            // attribute, or read before any Sequence leave the
                                                            // setup unchanged.
                                                            if (polymorphismName != string.Empty && polyIndex != -1 && analysisSetup != null)
                                                            {
                                                                analysisSetup.SetPolymorphismName(polymorphismName, polyIndex);
                                                                analysisSetup.SetAnalyzePolymorphism(polyIndex, true);

                                                                wellSetup.AddOrReplaceWellAnalysisSetup(analysisSetup);
                                                            }
                                                        }
                                                    }

                                                    // Setting reader to null after closing keeps the
                                                    // finally block from closing it a second time.
                                                    reader.Close();
                                                    reader = null;

                                                    return wellSetup;
                                                }

                                                break;
                                            }
                                    }
                                    break;
                                }
                            case XmlNodeType.Attribute: break;
                            case XmlNodeType.Text: break;
                            case XmlNodeType.ProcessingInstruction: break;
                            case XmlNodeType.Comment: break;
                            case XmlNodeType.Document: break;
                            case XmlNodeType.DocumentType: break;
                            case XmlNodeType.DocumentFragment: break;
                            case XmlNodeType.Notation: break;
                            case XmlNodeType.Whitespace: break;
                        }
                    }
                }
                catch (PyroSmartException ex)
                {
                    throw ex;
                }
                catch (Exception ex2)
                {
                    throw new PyroSmartException(ExceptionMessages.ErrorWhenReadingFromADSWFile, ex2.InnerException);
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the dispensation index at which a given base of the region's sequence is
        /// incorporated. ggg is start minus startPos plus one, and each matching dispensation is
        /// reused for further bases until it stops matching. Example: sequence "AAC", order "AC",
        /// ggg 3: both A's match index 0, then C matches index 1, which is returned. Returns 0 if
        /// the order runs out first.
        /// </summary>
        private static int FindDispOrderPosition(int start, int startPos, SequenceRegion seqReg)
        {
            int seqReadPos = 0;
            string seq = seqReg.Representation;
            string dispO = seqReg.DispensationOrder;

            int ggg = (start - (startPos)) + 1;
            int size = dispO.Length;

            int dispOptr = 0;
            while (dispOptr < size)
            {
                if (dispO[dispOptr] == seq[seqReadPos])
                {
                    seqReadPos++;
                    if (seqReadPos == ggg || seqReadPos >= seq.Length)
                    {
                        return dispOptr; // Hit!
                    }
                }
                else
                {
                    dispOptr++;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the minimum and maximum ideal intensity for each dispensation, in the
        /// histogram's enumeration order. An invalid sequence or analysis error gives an empty
        /// list.
        /// </summary>
        public static List<ValuePair<float, float>> GetTheoreticalPeakHeights(string sequenceToAnalyze, string dispensationOrder)
        {
            try
            {
                Sequence seq = new Sequence(sequenceToAnalyze); //InvalidSequenceException
                TheoreticalHistogram theo = new TheoreticalHistogram(seq, dispensationOrder);

                List<ValuePair<float, float>> theoPeakHights = new List<ValuePair<float, float>>();

                foreach (SequenceDispensation dg in theo)
                {
                    theoPeakHights.Add(dg.GetMinMaxIdealIntensity());
                }

                return theoPeakHights;
            }
            catch (InvalidSequenceException)
            {
                return new List<ValuePair<float, float>>();
            }
            catch (AnalysisException)
            {
                return new List<ValuePair<float, float>>();
            }
        }

        #endregion

        /// <summary>
        /// Null or empty input gives null instead of a setup. Callers such as
        /// AnalyzePolymorphismsStartValues and ReadFromAssayDesignDocument receive that null.
        /// </summary>
        public static IAQWellAnalysisSetup NewSetup(string s2a)
        {
            if (string.IsNullOrEmpty(s2a))
            {
                return null;
            }
            return new AQWellAnalysisSetup(s2a);
        }

        public static void RemoveSetup(IWellSetup wellSetup)
        {
            wellSetup.RemoveWellAnalysisSetup(_type, _majorVersion, _minorVersion);
        }

        /// <summary>
        /// Returns null when there is no well setup or it holds no AQ 1.0 setup. Otherwise it
        /// returns a new AQ setup built from the stored one's XML and given the well setup's
        /// dispensation order.
        /// </summary>
        public static IAQWellAnalysisSetup GetWellAnalysisSetup(IWellSetup wellSetup)
        {
            IWellAnalysisSetup bo = null;

            if (wellSetup != null)
            {
                bo = wellSetup.GetWellAnalysisSetup(_type, _majorVersion, _minorVersion);
            }

            if (bo == null)
            {
                return null;
            }

            IAQWellAnalysisSetup setup = GetWellAnalysisSetup(bo);
            setup.SetDispOrder(wellSetup.DispensationOrder);
            
            return setup;
        }

        /// <summary>
        /// Converts any stored setup into an AQ setup by building a new AQWellAnalysisSetup from
        /// its XML.
        /// </summary>
        public static IAQWellAnalysisSetup GetWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup)
        {
            System.Xml.XmlElement xml = wellAnalysisSetup.ToXMLElement();

            IAQWellAnalysisSetup setup = new AQWellAnalysisSetup(xml);

            xml = null;

            return setup;
        }

        /// <summary>
        /// Reads the run's current AQ 1.0 setup for the well. The overload below reads the one
        /// taken from the well setup instead, and HasTheWellAnalysisSetupChanged compares the two.
        /// </summary>
        public static IAQWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            string wellPos = String.Empty;
            IWellAnalysisSetup bo = run.GetWellAnalysisSetup(wellNr, _type, _majorVersion, _minorVersion, out wellPos);
            if (bo == null)
            {
                return null;
            }
            IAQWellAnalysisSetup analysisSetup = GetWellAnalysisSetup(bo);

            return analysisSetup;
        }

        public static IAQWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(IRun run, int wellNr)
        {
            string wellPos = String.Empty;
            IWellAnalysisSetup bo = run.GetWellAnalysisSetupFromWellSetup(wellNr, _type, _majorVersion, _minorVersion, out wellPos);
            if (bo == null)
            {
                return null;
            }
            IAQWellAnalysisSetup analysisSetup = GetWellAnalysisSetup(bo);

            return analysisSetup;
        }

        public static IAQWellAnalysisResult GetLatestResult(IRun run, int wellNr)
        {
            IWellAnalysisResult bo = run.GetLatestWellAnalysisResult(wellNr, _type, _majorVersion, _minorVersion);
            if (bo == null)
            {
                return null;
            }

            return GetResult(bo);
        }

        /// <summary>
        /// Rebuilds an AQ result from the stored result's XML, creation date and creator. It then
        /// copies the method and application names and version numbers from the stored result onto
        /// it.
        /// </summary>
        public static IAQWellAnalysisResult GetResult(IWellAnalysisResult wellAnalysisResult)
        {
            System.Xml.XmlElement xml = wellAnalysisResult.ToXMLElement();

            AQWellAnalysisResult result = new AQWellAnalysisResult(xml, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);
            result.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
            result.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
            result.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
            result.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;
            result.MethodName = wellAnalysisResult.MethodName;
            result.ApplicationName = wellAnalysisResult.ApplicationName;
            result.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
            result.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
            result.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
            result.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;

            xml = null;

            return result;
        }

        /// <summary>
        /// True only when the analysis, polymorphism and dispensation-order parameters all equal
        /// the current defaults; the checks stop at the first difference. The setup must not be
        /// null, because the analysis check reads it first.
        /// </summary>
        public static bool HasTheParametersDefaultValues(IAQWellAnalysisSetup setup)
        {
            if (!HasTheAnalysisParametersDefaultValues(setup))
            {
                return false;
            }

            if (!HasThePolymorphismAnalysisParametersDefaultValues(setup))
            {
                return false;
            }

            if (!HasTheDispensationOrderAnalysisParametersDefaultValues(setup))
            {
                return false;
            }

            return true;
        }

        private static bool HasTheDispensationOrderAnalysisParametersDefaultValues(IAQWellAnalysisSetup setup)
        {
            return HasTheDispensationOrderAnalysisParametersDefaultValues(setup, 0);
        }

        /// <summary>
        /// Compares the dispensation-dependent arrays with freshly computed defaults from
        /// startDispIndex on. For example, 3 ignores the first three dispensations. A null setup,
        /// or an empty order or sequence, counts as default. The setup's arrays must be at least as
        /// long as the default arrays.
        /// </summary>
        public static bool HasTheDispensationOrderAnalysisParametersDefaultValues(IAQWellAnalysisSetup setup, int startDispIndex)
        {
            if (setup == null)
            {
                return true;
            }
            string dispOrder = setup.GetDispOrder();
            string s2a = setup.GetS2A();
            if (!string.IsNullOrEmpty(dispOrder) && !string.IsNullOrEmpty(s2a))
            {
                bool[] normalizationStart = NormalizationPeakStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < normalizationStart.Length; ++i)
                {
                    if (normalizationStart[i] != setup.NormalizationPeaks[i])
                    {
                        return false;
                    }
                }
                // BlankFail is compared with the check-limit defaults and BlankCheck with the
                // pass-limit defaults, the same pairing that
                // SetTheDispensationOrderAnalysisParametersToDefaultValues writes.
                bool[] blankFailStart = BlankCheckLimitStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < blankFailStart.Length; ++i)
                {
                    if (blankFailStart[i] != setup.BlankFail[i])
                    {
                        return false;
                    }
                }
                bool[] blankCheck = BlankPassLimitStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < blankCheck.Length; ++i)
                {
                    if (blankCheck[i] != setup.BlankCheck[i])
                    {
                        return false;
                    }
                }
                bool[] qualityPeakStart = QualityPeakStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < qualityPeakStart.Length; ++i)
                {
                    if (qualityPeakStart[i] != setup.QualityPeak[i])
                    {
                        return false;
                    }
                }
                decimal[] nonSpecificSignalSubtractionStart = NonSpecificSignalSubtractionStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < qualityPeakStart.Length; ++i)
                {
                    if (nonSpecificSignalSubtractionStart[i] != setup.NonSpecificSignalSubtraction[i])
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Every start value is read from the settings at call time. A setup made before a setting
        /// changed, such as the A-peak reduction factor, therefore no longer counts as default
        /// afterwards.
        /// </summary>
        private static bool HasTheAnalysisParametersDefaultValues(IAQWellAnalysisSetup setup)
        {
            if (setup.SignalToNoise_TemplateLimit != TemplateLimitSignalToNoiseStartValue)
            {
                return false;
            }

            if (setup.SignalToNoise_PolymorphismCheckLimit != PolymorphismPassedLimitSignalToNoiseStartValue)
            {
                return false;
            }

            if (setup.SignalToNoise_PolymorphismFailedLimit != PolymorphismCheckedSignalToNoiseStartValue)
            {
                return false;
            }

            if (setup.StringencyLevel != StringencyLevelStartValue)
            {
                return false;
            }
            
            if (setup.SNPSumDistanceStringencyValue != SNPSumStringencyStartValue)
            {
                return false;
            }

            if (setup.SNPPatternDistanceStringencyValue != SNPPatternStringencyStartValue)
            {
                return false;
            }

            if (setup.APeakReductionFactor != ApeakReductionFactorStartValue)
            {
                return false;
            }
            if (setup.RLUCutOffCheckValue != RLUCutOffCheckValueStartValue)
            {
                return false;
            }
            if (setup.RLUCutOffFailedValue != RLUCutOffFailedValueStartValue)
            {
                return false;
            }
            if (setup.MaximalNrFailedForCheckedQuality != MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrPolymorphisms()))
            {
                return false;
            }
            if (setup.MaximalNrCheckedOrFailedForPassedQuality != MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrPolymorphisms()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null setup counts as not default. For each SNP or AQ polymorphism, the name must be
        /// the SNP position prefix followed by its 1-based number (index 0 needs the prefix plus
        /// "1") and the Analyze flag must match the default. Any other polymorphism type throws
        /// UnsupportedStateException.
        /// </summary>
        private static bool HasThePolymorphismAnalysisParametersDefaultValues(IAQWellAnalysisSetup setup)
        {
            if (setup == null)
            {
                return false;
            }
            int totalNrPolymorphisms = setup.GetTotalNrPolymorphisms();
            bool[] analyzePolymorphismsDefault = AnalyzePolymorphismsStartValues(setup);
            for (int i = 0; i < totalNrPolymorphisms; ++i)
            {
                PolymorphismType type = setup.GetPolymorphismType(i);

                if (type == PolymorphismType.SNP)
                {
                    if (setup.GetPolymorphismName(i) != Resources.SNPPositionPrefix + (i + 1))
                    {
                        return false;
                    }

                    if (setup.GetAnalyzePolymorphism(i) != analyzePolymorphismsDefault[i])
                    {
                        return false;
                    }
                }
                else if (type == PolymorphismType.AQ)
                {
                    if (setup.GetPolymorphismName(i) != Resources.SNPPositionPrefix + (i + 1))
                    {
                        return false;
                    }

                    if (setup.GetAnalyzePolymorphism(i) != analyzePolymorphismsDefault[i])
                    {
                        return false;
                    }
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
                }
            }

            return true;
        }

        /// <summary>
        /// Reports whether the run's current setup for the well differs from the one taken from the
        /// well setup.
        /// </summary>
        public static bool HasTheWellAnalysisSetupChanged(IRun run, int wellNr, bool includeDispOrder)
        {
            IAQWellAnalysisSetup current = GetWellAnalysisSetup(run, wellNr);
            IAQWellAnalysisSetup oldCurrent = GetWellAnalysisSetupFromWellSetup(run, wellNr);

            return HasTheWellAnalysisSetupChanged(current, oldCurrent, includeDispOrder);
        }

        /// <summary>
        /// With no current setup, nothing counts as changed. Without an old setup, the current one
        /// is compared with a default setup built from its own sequence and dispensation order, so
        /// only user edits register as changes.
        /// </summary>
        public static bool HasTheWellAnalysisSetupChanged(IAQWellAnalysisSetup current, IAQWellAnalysisSetup oldCurrent, bool includeDispOrder)
        {
            if (current != null)
            {
                if (oldCurrent != null)
                {
                    return !current.Equal(oldCurrent, includeDispOrder);
                }
                else
                {
                    oldCurrent = CreateDefaultAnalysisSetupFromSetup(current);
                    return !current.Equal(oldCurrent, includeDispOrder);
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a new setup from the same sequence and dispensation order and resets it to
        /// defaults; the given setup is left unchanged.
        /// </summary>
        public static IAQWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup(IAQWellAnalysisSetup current)
        {
            AQWellAnalysisSetup oldCurrent = new AQWellAnalysisSetup(current.GetS2A());
            oldCurrent.SetDispOrder(current.GetDispOrder());
            oldCurrent.ToDefault();
            return oldCurrent;
        }

        /// <summary>
        /// Resets the five per-dispensation arrays to their defaults. Without a dispensation order
        /// or sequence, they become empty arrays, keeping them consistent with an empty order.
        /// </summary>
        public static void SetTheDispensationOrderAnalysisParametersToDefaultValues(IAQWellAnalysisSetup setup)
        {
            if (setup == null)
            {
                return;
            }
            string dispOrder = setup.GetDispOrder();
            string s2a = setup.GetS2A();
            if (!string.IsNullOrEmpty(dispOrder) && !string.IsNullOrEmpty(s2a))
            {
                setup.NormalizationPeaks = NormalizationPeakStartValues(s2a, dispOrder);
                setup.NonSpecificSignalSubtraction = NonSpecificSignalSubtractionStartValues(s2a, dispOrder);
                setup.BlankFail = BlankCheckLimitStartValues(s2a, dispOrder);
                setup.BlankCheck = BlankPassLimitStartValues(s2a, dispOrder);
                setup.QualityPeak = QualityPeakStartValues(s2a, dispOrder);
            }
            else
            {
                setup.NormalizationPeaks = new bool[0];
                setup.NonSpecificSignalSubtraction = new decimal[0];
                setup.BlankFail = new bool[0];
                setup.BlankCheck = new bool[0];
                setup.QualityPeak = new bool[0];
            }
        }

        /// <summary>
        /// Copies every analysis start value from the current settings into the setup. The setup
        /// must not be null.
        /// </summary>
        public static void SetTheAnalysisParametersToDefaultValues(IAQWellAnalysisSetup setup)
        {
            setup.SignalToNoise_TemplateLimit = TemplateLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismCheckLimit = PolymorphismPassedLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismFailedLimit = PolymorphismCheckedSignalToNoiseStartValue;
            setup.StringencyLevel = StringencyLevelStartValue;
            setup.SNPSumDistanceStringencyValue = SNPSumStringencyStartValue;
            setup.SNPPatternDistanceStringencyValue = SNPPatternStringencyStartValue;
            setup.APeakReductionFactor = ApeakReductionFactorStartValue;
            setup.RLUCutOffCheckValue = RLUCutOffCheckValueStartValue;
            setup.RLUCutOffFailedValue = RLUCutOffFailedValueStartValue;
            setup.MaximalNrFailedForCheckedQuality = MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrPolymorphisms());
            setup.MaximalNrCheckedOrFailedForPassedQuality = MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrPolymorphisms());            
        }

        /// <summary>
        /// Resets only the Analyze flags of SNP and AQ polymorphisms and leaves their names
        /// unchanged. HasThePolymorphismAnalysisParametersDefaultValues also checks names, so it
        /// can still return false after this call. Any other type throws UnsupportedStateException.
        /// </summary>
        public static void SetThePolymorphismAnalysisParametersToDefaultValues(IAQWellAnalysisSetup setup)
        {
            if (setup != null)
            {
                int totalNrPolymorphisms = setup.GetTotalNrPolymorphisms();
                bool[] analyzePolymorphismsDefault = AnalyzePolymorphismsStartValues(setup);
                for (int i = 0; i < totalNrPolymorphisms; ++i)
                {
                    PolymorphismType type = setup.GetPolymorphismType(i);

                    if (type == PolymorphismType.SNP)
                    {
                        setup.SetAnalyzePolymorphism(i, analyzePolymorphismsDefault[i]);
                    }
                    else if (type == PolymorphismType.AQ)
                    {
                        setup.SetAnalyzePolymorphism(i, analyzePolymorphismsDefault[i]);
                    }
                    else
                    {
                        throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
                    }
                }
            }
        }

        #region IApplicationAnalysisWithS2A Members

        /// <summary>
        /// Exposes the key constants that identify this application's setups and results.
        /// </summary>
        public static String Type { get { return _type; } }
        public static int MajorVersion { get { return _majorVersion; } }
        public static int MinorVersion { get { return _minorVersion; } }
       

        /// <summary>
        /// Instance entry point for the interface, which forwards to the static sequence check.
        /// </summary>
        public bool ValidateSequenceToAnalyze(string s2a)
        {
            return ValidateS2A(s2a);
        }

        /// <summary>
        /// Returns null for a null or empty sequence, as NewSetup does.
        /// </summary>
        public IPolymorphismWellAnalysisSetup GetNewSetup(string sequenceToAnalyze)
        {
            return NewSetup(sequenceToAnalyze);
        }

        #endregion
    }
}
