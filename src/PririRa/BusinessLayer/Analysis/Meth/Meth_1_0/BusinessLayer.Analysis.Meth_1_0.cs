using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using PririRa.Analysis.AnalysisMethods;
using PririRa.Analysis.AnalysisMethods.MethylationAnalysis;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpN_1_0;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Helpers;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0
{
    /// <summary>
    /// Shared entry point for methylation analysis, version 1.0. It builds per-dispensation start
    /// values from a sequence and order, runs the analysis for a well and converts results and
    /// setups between their stored XML form and CpG or CpN objects.
    /// </summary>
    public abstract class Analysis : BaseAnalysis
    {
        private const string AnalysisType = "Meth";

        /// <summary>
        /// Element and attribute names of the assay design document read by
        /// ReadFromAssayDesignDocument.
        /// </summary>
        private const string AssayElemPosName = "Name";
        private const string AssayElem = "Element";
        private const string AssayOrgTemplate = "Template";
        private const string AssayTemPos = "Sequence";
        private const string AssayAnalysisParameters = "Analysis";
        private const string AssayElementInstance = "ElementInstance";
        private const string AssayAssayElement = "Sequence";
        private const string AssayAssayComment = "PositionName";
        private const string AssayVarPosIndex = "index";

        /// <summary>
        /// Setups and results are looked up under these version numbers.
        /// </summary>
        private const Int32 MinimumMajorVersion = 1;

        private const Int32 MinimumMinorVersion = 0;

        /// <summary>
        /// Gets the analysis type.
        /// </summary>
        public static String Type
        {
            get
            {
                return AnalysisType;
            }
        }

        /// <summary>
        /// Gets the major version of the analysis.
        /// </summary>
        public static Int32 MajorVersion
        {
            get
            {
                return MinimumMajorVersion;
            }
        }

        /// <summary>
        /// Gets the minor version of the analysis.
        /// </summary>
        public static Int32 MinorVersion
        {
            get
            {
                return MinimumMinorVersion;
            }
        }

        #region Start Values for Reference and Normalization Peaks

        /// <summary>
        /// Enable the dispensations for selection as normalization peak.
        /// </summary>
        /// <param name="s2a">The sequence to analyze.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>
        /// An array with the start values for selection of normalization peaks.
        /// </returns>
        public static Boolean[] EnableDispensationsForSelectionAsNormalizationPeak(String s2a, String dispensationOrder)
        {
            // Any InvalidSequenceException or AnalysisException gives an empty array, so callers
            // must accept an array whose length differs from the dispensation order.
            var mData = new MethDetermineUseOfPeaksInData();

            try
            {
                var seqToAnalyze = new CpNSequence(s2a);
                mData.TheoreticalHistogram = new TheoreticalHistogram(seqToAnalyze, dispensationOrder);

                // Always uses the ID default parameters, whatever the configured system type.
                var parms = new MethDetermineUseOfPeaksParameters(new MethDefaultParametersId());

                var                     res  = DetermineUseOfPeaksAnalysis.Calculate(mData, parms);

                return res.ScalePeaks;
            }
            catch (InvalidSequenceException)
            {
                return new Boolean[0];
            }
            catch (AnalysisException)
            {
                return new Boolean[0];
            }
        }

        /// <summary>
        /// Enable the dispensations for selection as reference peak.
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="multiShotDispensationOrder">The multi shot dispensation order.</param>
        /// <returns>
        /// An array with the start values for selection of reference peaks.
        /// </returns>
        public static Boolean[] EnableDispensationsForSelectionAsReferencePeak(String s2a, String dispensationOrder, String multiShotDispensationOrder)
        {
            try
            {
                var mData = new MethDetermineUseOfPeaksInData();
                var seqToAnalyze = new CpNSequence(s2a);
                // Reference peaks need the methylation histogram together with the sequence and
                // the multi-shot order; the normalization and quality variants use the plain
                // histogram.
                mData.TheoreticalHistogram = new MethTheoreticalHistogram(seqToAnalyze, dispensationOrder);
                mData.SequenceToAnalyze = seqToAnalyze;
                mData.MultiShotDispensationOrder = multiShotDispensationOrder;
                var                     parms             = new MethDetermineUseOfPeaksParameters(new MethDefaultParametersId());
                var                     res               = MethDetermineUseOfPeaksAnalysis.Calculate(mData, parms);

                var retval = new Boolean[res.ScalePeaks.Length];
                for (Int32 i = 0; i < retval.Length; i++)
                {
                    retval[i] = (res.QualityPeaks[i] || res.ScalePeaks[i]);
                }

                return retval;
            }
            catch (InvalidSequenceException)
            {
                return new Boolean[0];
            }
            catch (AnalysisException)
            {
                return new Boolean[0];
            }
        }

        /// <summary>
        /// Enable the dispensations for selection as possible bisulfite controls.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>
        /// An array with the start values for selection of bisulfite controls.
        /// </returns>
        public static Boolean[] EnableDispensationsForSelectionAsPossibleBisulfiteControls(String s2a, String dispensationOrder)
        {
            // Same as the three-argument overload with an empty sequence before bisulfite
            // treatment.
            return EnableDispensationsForSelectionAsPossibleBisulfiteControls(s2a, String.Empty, dispensationOrder);
        }

        /// <summary>
        /// Enable the dispensations for selection as possible bisulfite controls.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="sbbt">The sequence before bisulfite treatment.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>
        /// An array with the start values for selection of bisulfite controls.
        /// </returns>
        public static Boolean[] EnableDispensationsForSelectionAsPossibleBisulfiteControls(String s2a, String sbbt, String dispensationOrder)
        {
            try
            {
                // Parameters follow the configured system type, unlike the normalization and
                // quality variants.
                var parms             = new MethDetermineUseOfPeaksParameters(GetMethDefaultParameters());
                var                     control           = MethDetermineUseOfPeaksAnalysis.GetPossibleBisulfiteControlsPositions(s2a, sbbt, dispensationOrder, parms);
                return control;
            }
            catch (InvalidSequenceException)
            {
                return new Boolean[0];
            }
            catch (AnalysisException)
            {
                return new Boolean[0];
            }
            
        }

        /// <summary>
        /// Enable the dispensations for selection as bisulfite controls.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="sbbt">The sbbt.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>
        /// An array with the start values for selection of bisulfite controls.
        /// </returns>
        public static Boolean[] EnableDispensationsForSelectionAsBisulfiteControls(String s2a, String sbbt, String dispensationOrder)
        {
            try
            {
                var parms             = new MethDetermineUseOfPeaksParameters(GetMethDefaultParameters());
                String                   controlType;
                var                     control           = MethDetermineUseOfPeaksAnalysis.GetBisulfiteTreatmentControls(s2a, sbbt, dispensationOrder, parms, out controlType);

                var retval = new Boolean[control.Length];
                for (Int32 i = 0; i < retval.Length; i++)
                {
                    if (control[i])
                    {
                        retval[i] = true;
                        break;
                    }
                }

                return retval;
            }
            catch (InvalidSequenceException)
            {
                return new Boolean[0];
            }
            catch (AnalysisException)
            {
                return new Boolean[0];
            }
        }

        /// <summary>
        /// Enable the dispensations for selection as quality peak.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>
        /// An array with the start values for selection of quality peaks.
        /// </returns>
        public static Boolean[] EnableDispensationsForQualityPeak(String s2a, String dispensationOrder)
        {
            try
            {
                var mData = new MethDetermineUseOfPeaksInData();
                // Built directly from the text without CpNSequence validation; invalid input still
                // ends in an empty array through the catches.
                mData.TheoreticalHistogram = new TheoreticalHistogram(new Sequence(s2a), dispensationOrder);

                var parms = new MethDetermineUseOfPeaksParameters(new MethDefaultParametersId());
                var                     res               = DetermineUseOfPeaksAnalysis.Calculate(mData, parms);

                return res.QualityPeaks;
            }
            catch (InvalidSequenceException)
            {
                return new Boolean[0];
            }
            catch (AnalysisException)
            {
                return new Boolean[0];
            }
        }

        /// <summary>
        /// Enable the dispensations for selection as bisulfite treatment control positions.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="sbbt">The sbbt.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>
        /// An array with the start values for selection of bisulfite treatment control positions.
        /// </returns>
        public static Boolean[] EnableDispensationsForSelectionAsBisulfiteTreatmentControlPositions(String s2a, String sbbt, String dispensationOrder)
        {
            try
            {
                // An invalid sequence or analysis failure gives an empty array instead of an
                // exception.
                var mData = new MethDetermineUseOfPeaksInData();
                mData.TheoreticalHistogram = new TheoreticalHistogram(new Sequence(s2a), dispensationOrder);
                mData.SequenceBeforeBisulfiteTreatment = sbbt;

                var parms             = new MethDetermineUseOfPeaksParameters(new MethDefaultParametersId());
                return MethDetermineUseOfPeaksAnalysis.GetBisulfiteTreatmentControls(mData, parms);

            }
            catch (InvalidSequenceException)
            {
                return new Boolean[0];
            }
            catch (AnalysisException)
            {
                return new Boolean[0];
            }
        }

        #region New Value Sets
        internal static Boolean[] NormalizationPeakStartValues(String s2a, String dispensationOrder)
        {
            return EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
        }

        internal static Boolean[] NewNormalizationPeakValues(String s2a, String oldDispOrder, String dispensationOrder, Boolean[] oldNormalizationPeaks)
        {
            // Without a sequence or order there is nothing to align against, so the result is
            // empty.
            if (String.IsNullOrEmpty(s2a) || String.IsNullOrEmpty(dispensationOrder))
            {
                return new Boolean[0];
            }

            var normalizationPeakStartValues = EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
            // newValues is the same array as normalizationPeakStartValues, not a copy. This works
            // because each index is read once and then overwritten in the same iteration.
            var newValues = normalizationPeakStartValues;
            // A missing old selection gives plain start values.
            if (oldNormalizationPeaks == null)
            {
                return normalizationPeakStartValues;
            }

            for (var i = 0; i < newValues.Length && i < oldNormalizationPeaks.Length && oldDispOrder[i] == dispensationOrder[i]; i++)
            {
                if (normalizationPeakStartValues[i])
                {
                    newValues[i] = oldNormalizationPeaks[i];
                }
                else
                {
                    newValues[i] = false;
                }
            }

            return newValues;
        }

        internal static Boolean[] ReferencePeakStartValues(String s2a, String dispensationOrder, String multiShotDispensationOrder)
        {
            return EnableDispensationsForSelectionAsReferencePeak(s2a, dispensationOrder, multiShotDispensationOrder);
        }
        #endregion
        internal static Boolean[] BisulfitTreatmentControlStartValues(String s2a, String sbbt, String dispensationOrder)
        {
            return EnableDispensationsForSelectionAsBisulfiteControls(s2a, sbbt, dispensationOrder);
        }

        internal static Decimal[] NonSpecificSignalSubtractionStartValues(String s2a, String dispensationOrder)
        {
            // Start value is zero subtraction for every dispensation; s2a is not used.
            var nrDisp = dispensationOrder.Length;
            var startValues = new Decimal[nrDisp];
            for (var i = 0; i < nrDisp; i++)
            {
                startValues[i] = new Decimal(0);
            }

            return startValues;
        }

        internal static Decimal[] NewNonSpecificSignalSubtractionValues(String s2a, String oldDispOrder, String dispensationOrder, Decimal[] oldNonSpecificSignalSubtractionValues)
        {
            if (String.IsNullOrEmpty(s2a) || String.IsNullOrEmpty(dispensationOrder))
            {
                return new Decimal[0];
            }

            var nrdisp = dispensationOrder.Length;
            var newValues = new Decimal[nrdisp];
            for (var i = 0; i < nrdisp && oldNonSpecificSignalSubtractionValues.Length > i && oldDispOrder[i] == dispensationOrder[i]; i++)
            {
                newValues[i] = new Decimal(0);
                if (oldNonSpecificSignalSubtractionValues.Length > i)
                {
                    newValues[i] = oldNonSpecificSignalSubtractionValues[i];
                }
            }

            return newValues;
        }

        internal static Boolean[] QualityPeakStartValues(String s2a, String dispensationOrder)
        {
            return EnableDispensationsForQualityPeak(s2a, dispensationOrder);
        }

        internal static Boolean[] NewQualityPeakValues(String s2a, String oldDispOrder, String dispensationOrder, Boolean[] oldQualityPeaks)
        {
            if (String.IsNullOrEmpty(s2a) || String.IsNullOrEmpty(dispensationOrder))
            {
                return new Boolean[0];
            }

            var qualityPeakStartValues = EnableDispensationsForQualityPeak(s2a, dispensationOrder);
            var newValues = qualityPeakStartValues;

            if (oldQualityPeaks == null)
            {
                return qualityPeakStartValues;
            }

            for (var i = 0; i < newValues.Length && i < oldQualityPeaks.Length && oldDispOrder[i] == dispensationOrder[i]; i++)
            {
                if (oldQualityPeaks.Length > i)
                {
                    if (qualityPeakStartValues[i])
                    {
                        newValues[i] = oldQualityPeaks[i];
                    }
                    else
                    {
                        newValues[i] = false;
                    }
                }
            }

            return newValues;
        }

        internal static Boolean[] NewBisulfiteTreatmentControls(String s2a, String sbbt, String oldDispensationOrder, String newDispensationOrder, Boolean[] oldBisulfiteTreatmentControls)
        {
            // An empty sequence or new order gives an empty array.
            if (String.IsNullOrEmpty(s2a) || String.IsNullOrEmpty(newDispensationOrder))
            {
                return new Boolean[0];
            }

            var retval = new Boolean[newDispensationOrder.Length];

            if (oldBisulfiteTreatmentControls == null)
            {
                return retval;
            }

            for (var i = 0; i < retval.Length; i++)
            {
                if (oldBisulfiteTreatmentControls.Length > i && oldDispensationOrder[i] == newDispensationOrder[i])
                {
                    if (oldBisulfiteTreatmentControls.Length > i)
                    {
                        retval[i] = oldBisulfiteTreatmentControls[i];
                    }
                    continue;
                }

                var oldIndexWithThrueValue = oldBisulfiteTreatmentControls.ToList().IndexOf(true);

                if (oldIndexWithThrueValue >= i || oldIndexWithThrueValue == -1)
                {
                    retval = BisulfitTreatmentControlStartValues(s2a, sbbt, newDispensationOrder);
                }
            }
            return retval;
        }

        internal static Boolean[] NewBisulfiteTreatmentControlPositions(String s2a, String sbbt, String oldDispOrder, String dispensationOrder, Boolean[] oldBisulfiteTreatmentControlPositions)
        {
            // An empty sequence or order gives an empty array.
            if (String.IsNullOrEmpty(s2a) || String.IsNullOrEmpty(dispensationOrder))
            {
                return new Boolean[0];
            }

            var btcp = new Boolean[dispensationOrder.Length];

            if (oldBisulfiteTreatmentControlPositions != null)
            {
                for (var i = 0; i < btcp.Length && i < oldBisulfiteTreatmentControlPositions.Length && oldDispOrder[i] == dispensationOrder[i]; i++)
                {
                    if (oldBisulfiteTreatmentControlPositions.Length > i)
                    {
                        btcp[i] = oldBisulfiteTreatmentControlPositions[i];
                    }
                }
            }
            
            return btcp;
        }

        internal static Boolean[] BlankPassLimitStartValues(String s2a, String dispensationOrder)
        {
            // Every blank starts enabled; only the order length matters.
            var nrDisp = dispensationOrder.Length;
            var startValues = new Boolean[nrDisp];
            for (var i = 0; i < nrDisp; i++)
            {
                startValues[i] = true;
            }

            return startValues;
        }

        internal static Boolean[] BlankCheckLimitStartValues(String s2a, String dispensationOrder)
        {
            // Every blank starts enabled; only the order length matters.
            var nrDisp = dispensationOrder.Length;
            var startValues = new Boolean[nrDisp];
            for (var i = 0; i < nrDisp; i++)
            {
                startValues[i] = true;
            }

            return startValues;
        }

        #endregion

        #region Start Values for Quality parameters

        /// <summary>
        /// Gets the ignore high pre sequencing signal start value from the settings.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the parameter should be set to true, otherwise <c>false</c>.
        /// </value>
        public static Boolean IgnoreHighPreSequencingSignalStartValue
        {
            get
            {
                // Q24 systems read the Q24 settings, and every other system type reads the ID
                // settings.
                if (SystemSettings.Value.SystemType == Utils.Instrument.SystemType.Q24)
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal;
                else
                    return GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal;
            }
        }

        /// <summary>
        /// Gets the save ignored warnings start value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if warnings and errors should be saved when feature is activated; otherwise <c>false</c>.
        /// </value>
        public static Boolean SaveIgnoredWarningsStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == Utils.Instrument.SystemType.Q24)
                    return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings;
                else
                    return GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings;
            }
        }

        /// <summary>
        /// Gets the ignore low signal to noise ratio start value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the parameter should be set to true, otherwise <c>false</c>
        /// </value>
        public static Boolean IgnoreLowSignalToNoiseRatioStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == Utils.Instrument.SystemType.Q24)
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio;
                else
                    return GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio;
            }
        }


        /// <summary>
        /// Gets the ignore initial baseline drift start value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the parameter should be set to true, otherwise <c>false</c>.
        /// </value>
        public static Boolean IgnoreInitialBaselineDriftStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == Utils.Instrument.SystemType.Q24)
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift;
                else
                    return GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift;
            }
        }

        /// <summary>
        /// Gets the ignore possible dispensation errors start value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the parameter should be set to true, otherwise <c>false</c>.
        /// </value>
        public static Boolean IgnorePossibleDispensationErrorsStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == Utils.Instrument.SystemType.Q24)
                    return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors;
                else
                    return GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors;
            }
        }

        /// <summary>
        /// Gets the ignore wide peaks start value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the parameter should be set to true, otherwise <c>false</c>.
        /// </value>
        public static Boolean IgnoreWidePeaksStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == Utils.Instrument.SystemType.Q24)
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks;
                else
                    return GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks;
            }
        }

        /// <summary>
        /// Gets the template limit start value.
        /// </summary>
        /// <value>
        /// The template limit start value from the settings.
        /// </value>
        public static Decimal TemplateLimitSignalToNoiseStartValue
        {
            get
            {

                return MethAnalysis_1_0_Settings.Value.SignalToNoise_TemplateLimit;
            }
        }

        /// <summary>
        /// Gets the signal to noise start value for 'Passed' in Polymorphism analysis.
        /// </summary>
        /// <value>
        /// The 'Passed' signal to noise value from the settings.
        /// </value>
        public static Decimal PolymorphismPassedLimitSignalToNoiseStartValue
        {
            get
            {
                return MethAnalysis_1_0_Settings.Value.SignalToNoise_PolymorphismCheckLimit;
            }
        }

        /// <summary>
        /// Gets the start value for 'Checked' in Polymorphism analysis.
        /// </summary>
        /// <value>
        /// The 'To Be Checked' signal to noise start value from the settings.
        /// </value>
        public static Decimal PolymorphismCheckedSignalToNoiseStartValue
        {
            get
            {
                return MethAnalysis_1_0_Settings.Value.SignalToNoise_PolymorphismFailedLimit;
            }
        }

        /// <summary>
        /// Gets the stringency start value.
        /// </summary>
        /// <value>
        /// The stringency start value from the settings.
        /// </value>
        public static StringencyLevel StringencyLevelStartValue
        {
            get
            {
                return MethAnalysis_1_0_Settings.Value.StringencyLevel;
            }
        }

        /// <summary>
        /// Gets the meth site pattern deviation start value.
        /// </summary>
        /// <value>
        /// The meth pattern deviation start value.
        /// </value>
        public static StringencyValue SitePatternStringencyStartValue
        {
            get
            {
                var currentStringency = MethAnalysis_1_0_Settings.Value.StringencyLevel;
                // A user-defined stringency level has no mapped value, so Medium is used.
                if (currentStringency == StringencyLevel.UserDefined)
                    return StringencyValue.Medium;

                // Converts the level to the CpG wrapper's level type and back to a value. For any
                // level other than UserDefined, the result follows the configured level.
                return CpG_1_0.CpG_1_0_Wrapper.ToStringencyValue(CpG_1_0.CpG_1_0_Wrapper.ToStringencyValue(CpG_1_0.CpG_1_0_Wrapper.ToStringencyLevel(currentStringency)));
            }
        }

        /// <summary>
        /// Gets the meth Sum stringency start value.
        /// </summary>
        /// <value>
        /// The meth Sum stringency start value.
        /// </value>
        public static StringencyValue SiteSumStringencyStartValue
        {
            get
            {
                var currentStringency = MethAnalysis_1_0_Settings.Value.StringencyLevel;
                if (currentStringency == StringencyLevel.UserDefined)
                    return StringencyValue.Medium;

                return CpG_1_0.CpG_1_0_Wrapper.ToStringencyValue(CpG_1_0.CpG_1_0_Wrapper.ToStringencyValue(CpG_1_0.CpG_1_0_Wrapper.ToStringencyLevel(currentStringency)));
            }
        }

        /// <summary>
        /// Gets the A peak reduction factor start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>
        /// The A peak reduction factor from the user settings.
        /// </returns>
        public static Decimal GetApeakReductionFactorStartValue(Utils.Instrument.SystemType systemType)
        {
            // Only Id and Q24 have user-scoped values; any other system type throws.
            switch (systemType)
            {
                case Utils.Instrument.SystemType.Id:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;
                case Utils.Instrument.SystemType.Q24:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor;
                default:
                    throw new PyroSmartAnalysisException("Could not find correct APeakReductionFactor");
            }
        }

        /// <summary>
        /// Gets the RLU cut off check value start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>The RLU cut off check value from the user settings.</returns>
        public static Decimal GetRLUCutOffCheckValueStartValue(Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case Utils.Instrument.SystemType.Id:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit;
                case Utils.Instrument.SystemType.Q24:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit;
                default:
                    throw new PyroSmartAnalysisException("Could not find correct RLUCutOffCheckValue");
            }
        }

        /// <summary>
        /// Gets the RLU cut off failed value start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>The RLU cut off failed value from the user settings.</returns>
        public static Decimal GetRLUCutOffFailedValueStartValue(Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case Utils.Instrument.SystemType.Id:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit;
                case Utils.Instrument.SystemType.Q24:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit;
                default:
                    throw new PyroSmartAnalysisException("Could not find correct RLUCutOffFailedValue");
            }
        }

        /// <summary>
        /// Gets the bisulfite treatment control check level start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>
        /// The bisulfiteTreatmentControlCheckLevel from the user settings.
        /// </returns>
        public static Decimal GetBisulfiteTreatmentControlCheckLevelStartValue(Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case Utils.Instrument.SystemType.Id:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlCheckLimit;
                case Utils.Instrument.SystemType.Q24:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlCheckLimit;
                default:
                    throw new PyroSmartAnalysisException("Could not find correct BisulfiteTreatmentControlCheckLevel");
            }
        }

        /// <summary>
        /// Gets the bisulfite treatment control 'Fail' level start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>The bisulfiteTreatmentControl 'Fail' level from the user settings.</returns>
        public static Decimal GetBisulfiteTreatmentControlFailedLevelStartValue(Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case Utils.Instrument.SystemType.Id:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlFailLimit;
                case Utils.Instrument.SystemType.Q24:
                    return (Decimal)MethUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlFailLimit;
                default:
                    throw new PyroSmartAnalysisException("Could not find correct BisulfiteTreatmentControlCheckLevel");
            }
        }

        /// <summary>
        /// Gets the maximum nr failed or check to be checked to get quality passed start value.
        /// </summary>
        /// <param name="nrSites">The nr sites.</param>
        /// <returns>The maximalNrCheckedOrFailedForPassedQuality value</returns>
        public static Int32 MaximalNrFailedOrCheckForPassedQualityStartValue(Int32 nrSites)
        {
            // The start value is 0 for any number of sites, so a single checked or failed site
            // prevents Passed.
            return 0;
        }

        /// <summary>
        /// Gets the maximum nr failed to be checked quality start value.
        /// </summary>
        /// <param name="nrSites">The nr sites.</param>
        /// <returns>The maximalNrFailedForCheckQuality value</returns>
        public static Int32 MaximalNrFailedForCheckQualityStartValue(Int32 nrSites)
        {
            // The start value is 0 for any number of sites, so a single failed site prevents
            // Checked.
            return 0;
        }

        #region Blank set up

        /// <summary>
        /// Gets or sets the min nr dispensations between blanks.
        /// </summary>
        /// <value>The min nr dispensations between blanks.</value>
        public static Int32 MinNrOfDispensationsBetweenBlanks
        {
            get
            {
                var parms = MethUserScopedDispensationSpecificParameters.Value;
                return parms.ShortestDistanceBetweenBlanks;
            }
            // The setter saves the user-scoped settings right away, so the new value is stored at
            // once.
            set
            {
                var parms = MethUserScopedDispensationSpecificParameters.Value;
                parms.ShortestDistanceBetweenBlanks = value;
                parms.Save();
            }
        }

        /// <summary>
        /// Gets or sets the preferred forward blank order.
        /// </summary>
        /// <value>The preferred forward blank order.</value>
        public static String PreferredForwardBlankOrder
        {
            get
            {
                var parms = MethUserScopedDispensationSpecificParameters.Value;
                return parms.PreferredForwardBlankOrder;
            }
            // The setter saves the user-scoped settings right away.
            set
            {
                var parms = MethUserScopedDispensationSpecificParameters.Value;
                parms.PreferredForwardBlankOrder = value;
                parms.Save();
            }
        }

        /// <summary>
        /// Gets or sets the preferred reverse blank order.
        /// </summary>
        /// <value>The preferred reverse blank order.</value>
        public static String PreferredReverseBlankOrder
        {
            get
            {
                var parms = MethUserScopedDispensationSpecificParameters.Value;
                return parms.PreferredReverseBlankOrder;
            }
            // The setter saves the user-scoped settings right away.
            set
            {
                var parms = MethUserScopedDispensationSpecificParameters.Value;
                parms.PreferredReverseBlankOrder = value;
                parms.Save();
            }
        }

        #endregion

        /// <summary>
        /// Gets the start value for the polymorphism analysis parameter low normal methylation.
        /// </summary>
        public static Decimal LowNormalMethylationStartValue
        {
            get
            {
                return MethAnalysis_1_0_Settings.Value.LowNormalMethylationValue;
            }
        }

        /// <summary>
        /// Gets the start value for the polymorphism analysis parameter high normal methylation.
        /// </summary>
        public static Decimal HighNormalMethylationStartValue
        {
            get
            {
                return MethAnalysis_1_0_Settings.Value.HighNormalMethylationValue;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [dispensation order matches].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [dispensation order matches]; otherwise, <c>false</c>.
        /// </value>
        public static Boolean DispensationOrderMatches { get; set; }

        /// <summary>
        /// Analyzes the polymorphisms start values.
        /// </summary>
        /// <param name="setup">The well analysis setup with region information.</param>
        /// <returns>
        /// Returns an array that hold the information if a SNP/A/Q/SE should be analyzed for the given setup.
        /// </returns>
        public static Boolean[] AnalyzePolymorphismsStartValues(IMethylationWellAnalysisSetup setup)
        {
            Boolean[] analyze = new Boolean[setup.GetTotalNrPolymorphisms()];

            // Initialize all to false
            for (Int32 i = 0; i < analyze.Length; i++)
            {
                analyze[i] = false;
            }

            var nrRegions = setup.GetNrRegions();
            for (var regionTel = 0; regionTel < nrRegions; regionTel++)
            {
                var indexes = setup.GetIndexesForPolymorphismsInRegion(regionTel);
                for (Int32 i = 0; i < indexes.Length; i++)
                {
                    if (indexes.Length > 1)
                    {
                        analyze[indexes[i]] = false; // only one parameterset by region
                    }

                    if (setup.GetPolymorphismType(indexes[i]) == PolymorphismType.A)
                    {
                        analyze[indexes[i]] = false;
                    }

                    if (setup.GetPolymorphismType(indexes[i]) == PolymorphismType.Q
                        || setup.GetPolymorphismType(indexes[i]) == PolymorphismType.SE)
                    {
                        if (setup.GetPolymorphismAlleles(indexes[i]).Length != 2)
                        {
                            analyze[indexes[i]] = false;
                        }
                        else
                        {
                            analyze[indexes[i]] = true;
                        }
                    }
                }
            }

            return analyze;
        }

        #endregion

        #region Wellanalysissetup and resultHandling

        /// <summary>
        /// Analyzes the well.
        /// </summary>
        /// <param name="run">The run holding the well data.</param>
        /// <param name="wellNr">The well number.</param>
        /// <param name="wellAS">The well analysis setup.</param>
        /// <returns><c>true</c> if well was successfully analyzed; otherwise <c>false</c>.</returns>
        public static Boolean AnalyzeWell(IRun run, Int32 wellNr, IMethylationWellAnalysisSetup wellAS)
        {
            // Missing input is reported as "not analyzed" rather than as an exception.
            if (run == null || wellAS == null)
            {
                return false;
            }
            var wellObj = run.GetWellData(wellNr);

            /**
            * Check if dispensation order of the well analysis setup is matching the one in the well data.
            */
            if (!wellAS.GetDispOrder().StartsWith(wellObj.GetDispensationOrderWithoutES()))
            {
                DispensationOrderMatches = false;
                return false;
            }

            DispensationOrderMatches = true;

            IAnalysisMethod analysisMethod = new MethAnalysisMethod();

            var d = new MethAnalysisInData(wellObj.GetInstensities(),
                                           wellObj.GetIntensityTimestamps(),
                                           wellObj.GetDispensationMoments(),
                                           wellObj.GetDispensationOrder(),
                                           wellAS.GetMultiShotDispensationOrder(),
                                           wellAS.GetSequenceToAnalyze(),
                                           wellAS.SequenceBeforeBisulfiteTreatment);

            ISetMethAnalysisMethodParameters parm = new MethAnalysisParameters(GetMethDefaultParameters());

            parm.RunName = run.Name;
            parm.WellNr = wellNr;
            parm.AnalyzePolymorphismIndices = wellAS.GetAnalyzePolymorphisms();
            parm.APeakReductionFactor = (Double)wellAS.APeakReductionFactor;
            parm.RLUCutOffLimits = new ValuePair<Double, Double>((Double)wellAS.RLUCutOffCheckValue, (Double)wellAS.RLUCutOffFailedValue);
            parm.BisulfiteConversionControlLimits = new ValuePair<Double, Double>((Double)wellAS.BisulfiteTreatmentControlCheckLevel, (Double)wellAS.BisulfiteTreatmentControlFailedLevel);
            parm.UserDefinedQualityPeaks = wellAS.QualityPeak;
            parm.UserDefinedScalePeaks = wellAS.NormalizationPeaks;
            parm.UserDefinedBisulfiteControls = wellAS.BisulfiteTreatmentControls;
            parm.NormalizationDeviationStringencyLevel = wellAS.SiteSumDistanceStringencyValue;
            parm.PatternDeviationStringencyLevel = wellAS.SitePatternDistanceStringencyValue;
            parm.NonSpecificSignalSubstraction = ConvertArray.ToDoubleArray(wellAS.NonSpecificSignalSubtraction);

            IMethAnalysisMethodResult res = new MethAnalysisMethodResult();

            analysisMethod.Run(d, parm, res);

            // Store calculated pyrogram characteristics in run
            var peakDataResult = res as IPyrogramCharacterisationMethodResult;
            if (peakDataResult != null && peakDataResult.SignalToNoise != null && peakDataResult.SignalValues != null && peakDataResult.PeakAreas != null && peakDataResult.PeakWidths != null)
            {
                run.SetPyrogramCharateristics(
                    wellNr,
                    peakDataResult.SignalValues,
                    peakDataResult.PeakAreas,
                    peakDataResult.PeakWidths,
                    peakDataResult.SignalToNoise,
                    peakDataResult.BaselineOffset,
                    peakDataResult.ReagentPeakHeight,
                    peakDataResult.ReagentPeakArea,
                    peakDataResult.ReagentPeakWidth,
                    peakDataResult.ReagentPeakSignalToNoise,
                    peakDataResult.ESNoise);
            }

            if (res != null)
            {
                // The ES-stripped well order is passed on, and TransferAnalysisResult overwrites
                // the setup's order with it if they differ. The setup stored next to the result
                // therefore carries the order that was actually dispensed.
                var analysisResult = TransferAnalysisResult(res, wellAS, wellObj.GetDispensationOrderWithoutES());

                run.AddWellAnalysisResult(wellNr, analysisResult);
                // The setup used for this analysis becomes the well's current setup, after the
                // result has been added.
                run.SetCurrentWellAnalysisSetup(wellAS, wellNr, String.Empty);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Analyzes the well with default setup.
        /// </summary>
        /// <param name="run">The run.</param>
        /// <param name="wellNr">The well nr.</param>
        /// <returns><c>true</c> if well was successfully analyzed; otherwise <c>false</c>.</returns>
        public static Boolean AnalyzeWellWithDefaultSetup(IRun run, Int32 wellNr)
        {
            if (run == null)
            {
                return false;
            }
            run.GetWellSetup(wellNr);

            // "Default" here means the setup currently stored in the run for this well, not
            // freshly computed start values.
            var wellAS = GetWellAnalysisSetup(run, wellNr);
            if (wellAS == null)
            {
                return false;
            }

            return AnalyzeWell(run, wellNr, wellAS);
        }

        /// <summary>
        /// Analyzes all wells in the run with default setup.
        /// </summary>
        /// <param name="run">The run holding the well data.</param>
        public static void AnalyzeAllWellsInThePlateWithDefaultSetup(IRun run)
        {
            var activeWells = run.GetActiveWells();
            // A failure in one well is swallowed so the remaining wells are still analyzed, and
            // nothing reports which wells failed.
            foreach (var wellnr in activeWells)
            {
                try
                {
                    AnalyzeWellWithDefaultSetup(run, wellnr);
                }
                catch
                {
                    // Continue with the following wells even if one fails.
                }
            }
        }

        /// <summary>
        /// Gets the total quality.
        /// </summary>
        /// <param name="overallQuality">The overall quality.</param>
        /// <param name="qualities">The qualities for the different polymorphism.</param>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">The maximal nr checked or failed for passed quality.</param>
        /// <param name="maximalNrFailedForCheckedQuality">The maximal nr failed for checked quality.</param>
        /// <returns>The total quality</returns>
        public static Quality GetTotalQuality(AnalysisQuality overallQuality, List<Quality> qualities, Int32 maximalNrCheckedOrFailedForPassedQuality, Int32 maximalNrFailedForCheckedQuality)
        {
            // Delegates to the shared result rules, with the same tolerance counts the well setup
            // holds.
            return VariablePositionAnalysisMethodResult.GetTotalQuality(overallQuality, qualities, maximalNrCheckedOrFailedForPassedQuality, maximalNrFailedForCheckedQuality);
        }

        private static IMethylationWellAnalysisResult TransferAnalysisResult(IMethAnalysisMethodResult result, IMethylationWellAnalysisSetup wellAS, String realDispOrder)
        {
            // An empty setup order is left as it is; only a non-empty order that differs is
            // replaced. This changes the caller's setup object, not a copy.
            if (!String.IsNullOrEmpty(wellAS.GetDispOrder()) && wellAS.GetDispOrder() != realDispOrder)
            {
                // When the real dispensation order does not match the one that was loaded from the
                // analysis setup we change that one to the real one.
                wellAS.SetDispOrder(realDispOrder);
            }

            IMethylationWellAnalysisResult wellResult;

            // CpG setups produce CpG results, and any other setup produces a CpN result.
            if (wellAS is CpGWellAnalysisSetup)
            {
                wellResult = new CpGWellAnalysisResult(wellAS);
            }
            else
            {
                wellResult = new CpNWellAnalysisResult(wellAS);
            }
            wellResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            wellResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            wellResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            wellResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            wellResult.MethodName = result.AnalysisMethodName;

            var methylationSitesInresult = result.GetAnalyzedMethylationSiteIndices();
            foreach (var index in methylationSitesInresult)
            {
                var res = result.GetSiteResult(index);

                // Every analyzed site gets a quality. A methylation level is set only when the
                // site result is a MethAnalysisResult.
                wellResult.SetPolymorphismQuality(index, res.Quality.Quality);

                var methRes = res as MethAnalysisResult;
                if (methRes != null)
                {
                    wellResult.SetSiteMethylation(index, methRes.MethylationLevel);
                }
            }

            var nrOfRegions = result.GetNrOfRegions();
            for (var i = 0; i < nrOfRegions; i++)
            {
                // A reference peak is enabled when the position is usable either as a quality peak
                // or as a scale peak. The length comes from ScalePeaks, so QualityPeaks must be at
                // least that long.
                wellResult.SetRegionResultType(i, result.GetRegionResultType(i));
                var ctph = result.GetRegionCompensatedTheoreticalHistograms(i);
                // Region warnings are copied only for regions that have a compensated theoretical
                // histogram. A region with an empty one contributes its result type but no
                // warnings.
                if (ctph.Length > 0)
                {
                    wellResult.SetCompensatedTheoreticalPeakHaightsInRegion(i, ctph);

                    // Generated warnings
                    var warnings = result.GetRegionWarnings(i);
                    foreach (var warn in warnings)
                    {
                        wellResult.AddWarning(i, warn.Message, warn.MessageId, warn.Severity, warn.Type);
                    }
                }
            }

            // The overall quality uses the setup's own tolerance counts, whose start values are 0.
            wellResult.SetOverallQuality(result.GetTotalQuality(wellAS.MaximalNrCheckedOrFailedForPassedQuality, wellAS.MaximalNrFailedForCheckedQuality));

            // General warnings
            var genWarnings = result.GetOverallWarnings();
            foreach (var warn in genWarnings)
            {
                wellResult.AddWarning(warn.Message, warn.MessageId, warn.Severity, warn.Type);
            }
            return wellResult;
        }



        /// <summary>
        /// Reads from assay design document file. 
        /// </summary>
        /// <param name="path">The path for the file.</param>
        /// <returns>
        /// A wellSetup object with the definitions from the ADS file.
        /// </returns>
        public static IWellSetup ReadFromAssayDesignDocument(String path)
        {
            // A missing file yields null rather than an exception.
            if (!File.Exists(path))
            {
                return null;
            }

            // Setting XmlResolver to null stops the reader from resolving external entities or
            // DTDs referenced by the file.
            XmlTextReader xmlReader = new XmlTextReader(path);
            xmlReader.WhitespaceHandling = WhitespaceHandling.None;
            xmlReader.XmlResolver = null;
            IMethylationWellAnalysisSetup wellAnalysis = null;
            var orgSequence = String.Empty;
            var sbbt = String.Empty;
            var parsedSequence = String.Empty;
            var sequenceName = String.Empty;
            var sequenceType = String.Empty;
            // Looks for the AssayElemPosName value at depth 2 below the AssayElem root. It is used
            // only when an Analysis element is found.
            var nodeValueExtractor = new XmlNodeValueExtractor.StartSetup()
                .SetXmlInputReader(xmlReader)
                .LookForNodeValueOf(AssayElemPosName)
                .AtRootNode(AssayElem)
                .AtRootNodeDepth(2)
                .EndSetup();

            // Parsing is single-pass and forward-only. Name, Template and Analysis must come
            // before ElementInstance in the file, because the method returns as soon as the first
            // root-level ElementInstance has been read.
            try
            {
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (xmlReader.Name)
                            {
                                case AssayElemPosName: // Name
                                    // Depth 1 means a direct child of the document element; nested
                                    // elements with the same name are ignored.
                                    if (xmlReader.Depth != 1)
                                    {
                                        break; // Only interested in root
                                    }
                                    // Moves to the text node, so Value is the element's text. An
                                    // empty element leaves sequenceName set to whatever node comes
                                    // next.
                                    xmlReader.Read();
                                    sequenceName = xmlReader.Value;
                                    break;
                                case AssayOrgTemplate: // Template
                                    // Only the first suggested control is kept as a start value.
                                    // For example, candidates {F, T, T} become {F, T, F}. An empty
                                    // candidate array gives an empty result.
                                    if (xmlReader.Depth != 1)
                                    {
                                        break; // Only interested in root
                                    }
                                    // Reads forward until the first depth-4 AssayTemPos element.
                                    // Everything in between is consumed, and if no such element
                                    // exists the rest of the file is consumed too.
                                    while (xmlReader.Read())
                                    {
                                        if (xmlReader.NodeType == XmlNodeType.Element &&
                                            xmlReader.Depth == 4 &&
                                            xmlReader.Name == AssayTemPos)
                                        {
                                            orgSequence = xmlReader.ReadElementContentAsString();
                                            break;
                                        }
                                    }
                                    break;
                                case AssayAnalysisParameters: // Analysis
                                    if (xmlReader.Depth != 1)
                                    {
                                        break; // Only interested in root
                                    }
                                    // find node
                                    if (xmlReader.Read() && String.IsNullOrEmpty(parsedSequence))
                                    {
                                        parsedSequence = nodeValueExtractor.TryGetNodeValue();
                                    }
                                    break;
                                case AssayElementInstance: // ElementInstance
                                    if (xmlReader.Depth != 1)
                                    {
                                        break;
                                    }
                                    // Create new setup --> Only one to be handled
                                    var wellSetup = new WellSetupBO();
                                    // Limits the import to the first assay element inside this
                                    // instance; later ones are skipped.
                                    var elementInstanceCount = 0;
                                    while (xmlReader.Read())
                                    {
                                        if (xmlReader.NodeType == XmlNodeType.Element &&
                                            xmlReader.Depth == 2 &&
                                            xmlReader.Name == "Name")
                                        {
                                            wellSetup.Name = xmlReader.ReadElementContentAsString();
                                        }

                                        if (xmlReader.NodeType == XmlNodeType.Element &&
                                            xmlReader.Depth == 2 &&
                                            xmlReader.Name == "Note")
                                        {
                                            wellSetup.Note = xmlReader.ReadElementContentAsString();
                                        }

                                        if (xmlReader.NodeType == XmlNodeType.Element &&
                                            xmlReader.Depth == 4 &&
                                            xmlReader.Name == AssayAssayElement &&
                                            elementInstanceCount < 1)
                                        {
                                            elementInstanceCount++;
                                            sequenceType = xmlReader.ReadElementContentAsString();
                                            // The setup type is always created through
                                            // CpGAnalysis.NewSetup from the element's text.
                                            wellAnalysis = CpG_1_0.CpGAnalysis.NewSetup(sequenceType);

                                            // The sequence before bisulfite treatment is
                                            // determined only when the root Name value equals
                                            // AssayAssayElement. It combines the template read
                                            // earlier with the parsed sequence.
                                            if (sequenceName.Equals(AssayAssayElement))
                                            {
                                                var sbbtHelper = new Helpers.SbbtDeterminationHelper();
                                                sbbtHelper.SequenceToAnalyze = sequenceType;
                                                sbbtHelper.FullSbbt = orgSequence;
                                                sbbtHelper.ParsedSequence = parsedSequence;
                                                sbbt = sbbtHelper.DetermineSbbt();
                                                wellAnalysis.SequenceBeforeBisulfiteTreatment = sbbt;
                                                wellAnalysis.SBBTDirection = sbbtHelper.SbbtIsReverse
                                                                                 ? SequenceDirection.Reverse
                                                                                 : SequenceDirection.Forward;
                                                // An empty result aborts the whole import with a
                                                // user message. The PyroSmartException is rethrown
                                                // unchanged by the catch below.
                                                if (String.IsNullOrEmpty(sbbt))
                                                {
                                                    throw new PyroSmartException(Properties.LocalizedUserMessages.Analysis_CouldNotImportSbbtFromAssayDesign);
                                                }
                                            }
                                            wellSetup.AddOrReplaceWellAnalysisSetup(wellAnalysis);
                                        }

                                        if (xmlReader.NodeType == XmlNodeType.Element &&
                                            xmlReader.Depth == 4 &&
                                            xmlReader.Name == AssayAssayComment)
                                        {
                                            var varPosName = String.Empty;
                                            var varPosType = -1;
                                            // The index is read only when it is the element's
                                            // first attribute. The file uses 1-based indexes,
                                            // converted to 0-based here, so 3 becomes 2.
                                            xmlReader.MoveToFirstAttribute();
                                            if (xmlReader.NodeType == XmlNodeType.Attribute &&
                                                xmlReader.Name == AssayVarPosIndex)
                                            {
                                                varPosType = xmlReader.ReadContentAsInt() - 1;
                                            }

                                            // Takes the first text node inside the comment element
                                            // as the polymorphism name.
                                            while (xmlReader.Read() && xmlReader.Depth >= 4)
                                            {
                                                if (xmlReader.NodeType == XmlNodeType.Text)
                                                {
                                                    varPosName = xmlReader.Value;
                                                    break;
                                                }
                                            }
                                            // The setup is fetched again from wellSetup for every
                                            // comment and written back afterwards, so names from
                                            // earlier comments are kept. It is null until an assay
                                            // element has been read.
                                            var setup = GetWellAnalysisSetup(wellSetup);
                                            // A comment without text or without an index attribute
                                            // is skipped.
                                            if (varPosName != String.Empty &&
                                                varPosType != -1 &&
                                                setup != null)
                                            {
                                                setup.SetPolymorphismName(varPosName, varPosType);
                                                setup.SetAnalyzePolymorphism(varPosType, true);
                                                wellSetup.AddOrReplaceWellAnalysisSetup(setup);
                                            }
                                        }
                                    }
                                    // Closing and clearing the reader here means the finally block
                                    // does not close it a second time.
                                    xmlReader.Close();
                                    xmlReader = null;
                                    return wellSetup;
                            }
                            break;
                    }
                }
            }
            catch (PyroSmartException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new PyroSmartException(Properties.ExceptionMessages.ErrorWhenReadingFromADSWFile, ex.InnerException);
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }

                xmlReader = null;
            }
            // Reached when the file has no root-level ElementInstance; a missing file also gives
            // null.
            return null;
        }

        private static Int32 FindDispOrderPosition(Int32 start, Int32 startPos, SequenceRegion seqReg)
        {
            var pos = 0;
            var seq = seqReg.Representation;
            var dispOrder = seqReg.DispensationOrder;
            // Converts the absolute position to a 1-based position inside this region's
            // representation. For example, start 12 with startPos 10 gives 3.
            var posInSeq = start - startPos + 1;
            var numDisp = dispOrder.Length;
            for (var i = 0; i < numDisp; i++)
            {
                // Walks the dispensation order and consumes sequence bases while the dispensed
                // base equals the current base, so a homopolymer is used up by a single
                // dispensation. The result is the index of the dispensation that reaches base
                // number start - startPos + 1, counted from 1. For example, with seq "AAC", order
                // "ACG" and start - startPos + 1 = 3, dispensation 0 consumes "AA" and
                // dispensation 1 reaches the C, so the method returns 1.
                while (dispOrder[i] == seq[pos])
                {
                    // Values are carried over only while the old and new orders agree from the
                    // start. Positions after the first difference keep the default zero of a new
                    // Decimal array.
                    pos++; // Step in sequence
                    // Reaching the end of the sequence also ends the search, so seq[pos] is never
                    // read past the end.
                    if (pos == posInSeq || pos >= seq.Length)
                    {
                        return i;
                    }
                }
            }
            // Returns 0 when the target base is never reached within the dispensation order.
            return 0;
        }

        /// <summary>
        /// Removes the Meth analysis from the wellSetup.
        /// </summary>
        /// <param name="wellSetup">The well setup.</param>
        public static void RemoveSetup(IWellSetup wellSetup)
        {
            // Removes by the CpG analysis type and the minimum version, the same key the lookups
            // use.
            wellSetup.RemoveWellAnalysisSetup(CpG_1_0.CpGAnalysis.Type, MinimumMajorVersion, MinimumMinorVersion);
        }
        /// <summary>
        /// Gets the CpG well analysis setup if existing.
        /// </summary>
        /// <param name="wellSetup">The well setup.</param>
        /// <returns>
        /// The CpG wellanalysis setup, or <c>null</c> if none exists.
        /// </returns>
        public static IMethylationWellAnalysisSetup GetWellAnalysisSetup(IWellSetup wellSetup)
        {
            var was = wellSetup.GetWellAnalysisSetup(CpG_1_0.CpGAnalysis.Type, MinimumMajorVersion, MinimumMinorVersion);
            if (was == null)
            {
                return null;
            }

            var CpGwas = GetWellAnalysisSetup(was);

            return CpGwas;
        }

        /// <summary>
        /// Determines whether the XmlElement is a CpN analysis element or a CpG analysis element.
        /// </summary>
        /// <param name="xmlElement">The XML element.</param>
        /// <returns>
        /// <c>True</c> if the XmlElement is a CpN structure; otherwise <c>false</c> which indicates CpG structure.
        /// </returns>
        public static Boolean IsCpNWellAnalysis(XmlElement xmlElement)
        {
            // Only the CpN tag name counts as CpN; any other element name is treated as CpG.
            if (xmlElement.Name == CpNWellAnalysisSetup.TagName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the XmlElement is a CpN analysis element or a CpG analysis element.
        /// </summary>
        /// <param name="wellAnalysisSetup">The well analysis setup.</param>
        /// <returns>
        /// <c>True</c> if the XmlElement is a CpN structure; otherwise <c>false</c> which indicates CpG structure.
        /// </returns>
        public static Boolean IsCpNWellAnalysis(IWellAnalysisSetup wellAnalysisSetup)
        {
            // Per position, the old choice is copied while the old and new orders still agree. At
            // a differing position, the whole array is rebuilt from start values when the old
            // first true entry lies at or after that position, or when no entry is true. The
            // rebuild also replaces entries copied for earlier positions. When the old control
            // lies before the difference, the copied value is kept and the later positions stay
            // false.
            var xmlElement = wellAnalysisSetup.ToXMLElement();

            return IsCpNWellAnalysis(xmlElement);
        }

        /// <summary>
        /// Creates the CpG or CpN analysis setup from the given well analysis setup.
        /// </summary>
        /// <param name="wellAnalysisSetup">The well analysis setup.</param>
        /// <returns>The correct analysis setup.</returns>
        public static IMethylationWellAnalysisSetup GetWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup)
        {
            IMethylationWellAnalysisSetup retval;

            // The result is a new object built from the XML form of the stored setup. Changes to
            // it must be written back, as the assay import does with
            // AddOrReplaceWellAnalysisSetup.
            var xmlElement = wellAnalysisSetup.ToXMLElement();
            
            if (IsCpNWellAnalysis(xmlElement))
            {
                retval = new CpNWellAnalysisSetup(xmlElement);
            }
            else
            {
                retval = new CpGWellAnalysisSetup(xmlElement);
            }

            return retval;
        }

        /// <summary>
        /// Gets the methylation analysis setup for the given well from the run.
        /// </summary>
        /// <param name="run">The run holding the well.</param>
        /// <param name="wellNr">The well number.</param>
        /// <returns>
        /// The analysis setup if it exists; otherwise <c>null</c>.
        /// </returns>
        public static IMethylationWellAnalysisSetup GetWellAnalysisSetup(IRun run, Int32 wellNr)
        {
            var note = String.Empty;
            // The Meth analysis type is not used for the lookup; setups are stored and found under
            // the CpG analysis type and the minimum version.
            var wasbase = run.GetWellAnalysisSetup(wellNr, CpG_1_0.CpGAnalysis.Type, MinimumMajorVersion, MinimumMinorVersion, ref note);
            if (wasbase == null)
            {
                return null;
            }

            var was = GetWellAnalysisSetup(wasbase);

            return was;
        }

        /// <summary>
        /// Gets the methylation analysis setup stored in the well setup.
        /// </summary>
        /// <param name="run">The run holding the well.</param>
        /// <param name="wellNr">The well number.</param>
        /// <returns>The wellanalysissetupelement in the well.</returns>
        public static IMethylationWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(IRun run, Int32 wellNr)
        {
            var note = String.Empty;
            var wasbase = run.GetWellAnalysisSetupFromWellSetup(wellNr, CpG_1_0.CpGAnalysis.Type, MinimumMajorVersion, MinimumMinorVersion, ref note);
            if (wasbase == null)
            {
                return null;
            }

            var was = GetWellAnalysisSetup(wasbase);

            return was;
        }

        /// <summary>
        /// Gets the latest analysis results from the run and the wellNr.
        /// </summary>
        /// <param name="run">The run holding the well.</param>
        /// <param name="wellNr">The well number.</param>
        /// <returns>Return the most recent result from an C/PG analysis if any.</returns>
        public static IMethylationWellAnalysisResult GetLatestResult(IRun run, Int32 wellNr)
        {
            var retval = run.GetLatestWellAnalysisResult(wellNr, CpG_1_0.CpGAnalysis.Type, MinimumMajorVersion, MinimumMinorVersion);
            if (retval == null)
            {
                return null;
            }

            var res = GetResult(retval);
            return res;
        }

        /// <summary>
        /// Gets the result of the wellResult.
        /// </summary>
        /// <param name="wellAnalysisResult">The well result.</param>
        /// <returns>Returns a more specific well analysis result if the xml prescribes.</returns>
        public static IMethylationWellAnalysisResult GetResult(IWellAnalysisResult wellAnalysisResult)
        {
            var xmlelement = wellAnalysisResult.ToXMLElement();
            IMethylationWellAnalysisResult retval;
            // The XML tag chooses the result type, and any tag other than the CpN one gives a CpG
            // result. The method and application version fields are copied from the stored result
            // onto the new object.
            if (xmlelement.Name == CpNWellAnalysisResult.TagName)
            {
                retval = new CpNWellAnalysisResult(xmlelement, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);
            }
            else
            {
                retval = new CpGWellAnalysisResult(xmlelement, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);
            }

            retval.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
            retval.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
            retval.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
            retval.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;       
            retval.MethodName = wellAnalysisResult.MethodName;

            retval.ApplicationName = wellAnalysisResult.ApplicationName;
            retval.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
            retval.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
            retval.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
            retval.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;
            return retval;
        }

        /// <summary>
        /// Determines whether the specified setup has default values.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <returns><c>true</c> if the setup has default values; otherwise <c>false</c>.</returns>
        public static Boolean HasTheParametersExcludingBisulfiteControlsDefaultValues(
         IMethylationWellAnalysisSetup setup)
        {
            // Same checks as HasTheParametersDefaultValues, except that bisulfite controls are not
            // compared.
            if (!HasTheAnalysisParametersDefaultValues(setup))
            {
                return false;
            }

            if (!HasThePolymorphismAnalysisParametersDefaultValues(setup))
            {
                return false;
            }

            if (!HasTheDispensationOrderAnalysisParametersDefaultValues(setup, false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the specified setup has default values.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <returns><c>true</c> if the setup has default values; otherwise <c>false</c>.</returns>
        public static Boolean HasTheParametersDefaultValues(IMethylationWellAnalysisSetup setup)
        {
            // Any single difference makes the setup count as non-default; the groups are checked
            // in order and the first difference ends the check.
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

        private static Boolean HasTheDispensationOrderAnalysisParametersDefaultValues(IMethylationWellAnalysisSetup setup, Boolean includeBisulficeControls = true)
        {
            // Compares from the first dispensation.
            return HasTheDispensationOrderAnalysisParametersDefaultValues(setup, 0, includeBisulficeControls);
        }

        /// <summary>
        /// Determines whether [has the dispensation order analysis parameters default values] [the specified setup].
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="startDispIndex">The first dispensation index to compare.</param>
        /// <param name="includeBisulficeControls">Whether the bisulfite controls are compared too.</param>
        /// <returns>
        ///   <c>true</c> if [has the dispensation order analysis parameters default values] [the specified setup]; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean HasTheDispensationOrderAnalysisParametersDefaultValues(IMethylationWellAnalysisSetup setup, Int32 startDispIndex, Boolean includeBisulficeControls = true)
        {
            // A null setup, or one without an order or sequence, counts as having default values.
            if (setup == null)
            {
                return true;
            }

            var dispOrder = setup.GetDispOrder();
            var s2a = setup.GetS2A();
            Boolean[] startValue;
            if (!String.IsNullOrEmpty(dispOrder) && !String.IsNullOrEmpty(s2a))
            {
                startValue = NormalizationPeakStartValues(s2a, dispOrder);
                // Positions before startDispIndex are not compared. The setup arrays are indexed
                // by the length of the start values, so they must be at least as long as the
                // dispensation order.
                for (var i = startDispIndex; i < startValue.Length; i++)
                {
                    if (startValue[i] != setup.NormalizationPeaks[i])
                    {
                        return false;
                    }
                }

                // BlankFail is compared with the check-limit start values and BlankCheck with the
                // pass-limit start values, matching how
                // SetTheDispensationOrderAnalysisParametersToDefaultValues assigns them.
                startValue = BlankCheckLimitStartValues(s2a, dispOrder);
                for (var i = startDispIndex; i < startValue.Length; i++)
                {
                    if (startValue[i] != setup.BlankFail[i])
                    {
                        return false;
                    }
                }

                startValue = BlankPassLimitStartValues(s2a, dispOrder);
            }
            else
            {
                return true;
            }

            for (var i = startDispIndex; i < startValue.Length; i++)
            {
                if (startValue[i] != setup.BlankCheck[i])
                {
                    return false;
                }
            }

            startValue = QualityPeakStartValues(s2a, dispOrder);
            for (var i = startDispIndex; i < startValue.Length; i++)
            {
                if (startValue[i] != setup.QualityPeak[i])
                {
                    return false;
                }
            }

            var nonsignalsub = NonSpecificSignalSubtractionStartValues(s2a, dispOrder);
            // The bound is the length of the quality-peak start values, which are an empty array
            // when the sequence cannot be analyzed.
            for (var i = startDispIndex; i < startValue.Length; i++)
            {
                if (nonsignalsub[i] != setup.NonSpecificSignalSubtraction[i])
                {
                    return false;
                }
            }

            // Bisulfite controls are compared last and can be left out, as
            // HasTheParametersExcludingBisulfiteControlsDefaultValues does.
            if (includeBisulficeControls && !HaveBisulfiteControlPositionsDefaultValues(setup, startDispIndex))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether [have bisulfite control positions default values] [the specified setup].
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="startDispIndex">The first dispensation index to compare.</param>
        /// <returns>
        ///   <c>true</c> if [have bisulfite control positions default values] [the specified setup]; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean HaveBisulfiteControlPositionsDefaultValues(IMethylationWellAnalysisSetup setup, Int32 startDispIndex)
        {
            var s2a = setup.GetS2A();
            // The sequence before bisulfite treatment may be empty; the start value computation
            // then decides the candidates.
            var sbbt = setup.SequenceBeforeBisulfiteTreatment;
            var dispOrder = setup.GetDispOrder();
            {
                // Without an order or sequence, the controls count as default.
                if (!String.IsNullOrEmpty(dispOrder) && !String.IsNullOrEmpty(s2a))
                {
                    var startValue = BisulfitTreatmentControlStartValues(s2a, sbbt, dispOrder);
                    for (var i = startDispIndex; i < startValue.Length; i++)
                    {
                        if (startValue[i] != setup.BisulfiteTreatmentControls[i])
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private static Boolean HasTheAnalysisParametersDefaultValues(IMethylationWellAnalysisSetup setup)
        {
            // The system type is read once, so every limit is compared against start values of the
            // same system.
            var systemType = SystemSettings.Value.SystemType;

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

            if (setup.SiteSumDistanceStringencyValue != SiteSumStringencyStartValue)
            {
                return false;
            }

            if (setup.SitePatternDistanceStringencyValue != SitePatternStringencyStartValue)
            {
                return false;
            }

            if (setup.BisulfiteTreatmentControlCheckLevel != GetBisulfiteTreatmentControlCheckLevelStartValue(systemType))
            {
                return false;
            }

            if (setup.BisulfiteTreatmentControlFailedLevel != GetBisulfiteTreatmentControlFailedLevelStartValue(systemType))
            {
                return false;
            }

            if (setup.APeakReductionFactor != GetApeakReductionFactorStartValue(systemType))
            {
                return false;
            }

            if (setup.RLUCutOffCheckValue != GetRLUCutOffCheckValueStartValue(systemType))
            {
                return false;
            }

            if (setup.RLUCutOffFailedValue != GetRLUCutOffFailedValueStartValue(systemType))
            {
                return false;
            }

            // The start value is 0 regardless of the number of sites, so any nonzero tolerance
            // counts as changed.
            if (setup.MaximalNrFailedForCheckedQuality != MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrOfMethylationSites()))
            {
                return false;
            }

            if (setup.MaximalNrCheckedOrFailedForPassedQuality != MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrOfMethylationSites()))
            {
                return false;
            }

            return true;
        }

        private static Boolean HasThePolymorphismAnalysisParametersDefaultValues(IMethylationWellAnalysisSetup setup)
        {

            if (setup == null)
            {
                return false;
            }

            var nrOfPolym = setup.GetTotalNrPolymorphisms();
            var startValues = AnalyzePolymorphismsStartValues(setup);

            for (var i = 0; i < nrOfPolym; i++)
            {
                var type = setup.GetPolymorphismType(i);
                switch (type)
                {
                    case PolymorphismType.Q:
                    case PolymorphismType.SE:
                        // The default name is the position prefix followed by the 1-based index.
                        // For example, index 0 expects the prefix followed by "1".
                        if (setup.GetPolymorphismName(i) != Properties.Resources.PositionPrefix + (i + 1))
                        {
                            return false;
                        }

                        if (setup.GetAnalyzePolymorphism(i) != startValues[i])
                        {
                            return false;
                        }

                        // Methylation limits are compared only for two-allele positions; other Q
                        // and SE positions pass on name and analyze flag alone.
                        if (setup.GetPolymorphismAlleles(i).Length == 2)
                        {
                            if (setup.GetPolymorphismLowMethylationLimit(i) != LowNormalMethylationStartValue)
                            {
                                return false;
                            }
                            if (setup.GetPolymorphismHighMethylationLimit(i) != HighNormalMethylationStartValue)
                            {
                                return false;
                            }
                        }
                        break;
                    case PolymorphismType.A:
                        if (setup.GetPolymorphismName(i) != Properties.Resources.PositionPrefix + (i + 1))
                        {
                            return false;
                        }
                        if (setup.GetAnalyzePolymorphism(i) != startValues[i])
                        {
                            return false;
                        }
                        break;
                    default:
                        // Only Q, SE and A positions are expected. Any other type throws instead
                        // of being treated as default or changed.
                        throw new UnsupportedStateException(Properties.ExceptionMessages.Analysis_UnimplementedPolymorphismType);
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether the given well analysis setup has changed.
        /// </summary>
        /// <param name="run">The run holding the wells.</param>
        /// <param name="wellNr">The well nr.</param>
        /// <param name="includeDispOrder">Whether the dispensation order is compared too.</param>
        /// <returns>
        ///   <c>true</c> if the well analysis setup has changes; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean HasTheWellAnalysisSetupChanged(IRun run, Int32 wellNr, Boolean includeDispOrder)
        {
            // Get the current analysis setup from the run  
            var current = GetWellAnalysisSetup(run, wellNr);

            // Get the copy of the current analysis setup from the run  
            var oldCurrent = GetWellAnalysisSetupFromWellSetup(run, wellNr);

            return HasTheWellAnalysisSetupChanged(current, oldCurrent, includeDispOrder);
        }

        /// <summary>
        /// Determines whether the given well analysis setup has changed.
        /// </summary>
        /// <param name="current">The current analysis setup.</param>
        /// <param name="oldCurrent">The old analysis setup.</param>
        /// <param name="includeDispOrder">Whether the dispensation order is compared too.</param>
        /// <returns><c>true</c> if the well analysis setup has changes; otherwise, <c>false</c>.</returns>
        public static Boolean HasTheWellAnalysisSetupChanged(IMethylationWellAnalysisSetup current, IMethylationWellAnalysisSetup oldCurrent, Boolean includeDispOrder)
        {
            // Without a current setup, the well counts as unchanged.
            if (current != null)
            {
                if (oldCurrent != null)
                {
                    return (!current.Equal(oldCurrent, includeDispOrder));
                }
                else
                {
                    // With no stored copy, the current setup is compared against a fresh default
                    // built from the same sequence and order.
                    oldCurrent = CreateDefaultAnalysisSetupFromSetup(current);
                    return (!current.Equal(oldCurrent, includeDispOrder));
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a default CpG or CpN analysis setup from an existing CpG or CpN analysis setup.
        /// </summary>
        /// <param name="current">The analysis setup.</param>
        /// <returns>
        /// A new analysis setup with default values.
        /// </returns>
        public static IMethylationWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup(IMethylationWellAnalysisSetup current)
        {
            IMethylationWellAnalysisSetup oldCurrent;

            // CpG setups give a CpG default; any other type gives a CpN default.
            if (current is CpGWellAnalysisSetup)
            {
                oldCurrent = new CpGWellAnalysisSetup(current.GetS2A());
            }
            else
            {
                oldCurrent = new CpNWellAnalysisSetup(current.GetS2A());

            }

            // The order is set before ToDefault is called, so the defaults are built for the
            // current dispensation order.
            oldCurrent.SetDispOrder(current.GetDispOrder());
            oldCurrent.ToDefault();

            return oldCurrent;
        }

        /// <summary>
        /// Gets the meth default parameters based on the current system type.
        /// </summary>
        /// <returns>The correct Meth Default Parameters.</returns>
        protected static IMethDefaultParameterProvider GetMethDefaultParameters()
        {
            if (SystemSettings.Value.SystemType == Utils.Instrument.SystemType.Q24)
                return new MethDefaultParametersQ24();
            else
                return new MethDefaultParametersId();
        }

        /// <summary>
        /// Sets the analysis and dispensation order to default values.
        /// </summary>
        /// <param name="setup">The setup.</param>
        public static void SetTheDispensationOrderAnalysisParametersToDefaultValues(IMethylationWellAnalysisSetup setup)
        {
            if (setup == null)
            {
                return;
            }

            var dispOrder = setup.GetDispOrder();
            var s2a = setup.GetS2A();
            var sbbt = setup.SequenceBeforeBisulfiteTreatment;

            // Without an order or sequence, every per-dispensation array becomes empty rather than
            // null.
            if (!String.IsNullOrEmpty(dispOrder) && !String.IsNullOrEmpty(s2a))
            {
                setup.NormalizationPeaks = NormalizationPeakStartValues(s2a, dispOrder);
                setup.BisulfiteTreatmentControls = BisulfitTreatmentControlStartValues(s2a, sbbt, dispOrder);
                setup.NonSpecificSignalSubtraction = NonSpecificSignalSubtractionStartValues(s2a, dispOrder);
                // BlankFail takes the check-limit start values and BlankCheck the pass-limit ones.
                // The comparison methods expect this pairing.
                setup.BlankFail = BlankCheckLimitStartValues(s2a, dispOrder);
                setup.BlankCheck = BlankPassLimitStartValues(s2a, dispOrder);
                setup.QualityPeak = QualityPeakStartValues(s2a, dispOrder);
            }
            else
            {
                setup.NormalizationPeaks = new Boolean[0];
                setup.BisulfiteTreatmentControls = new Boolean[0];
                setup.NonSpecificSignalSubtraction = new Decimal[0];
                setup.BlankFail = new Boolean[0];
                setup.BlankCheck = new Boolean[0];
                setup.QualityPeak = new Boolean[0];
            }
        }

        /// <summary>
        /// Sets the analysis parameters to default values.
        /// </summary>
        /// <param name="setup">The setup.</param>
        public static void SetTheAnalysisParametersToDefaultValues(IMethylationWellAnalysisSetup setup)
        {
            var systemType = SystemSettings.Value.SystemType;

            // The system type is read once, so all limits come from the same Q24 or ID settings.
            setup.SignalToNoise_TemplateLimit = TemplateLimitSignalToNoiseStartValue;
            // The setup's order may be longer than the order recorded in the well, but it must
            // begin with it; the well order is taken without ES. If it does not, the well is not
            // analyzed, and the shared flag below records the mismatch.
            setup.SignalToNoise_PolymorphismCheckLimit = PolymorphismPassedLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismFailedLimit = PolymorphismCheckedSignalToNoiseStartValue;
            // DispensationOrderMatches is a single static value, so it reflects only the most
            // recent AnalyzeWell call that got past the null checks.
            setup.StringencyLevel = StringencyLevelStartValue;
            setup.SiteSumDistanceStringencyValue = SiteSumStringencyStartValue;
            setup.SitePatternDistanceStringencyValue = SitePatternStringencyStartValue;
            setup.BisulfiteTreatmentControlCheckLevel = GetBisulfiteTreatmentControlCheckLevelStartValue(systemType);
            setup.BisulfiteTreatmentControlFailedLevel = GetBisulfiteTreatmentControlFailedLevelStartValue(systemType);
            setup.APeakReductionFactor = GetApeakReductionFactorStartValue(systemType);     
            setup.RLUCutOffCheckValue = GetRLUCutOffCheckValueStartValue(systemType);
            setup.RLUCutOffFailedValue = GetRLUCutOffFailedValueStartValue(systemType);
            setup.MaximalNrFailedForCheckedQuality = MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrOfMethylationSites());
            setup.MaximalNrCheckedOrFailedForPassedQuality = MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrOfMethylationSites());
        }

        /// <summary>
        /// Sets the polymorphism analysis parameters to default values.
        /// </summary>
        /// <param name="setup">The setup.</param>
        public static void SetThePolymorphismAnalysisParametersToDefaultValues(IMethylationWellAnalysisSetup setup)
        {
            if (setup == null)
            {
                return;
            }

            var nrOfPolym = setup.GetTotalNrPolymorphisms();
            var startValues = AnalyzePolymorphismsStartValues(setup);

            for (var i = 0; i < nrOfPolym; i++)
            {
                var type = setup.GetPolymorphismType(i);
                switch (type)
                {
                    case PolymorphismType.Q:
                    case PolymorphismType.SE:
                        // Polymorphism names are not reset here, although the default check also
                        // compares them.
                        setup.SetAnalyzePolymorphism(i, startValues[i]);
                        setup.SetPolymorphismLowMethylationLimit(i, LowNormalMethylationStartValue);
                        setup.SetPolymorphismHighMethylationLimit(i, HighNormalMethylationStartValue);
                        break;
                    // Pyrogram characteristics are stored only when all four arrays are present;
                    // otherwise the run keeps whatever it had for this well.
                    case PolymorphismType.A:
                        setup.SetAnalyzePolymorphism(i, startValues[i]);
                        break;
                    default:
                        // Only Q, SE and A positions are expected; any other type throws.
                        throw new UnsupportedStateException(Properties.ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
                }
            }
        }
        #endregion
    }
}
