using System;
using System.Collections.Generic;
using System.IO;
using PririRa.Interfaces;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;
// using PririRa.Analysis.AnalysisSteps.VariablePositionAnalysis; (nothing here uses it)
using System.Xml;
using PririRa.Analysis;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Exceptions;
// using PyroMark.Data; (nothing here uses it)
using PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
// using PririRa.Analysis.AnalysisSteps.AQAnalysis.Dialogs; (nothing here uses it)
// using PririRa.Analysis.AnalysisSteps.AQAnalysis.MethodTasks; (nothing here uses it)
// using PririRa.Analysis.AnalysisSteps.VariablePositionAnalysis.PolymorphismTasks; (nothing here uses it)
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
// using PririRa.Analysis.AnalysisSteps.AQAnalysis.AQAnalysisSequence; (nothing here uses it)
using PririRa.Analysis.AnalysisMethods.AQAnalysis;
using PririRa.Analysis.Structures;

namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0
{
    /// <summary>
    /// The class <c>Analysis</c> defines the AQ analysis.
    /// </summary>
    public class Analysis : BaseAnalysis, IApplicationAnalysisWithS2A
    {
        // Constants

        private const string ANALYTICAL_METHOD_SHORT_NAME = "AQ";


        private const int ANALYTICAL_METHOD_MAJOR_VERSION = 1;

        private const int ANALYTICAL_METHOD_MINOR_VERSION = 0;

        // Static attributes
        private static bool dispensationOrderMatches;

        /// <summary>
        /// Sets up a new WellAnalysisSetup object used for setting up the analysis. 
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to analyze</param>
        /// <returns>Returns the new setup or null if null was inputted</returns>
        public IPolymorphismWellAnalysisSetup GetNewSetup( string sequenceToAnalyze )
        {
            return Analysis.NewSetup( sequenceToAnalyze );
        }

        /// <summary>
        /// Determines where to keep the dispensations in the expected signal as a possible normalization peak. 
        /// 
        /// </summary>
        /// <param name="s2a">The S2A sequence</param>
        /// <param name="dispensationOrder">The expected dispensation order</param>
        /// <returns>An array of booleans which has the same length as the
        /// dispensation order containing informations about the location of 
        /// possible normalization peaks</returns>
        public static bool[] EnableDispensationsForSelectionAsNormalizationPeak( string s2a, string dispensationOrder )
        {
            DetermineUseOfPeaksInData dataDUP = new DetermineUseOfPeaksInData();
            try
            {
                #region Set data for DUP 
                Sequence q = new Sequence( s2a );
                dataDUP.TheoreticalHistogram = new TheoreticalHistogram( q, dispensationOrder );
                #endregion

                #region Set parameters for DUP
                DetermineUseOfPeaksParameters parametersDUP = new DetermineUseOfPeaksParameters( GetAQDefaultParameters() );
                #endregion

                DetermineUseOfPeaksResult resultDUP = DetermineUseOfPeaksAnalysis.Calculate( dataDUP, parametersDUP );

                return resultDUP.ScalePeaks;
            }
            catch ( InvalidSequenceException )
            { return new bool[] { }; }
            catch ( AnalysisException )
            { return new bool[] { }; }
        }

        /// <summary>
        /// Determines where to keep the dispensations in the expected signal as a possible reference peak. 
        /// 
        /// </summary>
        /// <param name="s2a">The S2A sequence</param>
        /// <param name="dispensationOrder">The expected dispensation order</param>
        /// <returns>An array of booleans which has the same length as the
        /// dispensation order containing informations about the location of 
        /// possible scale peaks</returns>
        public static bool[] EnableDispensationsForSelectionAsReferencePeak( string s2a, string dispensationOrder )
        {
            try
            {
                #region Set data for DUP 
                DetermineUseOfPeaksInData dataDUP = new DetermineUseOfPeaksInData();
                Sequence q = new Sequence( s2a );
                dataDUP.TheoreticalHistogram = new TheoreticalHistogram( q, dispensationOrder );
                #endregion

                #region Set parameters for DUP
                DetermineUseOfPeaksParameters parametersDUP = new DetermineUseOfPeaksParameters( GetAQDefaultParameters() );
                #endregion

                DetermineUseOfPeaksResult resultDUP = DetermineUseOfPeaksAnalysis.Calculate( dataDUP, parametersDUP );

                // The result marks a dispensation as usable if it is either a quality peak or a
                // scale peak. The two arrays are expected to have the same length.
                bool[] useDispensation = new bool[resultDUP.ScalePeaks.Length];
                for ( int i = 0; i < useDispensation.Length; i++ )
                {
                    useDispensation[i] = resultDUP.QualityPeaks[i] || resultDUP.ScalePeaks[i];
                }
                return useDispensation;
            }
            catch ( InvalidSequenceException )
            { return new bool[] { }; }
            catch ( AnalysisException )
            { return new bool[] { }; }
        }

        /// <summary>
        /// Determines where to keep the dispensations in the expected signal as a possible quality peak. 
        /// 
        /// </summary>
        /// <param name="s2a">The S2A sequence</param>
        /// <param name="dispensationOrder">The expected dispensation order</param>
        /// <returns>An array of booleans which has the same length as the
        /// dispensation order containing informations about the location of 
        /// possible quality peaks</returns>
        public static bool[] EnableDispensationsForQualityPeak( string s2a, string dispensationOrder )
        {
            try
            {
                #region Set data for DUP 
                DetermineUseOfPeaksInData dataDUP = new DetermineUseOfPeaksInData();
                Sequence q = new Sequence( s2a );
                dataDUP.TheoreticalHistogram = new TheoreticalHistogram( q, dispensationOrder );
                #endregion

                #region Set parameters for DUP
                DetermineUseOfPeaksParameters parametersDUP = new DetermineUseOfPeaksParameters( GetAQDefaultParameters() );
                #endregion

                DetermineUseOfPeaksResult resultDUP = DetermineUseOfPeaksAnalysis.Calculate( dataDUP, parametersDUP );
                return resultDUP.QualityPeaks;
            }
            catch ( InvalidSequenceException )
            { return new bool[] { }; }
            catch ( AnalysisException )
            { return new bool[] { }; }
        }

        /// <summary>
        /// Calculate the start values for the NormalizationPeak parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <returns>the new start values for the NormalizationPeak parameter</returns>
        internal static bool[] NormalizationPeakStartValues( string s2a, string dispensationOrder )
        {
            return Analysis.EnableDispensationsForSelectionAsNormalizationPeak( s2a, dispensationOrder );
        }


        /// <summary>
        /// Calculate the start values for the NormalizationPeak parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="oldDispOrder">the old dispensation order</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <param name="oldNormalizationPeaks">the old NormalizationPeak parameter</param>
        /// <returns>the new values for the NormalizationPeak parameter</returns>
        internal static bool[] NewNormalizationPeakValues( string s2a, string oldDispOrder, string dispensationOrder, bool[] oldNormalizationPeaks )
        {
            // An empty sequence or order gives an empty array rather than defaults.
            if ( String.IsNullOrEmpty( s2a ) || String.IsNullOrEmpty( dispensationOrder ) )
            {
                return new bool[] { };
            }

            bool[] retVal = EnableDispensationsForSelectionAsNormalizationPeak( s2a, dispensationOrder );

            // orgRetVal refers to the same array as retVal, so the merge done below is part of
            // what is returned.
            bool[] orgRetVal = retVal;
            if ( oldNormalizationPeaks == null )
            {
                return retVal;
            }
            // Old values are carried over only while the old and new orders agree position by
            // position. The loop stops at the first differing dispensation, and every later
            // position keeps its freshly computed default.
            for ( int i = 0; i < retVal.Length && oldNormalizationPeaks.Length > i && oldDispOrder[i] == dispensationOrder[i]; i++ )
            {
                // A peak stays selected only if it is still allowed as a normalization peak and
                // the user had it selected. A position that is no longer allowed is always
                // cleared.
                if ( retVal[i] )
                    retVal[i] = oldNormalizationPeaks[i];
                else
                    retVal[i] = false;
            }


            return orgRetVal;
        }

        /// <summary>
        /// Calculate the start values for the ReferencePeak parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <returns>the new start values for the ReferencePeak parameter</returns>
        internal static bool[] ReferencePeakStartValues( string s2a, string dispensationOrder )
        {
            return Analysis.EnableDispensationsForSelectionAsReferencePeak( s2a, dispensationOrder );
        }

        /// <summary>
        /// Calculate the start values for the NonSpecificSignalSubstraction parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <returns>the new start values for the NonSpecificSignalSubstraction parameter</returns>
        internal static decimal[] NonSpecificSignalSubtractionStartValues( string s2a, string dispensationOrder )
        {
            // Every value starts at 0. Only the length of the dispensation order matters, and s2a
            // is not read.
            int dispOrderLength = dispensationOrder.Length;
            decimal[] defaultValues = new decimal[dispOrderLength];
            for ( int i = 0; i < dispOrderLength; i++ )
            {
                defaultValues[i] = 0;
            }

            return defaultValues;
        }

        /// <summary>
        /// Calculate the new start values for the NonSpecificSignalSubstraction parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="oldDispOrder">the old dispensation order</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <param name="oldNonSpecificSignalSubtractionValues">the old NonSpecificSignalSubtraction parameter</param>
        /// <returns>the new start values for the NonSpecificSignalSubstraction parameter</returns>
        internal static decimal[] NewNonSpecificSignalSubtractionValues( string s2a, string oldDispOrder, string dispensationOrder, decimal[] oldNonSpecificSignalSubtractionValues )
        {
            if ( String.IsNullOrEmpty( s2a ) || String.IsNullOrEmpty( dispensationOrder ) )
            {
                return new decimal[] { };
            }

            int dispOrderLength = dispensationOrder.Length;
            decimal[] retVal = new decimal[dispOrderLength];
            // Same prefix rule as for normalization peaks: values are copied only up to the first
            // position where the orders differ. Positions after that keep the decimal default of
            // 0.
            for ( int i = 0; i < dispOrderLength && oldNonSpecificSignalSubtractionValues.Length > i && oldDispOrder[i] == dispensationOrder[i]; i++ )
            {
                retVal[i] = 0;
                if ( oldNonSpecificSignalSubtractionValues.Length > i )
                    retVal[i] = oldNonSpecificSignalSubtractionValues[i];
            }

            return retVal;
        }

        /// <summary>
        /// Calculate the start values for the qualityPeak parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <returns>the new start values for the qualityPeak parameter</returns>
        internal static bool[] QualityPeakStartValues( string s2a, string dispensationOrder )
        {
            return Analysis.EnableDispensationsForQualityPeak( s2a, dispensationOrder );
        }

        /// <summary>
        /// Calculate the start values for the qualityPeak parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="oldDispOrder">the old dispensation order</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <param name="oldQualityPeaks">the old qualityPeak parameter</param>
        /// <returns>the new values for the qualityPeak parameter</returns>
        internal static bool[] NewQualityPeakValues( string s2a, string oldDispOrder, string dispensationOrder, bool[] oldQualityPeaks )
        {
            if ( String.IsNullOrEmpty( s2a ) || String.IsNullOrEmpty( dispensationOrder ) )
            {
                return new bool[] { };
            }

            bool[] retVal = EnableDispensationsForQualityPeak( s2a, dispensationOrder );

            bool[] orgRetVal = retVal;
            if ( oldQualityPeaks == null )
            {
                return retVal;
            }
            // Same merge as for normalization peaks: keeps the user's choice only where the new
            // defaults still allow a quality peak, and only up to the first differing
            // dispensation.
            for ( int i = 0; i < retVal.Length && oldQualityPeaks.Length > i && oldDispOrder[i] == dispensationOrder[i]; i++ )
            {
                if ( oldQualityPeaks.Length > i )
                    if ( retVal[i] )
                        retVal[i] = oldQualityPeaks[i];
                    else
                        retVal[i] = false;
            }


            return orgRetVal;
        }

        /// <summary>
        /// Calculate the start values for the blankPassLimit parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <returns>the new start values for the blankPassLimit parameter</returns>
        internal static bool[] BlankPassLimitStartValues( string s2a, string dispensationOrder )
        {
            // Every dispensation starts enabled. Only the order length matters.
            int dispOrderLength = dispensationOrder.Length;
            bool[] defaultValues = new bool[dispOrderLength];
            for ( int i = 0; i < dispOrderLength; i++ )
            {
                defaultValues[i] = true;
            }

            return defaultValues;
        }

        /// <summary>
        /// Calculate the start values for the blankCheckLimit parameter
        /// when the sequence to analyze and/or the dispensation order is 
        /// changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <param name="dispensationOrder">the new dispensation order</param>
        /// <returns>the new start values for the blankCheckLimit parameter</returns>
        internal static bool[] BlankCheckLimitStartValues( string s2a, string dispensationOrder )
        {
            // Every dispensation starts enabled. Only the order length matters.
            int dispOrderLength = dispensationOrder.Length;
            bool[] defaultValues = new bool[dispOrderLength];
            for ( int i = 0; i < dispOrderLength; i++ )
            {
                defaultValues[i] = true;
            }

            return defaultValues;
        }

        #region GeneralApplicationScopedParameters

        /// <summary>
        /// Indicates if a high pre sequencing signal should be ignored
        /// </summary>
        public static bool IgnoreHighPreSequencingSignalStartValue
        {
            get
            {
                if ( SystemSettings.Value.SystemType == SystemType.PyroMarkQ24 )
                {
                    GeneralApplicationScopedParametersQ24 parameterData = GeneralApplicationScopedParametersQ24.Value;
                    return parameterData.IgnoreHighPreSequencingSignal;
                }
                else
                {
                    GeneralApplicationScopedParametersID parameterData = GeneralApplicationScopedParametersID.Value;
                    return parameterData.IgnoreHighPreSequencingSignal;
                }
            }
        }


        /// <summary>
        /// Indicates if the the ignore warnings checkbox should be checked by default
        /// </summary>
        public static bool SaveIgnoredWarningsStartValue
        {
            get
            {
                if ( SystemSettings.Value.SystemType == SystemType.PyroMarkQ24 )
                {
                    GeneralApplicationScopedParametersQ24 parameterData = GeneralApplicationScopedParametersQ24.Value;
                    return parameterData.SaveIgnoredWarnings;
                }
                else
                {
                    GeneralApplicationScopedParametersID parameterData = GeneralApplicationScopedParametersID.Value;
                    return parameterData.SaveIgnoredWarnings;
                }
            }
        }

        /// <summary>
        /// Indicates if a low signal to noise ratio should be ignored
        /// </summary>
        public static bool IgnoreLowSignalToNoiseRatioStartValue
        {
            get
            {
                if ( SystemSettings.Value.SystemType == SystemType.PyroMarkQ24 )
                {
                    GeneralApplicationScopedParametersQ24 parameterData = GeneralApplicationScopedParametersQ24.Value;
                    return parameterData.IgnoreLowSignalToNoiseRatio;
                }
                else
                {
                    GeneralApplicationScopedParametersID parameterData = GeneralApplicationScopedParametersID.Value;
                    return parameterData.IgnoreLowSignalToNoiseRatio;
                }
            }
        }

        /// <summary>
        /// Indicates if a high initial baseline drift should be ignored
        /// </summary>
        public static bool IgnoreInitialBaselineDriftStartValue
        {
            get
            {
                if ( SystemSettings.Value.SystemType == SystemType.PyroMarkQ24 )
                {
                    GeneralApplicationScopedParametersQ24 parameterData = GeneralApplicationScopedParametersQ24.Value;
                    return parameterData.IgnoreInitialBaselineDrift;
                }
                else
                {
                    GeneralApplicationScopedParametersID parameterData = GeneralApplicationScopedParametersID.Value;
                    return parameterData.IgnoreInitialBaselineDrift;
                }
            }
        }

        /// <summary>
        /// Indicates if possible dispensation errors should be ignored
        /// </summary>
        public static bool IgnorePossibleDispensationErrorsStartValue
        {
            get
            {
                if ( SystemSettings.Value.SystemType == SystemType.PyroMarkQ24 )
                {
                    GeneralApplicationScopedParametersQ24 parameterData = GeneralApplicationScopedParametersQ24.Value;
                    return parameterData.IgnorePossibleDispensationErrors;
                }
                else
                {
                    GeneralApplicationScopedParametersID parameterData = GeneralApplicationScopedParametersID.Value;
                    return parameterData.IgnorePossibleDispensationErrors;
                }
            }
        }

        /// <summary>
        /// Indicates if wide peaks should be ignored
        /// </summary>
        public static bool IgnoreWidePeaksStartValue
        {
            get
            {
                if ( SystemSettings.Value.SystemType == SystemType.PyroMarkQ24 )
                {
                    GeneralApplicationScopedParametersQ24 parameterData = GeneralApplicationScopedParametersQ24.Value;
                    return parameterData.IgnoreWidePeaks;
                }
                else
                {
                    GeneralApplicationScopedParametersID parameterData = GeneralApplicationScopedParametersID.Value;
                    return parameterData.IgnoreWidePeaks;
                }
            }
        }

        #endregion GeneralApplicationScopedParameters

        #region AQAnalysisUserScopedParameters

        #region ConfigureStringencySettings

        /// <summary>
        /// Calculate the start values for the TemplateLimitSignalToNoise parameter
        /// </summary>
        /// <returns>the new start values for the TemplateLimitSignalToNoise</returns>
        public static decimal TemplateLimitSignalToNoiseStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameterData = AQAnalysis_1_0_Settings.Value;
                return parameterData.SignalToNoise_TemplateLimit;
            }
        }

        /// <summary>
        /// Calculate the new start values for the PolymorphismPassedLimitSignalToNoise parameter
        /// </summary>
        /// <returns>the new start values for the PolymorphismCheckLimitSignalToNoise</returns>
        public static decimal PolymorphismPassedLimitSignalToNoiseStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameterData = AQAnalysis_1_0_Settings.Value;
                return parameterData.SignalToNoise_PolymorphismCheckLimit;
            }
        }

        /// <summary>
        /// Calculate the start values for the PolymorphismCheckedLimitSignalToNoise parameter
        /// </summary>
        /// <returns>the new start values for the PolymorphismFailedLimitSignalToNoise parameter</returns>
        public static decimal PolymorphismCheckedSignalToNoiseStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameterData = AQAnalysis_1_0_Settings.Value;
                return parameterData.SignalToNoise_PolymorphismFailedLimit;
            }
        }

        /// <summary>
        /// Calculate the start values for the StringencyLevel parameter
        /// </summary>
        /// <returns>the new start values for the StringencyLevelSetting</returns>
        public static StringencyLevel StringencyLevelStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameterData = AQAnalysis_1_0_Settings.Value;
                return parameterData.StringencyLevel;
            }
        }

        /// <summary>
        /// Calculate the start values for the SNPPattern
        /// </summary>
        /// <returns>the new start values for the StringencyValue</returns>
        public static StringencyValue SNPPatternStringencyStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameterData = AQAnalysis_1_0_Settings.Value;

                // When stringency is Off, the fixed value S1_0 is used. Otherwise the user's level
                // is converted to the method's level and back to a StringencyValue.
                if ( parameterData.StringencyLevel == PririRa.Utils.StringencyLevel.Off )
                {
                    return StringencyValue.S1_0;
                }

                return AQ_1_0_Wrapper.ToStringencyValue( AQ_1_0_Wrapper.ToStringencyValue( AQ_1_0_Wrapper.ToStringencyLevel( parameterData.StringencyLevel ) ) );
            }
        }

        /// <summary>
        /// Calculate the start values for the SNPSum
        /// </summary>
        /// <returns>the new start values for the StringencyValue</returns>
        public static StringencyValue SNPSumStringencyStartValue
        {
            get
            {
                AQAnalysis_1_0_Settings parameterData = AQAnalysis_1_0_Settings.Value;

                // Same mapping as for the pattern stringency.
                if ( parameterData.StringencyLevel == PririRa.Utils.StringencyLevel.Off )
                {
                    return StringencyValue.S1_0;
                }

                return AQ_1_0_Wrapper.ToStringencyValue( AQ_1_0_Wrapper.ToStringencyValue( AQ_1_0_Wrapper.ToStringencyLevel( parameterData.StringencyLevel ) ) );
            }
        }

        #endregion ConfigureStringencySettings

        /// <summary>
        /// The APeakReductionFactor start value
        /// </summary>
        /// <param name="systemType">system Type is used to indicate the parameter data instance to be used</param>
        /// <returns>the new start values for the APeakReductionFactor</returns>
        public static decimal GetApeakReductionFactorStartValue( SystemType systemType )
        {
            switch ( systemType )
            {
                case SystemType.PyroMarkID:
                    AQUserScopedAnalysisSpecificParametersID parameterDataID = AQUserScopedAnalysisSpecificParametersID.Value;
                    return ( decimal ) parameterDataID.APeakReductionFactor;


                case SystemType.PyroMarkQ24:
                    AQUserScopedAnalysisSpecificParametersQ24 parameterDataQ24 = AQUserScopedAnalysisSpecificParametersQ24.Value;
                    return ( decimal ) parameterDataQ24.APeakReductionFactor;


                // Only the ID and Q24 system types have settings; any other type throws.
                default:
                    throw new PyroSmartAnalysisException( PririRa.BusinessLayer.Analysis.AQ.Properties.ExceptionMessages.UnknownInstrument_Type );
            }
        }

        /// <summary>
        /// The RLUCutOffCheckValue start value
        /// </summary>
        /// <param name="systemType">system Type is used to indicate the parameter data instance to be used</param>
        /// <returns>the new start values RLUCutOffCheckValue</returns>
        public static decimal GetRLUCutOffCheckValueStartValue( SystemType systemType )
        {
            switch ( systemType )
            {
                case SystemType.PyroMarkID:
                    AQUserScopedAnalysisSpecificParametersID parameterDataID = AQUserScopedAnalysisSpecificParametersID.Value;
                    return ( decimal ) parameterDataID.RluCutoffCheckLimit;


                case SystemType.PyroMarkQ24:
                    AQUserScopedAnalysisSpecificParametersQ24 parameterDataQ24 = AQUserScopedAnalysisSpecificParametersQ24.Value;
                    return ( decimal ) parameterDataQ24.RluCutoffCheckLimit;


                default:
                    throw new PyroSmartAnalysisException( PririRa.BusinessLayer.Analysis.AQ.Properties.ExceptionMessages.UnknownInstrument_Type );
            }
        }

        /// <summary>
        /// The RLUCutOffFailedValue start value
        /// </summary>
        /// <param name="systemType">system Type is used to indicate the parameter data instance to be used</param>
        /// <returns>the new start values for RLUCutOffFailedValue</returns>
        public static decimal GetRLUCutOffFailedValueStartValue( SystemType systemType )
        {
            switch ( systemType )
            {
                case SystemType.PyroMarkID:
                    AQUserScopedAnalysisSpecificParametersID parameterDataID = AQUserScopedAnalysisSpecificParametersID.Value;
                    return ( decimal ) parameterDataID.RluCutoffFailLimit;


                case SystemType.PyroMarkQ24:
                    AQUserScopedAnalysisSpecificParametersQ24 parameterDataQ24 = AQUserScopedAnalysisSpecificParametersQ24.Value;
                    return ( decimal ) parameterDataQ24.RluCutoffFailLimit;


                default:
                    throw new PyroSmartAnalysisException( PririRa.BusinessLayer.Analysis.AQ.Properties.ExceptionMessages.UnknownInstrument_Type );
            }
        }


        /// <summary>
        /// Calculate the start values for the MaximalNrFailedForPassedQuality parameter.
        /// </summary>
        /// <param name="nrSites">Number of sites to analyze</param>
        /// <returns>The start value</returns>
        public static int MaximalNrFailedOrCheckForPassedQualityStartValue( int nrSites )
        {
            // The default is 0 whatever the number of sites.
            int value = 0;
            return value;
        }

        /// <summary>
        /// Calculate the start values for the MaximalNrFailedForCheckedQuality parameter.
        /// </summary>
        /// <param name="nrSites">Number of sites to analyze</param>
        /// <returns>The start value</returns>
        public static int MaximalNrFailedForCheckQualityStartValue( int nrSites )
        {


            // The default is 0 whatever the number of sites.
            int value = 0;
            return value;
        }

        #endregion AQAnalysisUserScopedParameters

        #region AQAnalysisUserScopedDispensationSpecificParameters

        private static int ShortestDistanceBetweenBlanks
        {
            get
            {
                AQUserScopedDispensationSpecificParameters parameterData = AQUserScopedDispensationSpecificParameters.Value;
                return parameterData.ShortestDistanceBetweenBlanks;
            }
            // Setting the value saves the user settings at once.
            set
            {
                AQUserScopedDispensationSpecificParameters parameterData = AQUserScopedDispensationSpecificParameters.Value;
                parameterData.ShortestDistanceBetweenBlanks = value;
                parameterData.Save();
            }
        }

        private static string PreferredBlankOrder
        {
            get
            {
                AQUserScopedDispensationSpecificParameters parameterData = AQUserScopedDispensationSpecificParameters.Value;
                return parameterData.PreferredBlankOrder;
            }
            // Setting the value saves the user settings at once.
            set
            {
                AQUserScopedDispensationSpecificParameters parameterData = AQUserScopedDispensationSpecificParameters.Value;
                parameterData.PreferredBlankOrder = value;
                parameterData.Save();
            }
        }

        #endregion AQAnalysisUserScopedDispensationSpecificParameters

        /// <summary>
        /// Indicates if the wells dispensation order matches. 
        /// </summary>
        public static bool DispensationOrderMatches
        { set { dispensationOrderMatches = value; } get { return dispensationOrderMatches; } }

        /// <summary>
        /// Analyzes to sequence and dispensation order in respect to polymorphism
        /// </summary>
        /// <param name="s2a">The current S2A Sequence (Extension)</param>
        /// <param name="dispensationOrder">The current dispensation order</param>
        /// <returns>A list of the analyzable polymorphisms in the sequence.</returns>
        public static List<int> AnalyzablePolymorphsism( string s2a, string dispensationOrder )
        {
            Sequence seq;
            TheoreticalHistogram histo;
            try
            {
                seq = new Sequence( s2a );
                histo = new TheoreticalHistogram( seq, dispensationOrder );
                // Validation failures end up in the catch blocks below, which return an empty
                // list.
                histo.Validate( new IConstraint<TheoreticalHistogram>[] { new AQTheoreticalHistogramConstraint() } );
                List<int> analyzablePolymorphisms = new List<int>();
                int pos = 0;
                // Positions count only polymorphism subsequences across all regions. The listed
                // indices are those marked for analysis.
                foreach ( SequenceRegion region in histo.Regions )
                {
                    foreach ( SubSequence sa in region.Sequence.SubSequences )
                    {
                        if ( sa is Polymorphism )
                        {
                            if ( ( ( Polymorphism ) sa ).Analyze )
                                analyzablePolymorphisms.Add( pos );
                            pos = pos + 1;
                        }

                    }
                }
                return analyzablePolymorphisms;
            }
            catch ( InvalidSequenceException )
            {
                return new List<int>();
            }
            catch ( AnalysisException )
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// Calculate the start values for the analyzePolymorphisms parameter
        /// when the sequence to analyze is changed.
        /// </summary>
        /// <param name="s2a">the new s2a sequence</param>
        /// <returns>the new start values for the analyzePolymorphisms parameter</returns>
        private static bool[] AnalyzePolymorphismsStartValues( String s2a )
        {
            // Null or empty sequences produce no setup, which gives an empty array.
            IAQWellAnalysisSetup oldSetup = Analysis.NewSetup( s2a );
            if ( oldSetup != null )
            {
                return AnalyzePolymorphismsStartValues( Analysis.NewSetup( s2a ) );
            }
            return new bool[] { };
        }

        /// <summary>
        /// Calculate the start values for the analyzePolymorphisms parameter.
        /// </summary>
        /// <param name="setup">The setup</param>
        /// <returns>The new start values for the analyzePolymorphisms parameter</returns>
        private static bool[] AnalyzePolymorphismsStartValues( IAQWellAnalysisSetup setup )
        {
            // The result has one entry per polymorphism. It is true exactly for SNP and AQ types
            // and false for every other type.
            bool[] analyzePolymorphisms = new bool[setup.GetTotalNrPolymorphisms()];
            for ( int i = 0; i < analyzePolymorphisms.Length; i++ )
            {
                analyzePolymorphisms[ i ] = false;
            }
            int nrRegions = setup.GetNrRegions();
            for ( int region = 0; region < nrRegions; region++ )
            {
                int[] polymorphismIndices = setup.GetIndexesForPolymorphismsInRegion( region );
                for ( int index = 0; index < polymorphismIndices.Length; index++ )
                {
                    if ( polymorphismIndices.Length > 1 )
                    {
                        // Set all SNPs to false analyze
                        analyzePolymorphisms[polymorphismIndices[index]] = false;
                    }

                    if ( setup.GetPolymorphismType( polymorphismIndices[index] ) == PolymorphismType.SNP || setup.GetPolymorphismType( polymorphismIndices[index] ) == PolymorphismType.AQ )
                    {
                        // Set the SNP or AQ to analyze
                        analyzePolymorphisms[polymorphismIndices[index]] = true;
                    }
                }
            }
            return analyzePolymorphisms;
        }

        /// <summary>
        /// Validates the dispensation order to make sure that the dispensation
        /// order is compiant with AQ and SNP analysis.
        /// </summary>
        /// <param name="s2a">S2A Sequence to make sure that
        /// the dispensation order corresponds to.</param>
        /// <param name="dispensationOrder">The dispensation order to validate</param>
        /// <returns>True if valid, else false</returns>
        private static bool ValidateDispensationOrder( String s2a, String dispensationOrder )
        {
            ConstraintError error;
            return Analysis.ValidateDispensationOrder( s2a, dispensationOrder, out error );
        }

        /// <summary>
        /// Validates the dispensation order to make sure that the dispensation
        /// order is compiant with AQ and SNP analysis.
        /// </summary>
        /// <param name="s2a">S2A Sequence to make sure that
        /// the dispensation order corresponds to.</param>
        /// <param name="dispensationOrder">The dispensation order to validate</param>
        /// <param name="error">A <c>ConstraintError</c> explaining reason for problems</param>
        /// <returns>True if valid, else false</returns>
        public static bool ValidateDispensationOrder( string s2a, string dispensationOrder, out ConstraintError error )
        {
            AQDispensationOrderGenerationParameters parameters = new AQDispensationOrderGenerationParameters( GetAQDefaultParameters() );

            AQDispensationOrderGenerationAnalysis start = new AQDispensationOrderGenerationAnalysis();
            return start.ValidateDispOrder( s2a, dispensationOrder, parameters, out error );
        }

        /// <summary>
        /// Converts a dispensationOrder to a multishot dispensation order
        /// </summary>
        /// <param name="sequence">The sequence used for conversion</param>
        /// <param name="dispensationOrder">The dispensation order</param>
        /// <returns>The multishot dispensation order</returns>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder( string sequence, string dispensationOrder )
        {
            string multiShotDispOrder = string.Empty;
            if ( sequence != null && sequence != string.Empty )
            {
                // First tries a conversion that uses the sequence. It falls back to converting the
                // order alone when there is no sequence or that conversion gives nothing.
                multiShotDispOrder = DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots( sequence, dispensationOrder );
            }
            if ( string.IsNullOrEmpty( multiShotDispOrder ) )
            {
                multiShotDispOrder = DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots( dispensationOrder );
            }
            return multiShotDispOrder;
        }

        /// <summary>
        /// Validates the s2a to aqure that the s2a
        /// is compiant with AQ and SNP analysis.
        /// </summary>
        /// <param name="s2a">the sequence to validate</param>
        /// <returns>Returns true if the s2a is valid</returns>
        private static bool ValidateS2A( String s2a )
        {
            ConstraintError error;
            return Analysis.ValidateS2A( s2a, out error );
        }

        /// <summary>
        /// Validates the s2a to aqure that the s2a
        /// is compiant with AQ and SNP analysis.
        /// </summary>
        /// <param name="s2a">- the sequence to validate</param>
        /// <param name="error">A <c>ConstraintError</c> explainig problems</param>
        /// <returns>Returns true if the s2a is valid</returns>
        private static bool ValidateS2A( string s2a, out ConstraintError error )
        {
            // Only checks whether a Sequence can be built. Every failure gives false, and error is
            // always an empty ConstraintError.
            error = new ConstraintError();
            try
            {
                Sequence Seq = new Sequence( s2a );
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Analyzes a well according to a setup
        /// </summary>
        /// <param name="run">The run containing the wells data</param>
        /// <param name="wellNr">The well number</param>
        /// <param name="wellAS">The setup</param>
        /// <returns>True if analysis was a success, else false</returns>
        public static bool AnalyzeWell( IRun run, int wellNr, IAQWellAnalysisSetup wellAS )
        {
            IWellData wellData;
            AQAnalysisMethod Aqmethod;
            AQAnalysisInData Aqdata;
            ISetAQAnalysisMethodParameters Aqparameters;
            if ( run == null || wellAS == null )
            {
                return false;
            }
            // Calls the factory instance before any business objects are built in this method.
            PyroSmartBOFactory.Instance();

            wellData = run.GetWellData( wellNr );
            // The stored setup order must start with the order actually dispensed in the well
            // (without ES). If it does not, the well is not analyzed and the static match flag is
            // left false for callers to inspect.
            if ( !wellAS.GetDispOrder().StartsWith( wellData.GetDispensationOrderWithoutES() ) )
            {
                // This flag is shared static state, so it always reflects the last well checked.
                DispensationOrderMatches = false;
                return false;
            }
            DispensationOrderMatches = true;
            Aqmethod = new AQAnalysisMethod();
            Aqdata = new AQAnalysisInData(
                wellData.GetInstensities(),
                wellData.GetIntensityTimestamps(),
                wellData.GetDispensationMoments(),
                wellData.GetDispensationOrder(),
                wellAS.GetMultiShotDispensationOrder(),
                wellAS.GetSequenceToAnalyze() );

            // Starts from the instrument-specific defaults and then overrides them with the
            // per-well setup values.
            Aqparameters = new AQAnalysisParameters( GetAQDefaultParameters() );
            Aqparameters.RunName = run.Name;
            Aqparameters.WellNr = wellNr;
            Aqparameters.AnalyzePolymorphismIndices = wellAS.GetAnalyzePolymorphisms();
            Aqparameters.APeakReductionFactor = ( double ) wellAS.APeakReductionFactor;
            // The pair holds the check limit first and the fail limit second.
            Aqparameters.RluCutoffLimits = new ValuePair<double, double>( ( double ) wellAS.RLUCutOffCheckValue, ( double ) wellAS.RLUCutOffFailedValue );
            Aqparameters.UserDefinedQualityPeaks = wellAS.QualityPeak;
            Aqparameters.UserDefinedScalePeaks = wellAS.NormalizationPeaks;


            Aqparameters.NormalizationDeviationStringencyLevel = wellAS.SNPSumDistanceStringencyValue;
            Aqparameters.PatternDeviationStringencyLevel = wellAS.SNPPatternDistanceStringencyValue;

            Aqparameters.NonSpecificSignalSubstraction = ConvertArray.ToDoubleArray( wellAS.NonSpecificSignalSubtraction );

            IAQAnalysisMethodResult result = new AQAnalysisMethodResult();
            Aqmethod.Run( Aqdata, Aqparameters, result );
            PririRa.Analysis.AnalysisMethods.IPyrogramCharacterisationMethodResult pyrogramCharacterisation = result;
            if ( pyrogramCharacterisation != null &&
                 pyrogramCharacterisation.SignalToNoise != null &&
                 pyrogramCharacterisation.SignalValues != null &&
                 pyrogramCharacterisation.PeakAreas != null &&
                 pyrogramCharacterisation.PeakWidths != null )
            {
                run.SetPyrogramCharateristics( wellNr,
                                               pyrogramCharacterisation.SignalValues,
                                               pyrogramCharacterisation.PeakAreas,
                                               pyrogramCharacterisation.PeakWidths,
                                               pyrogramCharacterisation.SignalToNoise,
                                               pyrogramCharacterisation.BaselineOffset,
                                               pyrogramCharacterisation.ReagentPeakHeight,
                                               pyrogramCharacterisation.ReagentPeakArea,
                                               pyrogramCharacterisation.ReagentPeakWidth,
                                               pyrogramCharacterisation.ReagentPeakSignalToNoise,
                                               pyrogramCharacterisation.ESNoise );
            }

            if ( result != null )
            {
                // The setup's order is replaced by the order actually dispensed before the result
                // is built from it.
                IAQWellAnalysisResult analysisResult = TransferAnalysisResult( result, wellAS, wellData.GetDispensationOrderWithoutES() );
                run.AddWellAnalysisResult( wellNr, analysisResult );
                // Stores the setup used, so that later comparisons see what this result was
                // computed with.
                run.SetCurrentWellAnalysisSetup( wellAS, wellNr, String.Empty );

                return true;
            }
            return false;
        }

        /// <summary>
        /// Analyzes a well on the default setup
        /// </summary>
        /// <param name="run">The run containing the wells data</param>
        /// <param name="wellNr">The well number</param>
        /// <returns>True if analysis was a success, else false</returns>
        public static bool AnalyzeWellWithDefaultSetup( IRun run, int wellNr )
        {
            if ( run == null )
            {
                return false;
            }

            run.GetWellSetup( wellNr );
            IAQWellAnalysisSetup aqSetup = GetWellAnalysisSetup( run, wellNr );
            if ( aqSetup == null )
            {
                return false;
            }

            return AnalyzeWell( run, wellNr, aqSetup );
        }

        /// <summary>
        /// Analyzes all wells.
        /// </summary>
        /// <param name="run">The run containing the wells data</param>
        public static void AnalyzeAllWellsInThePlateWithDefaultSetup( IRun run )
        {
            int[] allWells = run.GetActiveWells();
            foreach ( int i in allWells )
            {
                // A failure in one well is swallowed so the remaining active wells are still
                // analyzed.
                try
                {
                    AnalyzeWellWithDefaultSetup( run, i );
                }
                catch ( Exception )
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Determine the total quality.
        /// </summary>
        /// <param name="overallQuality">The overall quality</param>
        /// <param name="qualities">The qualities of the polymorphisms</param>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">max nr of check or failed for passed quality</param>
        /// <param name="maximalNrFailedForCheckedQuality">max failed for check quality</param>
        /// <returns>The total quality</returns>
        public static Quality GetTotalQuality( AnalysisQuality overallQuality, List<Quality> qualities, int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality )
        {
            return VariablePositionAnalysisMethodResult.GetTotalQuality( overallQuality, qualities, maximalNrCheckedOrFailedForPassedQuality, maximalNrFailedForCheckedQuality );
        }


        /// <summary>
        /// Convert a AQ analysis result to a IWellAnalysisResult.
        /// </summary>
        /// <param name="result">The AQ analysis result</param>
        /// <param name="wellAS">The used analysis setup</param>
        /// <param name="realDispOrder">The real dispensation order</param>
        /// <returns>A IWellAnalysisResult containing the analysis result.</returns>
        private static IAQWellAnalysisResult TransferAnalysisResult( IAQAnalysisMethodResult result, IAQWellAnalysisSetup wellAS, String realDispOrder )
        {
            //Transferring data
            wellAS.SetDispOrder( realDispOrder );
            // The result is built from the setup after its order was set to the real order.
            AQWellAnalysisResult analysisResult = new AQWellAnalysisResult( wellAS );

            // Set method version
            analysisResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            analysisResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            analysisResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            analysisResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            analysisResult.MethodName = result.AnalysisMethodName;

            // Set qualities and allele frequency
            List<int> analyzedPolymorphisms = result.GetAnalyzedSNPIndices();
            // Only polymorphisms the method reports as analyzed get a quality. Allele frequencies
            // are set only for AQ-type site results.
            foreach ( int i in analyzedPolymorphisms )
            {
                PolymorphismAnalysisResult polymorphismResult = result.GetSiteResult( i );

                analysisResult.SetPolymorphismQuality( i, polymorphismResult.Quality.Quality );
                AQAnalysisResult aqPolymorphismResult = polymorphismResult as AQAnalysisResult;
                if ( aqPolymorphismResult != null )
                {
                    FrequencyResult frequencyResult = aqPolymorphismResult.FrequencyResult;
                    foreach ( KeyValuePair<String, decimal> pair in frequencyResult )
                    {
                        analysisResult.SetAlleleFrequency( i, pair.Key, pair.Value );
                    }
                }

            }

            // Set regions result type and intensities
            int regions = result.GetNrOfRegions();
            for ( int i = 0; i < regions; i++ )
            {
                analysisResult.SetRegionResultType( i, result.GetRegionResultType( i ) );

                decimal[] compensatedPeakHeights = result.GetRegionCompensatedTheoreticalHistograms( i );
                // Regions without compensated peak heights get no warnings.
                if ( compensatedPeakHeights.Length > 0 )
                {
                    analysisResult.SetCompensatedTheoreticalPeakHaightsInRegion( i, compensatedPeakHeights );
                    PolymorphismAnalysisResult polymorphismResult = result.GetRegionAnalysisResult( i );
                    if ( polymorphismResult != null )
                    {
                        List<Warning> warnings = polymorphismResult.Quality.Warnings;
                        foreach ( Warning warning in warnings )
                        {
                            // Quality-type warnings go to the quantification list; all others go
                            // to the region's ordinary warnings.
                            if ( warning.Type != WarningType.Quality )
                            {
                                analysisResult.AddWarning( i, warning.Message, warning.MessageId, warning.Severity, warning.Type );
                            }
                            else
                            {
                                analysisResult.AddQuantificationWarning( i, warning.Message, warning.MessageId, warning.Severity, warning.Type );
                            }
                        }
                    }
                }
            }


            // Set total quality
            analysisResult.SetOverallQuality( result.GetTotalQuality( wellAS.MaximalNrCheckedOrFailedForPassedQuality, wellAS.MaximalNrFailedForCheckedQuality ) );

            List<Warning> warningss = result.GetOverallWarnings();
            foreach ( Warning warning in warningss )
            {
                analysisResult.AddWarning( warning.Message, warning.MessageId, warning.Severity, warning.Type );
            }

            return analysisResult;
        }

        /// <summary>
        /// Generates a dispensation order (Should never fail)
        /// </summary>
        /// <param name="s2a">The sequence to generate a dispensation order for</param>
        /// <returns>The generated dispensation order</returns>
        public static string GenerateDispensationOrder( string s2a )
        {
            // No sequence gives an empty order. Generation failures also give an empty order, so
            // callers treat empty as "none".
            if ( s2a == null || s2a == String.Empty )
            {
                return String.Empty;
            }
            Sequence sequence = new Sequence( s2a );
            AQDispensationOrderGenerationParameters parameters = new AQDispensationOrderGenerationParameters( GetAQDefaultParameters() );
            // The blank spacing and blank order come from the user-scoped settings, not from the
            // instrument defaults.
            parameters.ShortestDistanceBetweenBlanks = ShortestDistanceBetweenBlanks;
            parameters.PreferredBlankOrder = PreferredBlankOrder;

            AQDispensationOrderGenerationInData data =
                new AQDispensationOrderGenerationInData( sequence );
            try
            {
                AQDispensationOrderGenerationAnalysis analysis = new AQDispensationOrderGenerationAnalysis();
                AQDispensationOrderGenerationResult result = analysis.Calculate( data, parameters );
                return result.DispensationOrder;
            }
            catch ( DispensationOrderException )
            {
                return String.Empty;
            }
        }

        public static IWellSetup ReadFromAssayDesignDocument( string path )
        {
            // A missing file gives null, not an exception.
            if ( !File.Exists( path ) )
            {
                return null;
            }

            string name = Path.GetFileNameWithoutExtension( path );
            XmlTextReader myXmlTextReader = new XmlTextReader( path );
            // No resolver is set, so the reader does not fetch external resources such as DTDs.
            myXmlTextReader.XmlResolver = null;
            myXmlTextReader.WhitespaceHandling = WhitespaceHandling.None;

            try
            {

                while ( myXmlTextReader.Read() )
                {
                    switch ( myXmlTextReader.NodeType )
                    {
                        case XmlNodeType.Element:
                            switch ( myXmlTextReader.Name )
                            {
                                case "Assay":
                                    {
                                        // Only an Assay element directly under the root starts a
                                        // setup. The rest of that Assay is then read in the inner
                                        // loop, and the method returns from there.
                                        if ( myXmlTextReader.Depth == 1 )
                                        {
                                            // The assay name
                                            WellSetupBO plateSetup = new WellSetupBO();
                                            int count = 0;
                                            while ( myXmlTextReader.Read() && myXmlTextReader.Depth > 1 )
                                            {
                                                if ( myXmlTextReader.NodeType == XmlNodeType.Element && myXmlTextReader.Depth == 2 && myXmlTextReader.Name == "Name" )
                                                {
                                                    plateSetup.Name = myXmlTextReader.ReadElementContentAsString();
                                                }
                                                if ( myXmlTextReader.NodeType == XmlNodeType.Element && myXmlTextReader.Depth == 2 && myXmlTextReader.Name == "Notes" )
                                                {
                                                    plateSetup.Note = myXmlTextReader.ReadElementContentAsString();
                                                }
                                                // Only the first Well element at depth 4 is used.
                                                // Its text is the sequence for the single analysis
                                                // setup.
                                                if ( myXmlTextReader.NodeType == XmlNodeType.Element && myXmlTextReader.Depth == 4 && myXmlTextReader.Name == "Well" && count < 1 )
                                                {
                                                    count++;
                                                    IAQWellAnalysisSetup wAS = Analysis.NewSetup( myXmlTextReader.ReadElementContentAsString() );

                                                    plateSetup.AddOrReplaceWellAnalysisSetup( wAS );
                                                }

                                                // A nested Assay at depth 4 names one polymorphism.
                                                // Its id attribute is one-based.
                                                if ( myXmlTextReader.NodeType == XmlNodeType.Element && myXmlTextReader.Depth == 4 && myXmlTextReader.Name == "Assay" )
                                                {
                                                    string polymorphismName = String.Empty;
                                                    int index = -1;
                                                    myXmlTextReader.MoveToFirstAttribute();
                                                    if ( myXmlTextReader.NodeType == XmlNodeType.Attribute && myXmlTextReader.Name == "id" )
                                                    {
                                                        // Converted to the zero-based polymorphism index.
                                                        index = myXmlTextReader.ReadContentAsInt() - 1;
                                                    }

                                                    // The name is the first text node inside the
                                                    // element.
                                                    while ( myXmlTextReader.Read() && myXmlTextReader.Depth >= 4 )
                                                    {
                                                        if ( myXmlTextReader.NodeType == XmlNodeType.Text )
                                                        {
                                                            polymorphismName = myXmlTextReader.Value;
                                                            break;
                                                        }
                                                    }

                                                    IAQWellAnalysisSetup wAS = GetWellAnalysisSetup( plateSetup );
                                                    // The name is applied only when a name, an index and
                                                    // an existing AQ setup were all found. That
                                                    // polymorphism is then also marked for analysis.
                                                    if ( polymorphismName != String.Empty && index != -1 && wAS != null )
                                                    {
                                                        wAS.SetPolymorphismName( polymorphismName, index );
                                                        wAS.SetAnalyzePolymorphism( index, true );
                                                        plateSetup.AddOrReplaceWellAnalysisSetup( wAS );
                                                    }
                                                }
                                            }
                                            myXmlTextReader.Close();
                                            myXmlTextReader = null;

                                            return plateSetup;
                                        }
                                        break;
                                    }
                            }
                            break;
                        case XmlNodeType.Attribute:
                            break;
                        case XmlNodeType.Text:
                            break;
                        case XmlNodeType.ProcessingInstruction:
                            break;
                        case XmlNodeType.Comment:
                            break;
                        case XmlNodeType.Document:
                            break;
                        case XmlNodeType.DocumentType:
                            break;
                        case XmlNodeType.DocumentFragment:
                            break;
                        case XmlNodeType.Notation:
                            break;
                        case XmlNodeType.Whitespace:
                            break;
                    }
                }
            }
            catch ( PyroSmartException e )
            {
                throw e;
            }
            catch ( Exception e )
            {
                throw new PyroSmartException( PririRa.BusinessLayer.Analysis.AQ.Properties.ExceptionMessages.ErrorWhenReadingFromADSWFile, e.InnerException );
            }
            finally
            {
                if ( myXmlTextReader != null )
                {
                    myXmlTextReader.Close();
                }
                myXmlTextReader = null;
            }
            // Reached when the file has no Assay element at depth 1.
            return null;
        }

        

        /// <summary>
        /// Finds the index in the region's dispensation order at which a given base of the region
        /// is read. Each dispensation consumes as many equal bases of the representation as it
        /// matches, because a homopolymer is read in one dispensation.
        /// </summary>
        private static int FindDispOrderPosition( int start, int startPos, SequenceRegion seqReg )
        {
            int curPos = 0;
            // find in region
            string representation = seqReg.Representation;
            string regionDO = seqReg.DispensationOrder;
            // One-based count of bases to consume, relative to the region start. Example: with
            // start 12 and startPos 11, selectedPos is 2. For representation "AAC" and order "AC",
            // both A's match at i = 0, so the method returns 0.
            int selectedPos = start - startPos + 1;
            int length = regionDO.Length;
            for ( int i = 0; i < length; ++i )
            {
                while ( regionDO[i] == representation[curPos] )
                {
                    ++curPos;
                    // Also stops at the end of the representation, so reading past it is never
                    // tried inside the while loop.
                    if ( curPos == selectedPos || curPos >= representation.Length )
                    {
                        return i;
                    }
                }
            }
            // Reached when the order runs out before the selected base is read. The result is then
            // 0, which is also a valid index.
            return 0;
        }

        /// <summary>
        /// Calculate the theoretical peak heights based on the sequence and the dispensation order
        /// </summary>
        /// <param name="sequenceToAnalyze">the sequence to analyze</param>
        /// <param name="dispensationOrder">the dispensation order</param>
        /// <returns>the theoretical peak heights</returns>
        private static List<ValuePair<float, float>> GetTheoreticalPeakHeights( String sequenceToAnalyze, String dispensationOrder )
        {
            Sequence s2a;
            TheoreticalHistogram th;
            try
            {
                s2a = new Sequence( sequenceToAnalyze );
                th = new TheoreticalHistogram( s2a, dispensationOrder );
                List<ValuePair<float, float>> thPeakHeights = new List<ValuePair<float, float>>();
                foreach ( SequenceDispensation thPeakHeight in th )
                {
                    thPeakHeights.Add( thPeakHeight.GetMinMaxIdealIntensity() );
                }
                return thPeakHeights;
            }
            catch ( InvalidSequenceException )
            { return new List<ValuePair<float, float>>(); }
            catch ( AnalysisException )
            { return new List<ValuePair<float, float>>(); }
        }

        /// <summary>
        /// Create new WellAnalysisSetup for a specific analysis type.
        /// </summary>
        /// <param name="s2a">the sequence to analyze</param>
        /// <returns>a WellAnalysisSetup or null if null was inputted</returns>
        public static IAQWellAnalysisSetup NewSetup( string s2a )
        {
            // Null and empty sequences both give no setup, so callers must check for null.
            if ( s2a == null )
                return null;
            if ( s2a == String.Empty )
                return null;

            return new AQWellAnalysisSetup( s2a );
        }

        /// <summary>
        /// Remove the setup.
        /// </summary>
        /// <param name="wellSetup">the well setup to remove from</param>
        public static void RemoveSetup( IWellSetup wellSetup )
        {
            wellSetup.RemoveWellAnalysisSetup( ANALYTICAL_METHOD_SHORT_NAME, 1, 0 );
        }

        /// <summary>
        /// Gets the well analysis setup for a specific setup.
        /// </summary>
        /// <param name="wellSetup">the setup containing the analysis setup</param>
        /// <returns>a IWellAnalysisSetup or null if the current WellSetup
        /// dosn't contain an AQWellAnalysisSetup analysis.</returns>
        public static IAQWellAnalysisSetup GetWellAnalysisSetup( IWellSetup wellSetup )
        {
            IWellAnalysisSetup tmp = null;
            if ( wellSetup != null )
            {
                // Looks up the setup by the "AQ" short name and version 1.0.
                tmp = wellSetup.GetWellAnalysisSetup( ANALYTICAL_METHOD_SHORT_NAME, ANALYTICAL_METHOD_MAJOR_VERSION, ANALYTICAL_METHOD_MINOR_VERSION );
            }

            if ( tmp == null )
            {
                return null;
            }
            IAQWellAnalysisSetup retVal = GetWellAnalysisSetup( tmp );
            return retVal;
        }

        /// <summary>
        /// Gets the data of a run well analysis setup in a well analysis setup.
        /// </summary>
        /// <param name="wellAnalysisSetup">the analysis setup</param>
        /// <returns>the AQWellAnalysisSetup built from the analysis setup.</returns>
        public static IAQWellAnalysisSetup GetWellAnalysisSetup( IWellAnalysisSetup wellAnalysisSetup )
        {
            // The setup is rebuilt from its XML form, so the returned object is separate from the
            // stored one.
            XmlElement xmlAnalysisData = wellAnalysisSetup.ToXMLElement();
            IAQWellAnalysisSetup retValue = new AQWellAnalysisSetup( xmlAnalysisData );
            xmlAnalysisData = null;
            return retValue;
        }


        /// <summary>
        /// Determines if the well analysis have one run well analysis
        /// setup for this analysis and will return it.
        /// </summary>
        /// <param name="run">The run containing the analysis setup</param>
        /// <param name="wellNr">the well number on which the analysis is performed</param>
        /// <returns>a IWellAnalysisSetup or null if the current Well
        /// analysis don't perform any AQ analysis.</returns>
        public static IAQWellAnalysisSetup GetWellAnalysisSetup( IRun run, int wellNr )
        {
            string note = String.Empty;
            IWellAnalysisSetup tmp = run.GetWellAnalysisSetup( wellNr, ANALYTICAL_METHOD_SHORT_NAME, ANALYTICAL_METHOD_MAJOR_VERSION, ANALYTICAL_METHOD_MINOR_VERSION, ref note );
            if ( tmp == null )
            {
                return null;
            }
            IAQWellAnalysisSetup retVal = GetWellAnalysisSetup( tmp );
            return retVal;
        }

        /// <summary>
        /// Determines if the well analysis have one well setup
        /// setup for this analysis and will return it.
        /// </summary>
        /// <param name="run">The run containing the analysis setup</param>
        /// <param name="wellNr">the well number on which the analysis is performed</param>
        /// <returns>a IWellAnalysisSetup or null if the current Well
        /// analysis don't perform any AQ analysis.</returns>
        public static IAQWellAnalysisSetup GetWellAnalysisSetupFromWellSetup( IRun run, int wellNr )
        {
            string note = String.Empty;
            IWellAnalysisSetup tmp = run.GetWellAnalysisSetupFromWellSetup( wellNr, ANALYTICAL_METHOD_SHORT_NAME, ANALYTICAL_METHOD_MAJOR_VERSION, ANALYTICAL_METHOD_MINOR_VERSION, ref note );
            if ( tmp == null )
            {
                return null;
            }
            IAQWellAnalysisSetup retVal = GetWellAnalysisSetup( tmp );
            return retVal;
        }


        /// <summary>
        /// Gets the latest AQ analysis result.
        /// </summary>
        /// <param name="run">The run containing the analysis result</param>
        /// <param name="wellNr">the well number on which the analysis is performed</param>
        /// <returns>the IWellAnalysisResult or null if the current Well
        /// analysis don't perform any AQ analysis.</returns>
        public static IAQWellAnalysisResult GetLatestResult( IRun run, int wellNr )
        {
            IWellAnalysisResult tmp = run.GetLatestWellAnalysisResult( wellNr, ANALYTICAL_METHOD_SHORT_NAME, ANALYTICAL_METHOD_MAJOR_VERSION, ANALYTICAL_METHOD_MINOR_VERSION );
            if ( tmp == null )
            {
                return null;
            }
            IAQWellAnalysisResult analysisResult = GetResult( tmp );
            return analysisResult;
        }


        /// <summary>
        /// Gets the AQ analysis result from an IWellAnalysisResult
        /// analysis result are performed.
        /// </summary>
        /// <param name="wellAnalysisResult">the analysis result</param>
        /// <returns>the AQWellAnalysisResult</returns>
        public static IAQWellAnalysisResult GetResult( IWellAnalysisResult wellAnalysisResult )
        {
            // Get the analysis result data
            XmlElement xmlAnalysisData = wellAnalysisResult.ToXMLElement();
            // The constructor does not set the version fields, so they are copied below.
            AQWellAnalysisResult analysisResult = new AQWellAnalysisResult( xmlAnalysisData, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy );

            // Set version data not set by AQWellAnalysisResult contructor
            analysisResult.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
            analysisResult.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
            analysisResult.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
            analysisResult.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;
            analysisResult.MethodName = wellAnalysisResult.MethodName;
            analysisResult.ApplicationName = wellAnalysisResult.ApplicationName;
            analysisResult.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
            analysisResult.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
            analysisResult.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
            analysisResult.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;

            xmlAnalysisData = null;
            return analysisResult;
        }


        /// <summary>
        /// Determines if the current setup parameters have
        /// default values
        /// </summary>
        /// <param name="setup">the setup to validate</param>
        /// <returns>true if the setup is default</returns>
        public static bool HasTheParametersDefaultValues( IAQWellAnalysisSetup setup )
        {
            if ( !HasTheAnalysisParametersDefaultValues( setup ) )
            {
                return false;
            }

            if ( !HasThePolymorphismAnalysisParametersDefaultValues( setup ) )
            {
                return false;
            }

            if ( !HasTheDispensationOrderAnalysisParametersDefaultValues( setup ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines if the current setup parameters have
        /// default values
        /// </summary>
        /// <param name="setup">the setup to validate</param>
        /// <returns>true if the setup is default</returns>
        private static bool HasTheDispensationOrderAnalysisParametersDefaultValues( IAQWellAnalysisSetup setup )
        {
            return HasTheDispensationOrderAnalysisParametersDefaultValues( setup, 0 );
        }

        /// <summary>
        /// Determines if the current setup parameters have
        /// default values
        /// </summary>
        /// <param name="setup">the setup to validate</param>
        /// <param name="startDispIndex">the index where to start validating the dispensation order</param>
        /// <returns>true if the setup is default</returns>
        public static bool HasTheDispensationOrderAnalysisParametersDefaultValues( IAQWellAnalysisSetup setup, int startDispIndex )
        {
            // A missing setup counts as default.
            if ( setup == null )
            {
                //No reasonable setup dose no need to validate.
                return true;
            }
            string dispOrder = setup.GetDispOrder();
            string s2a = setup.GetS2A();
            // With no order or no sequence there is nothing order-dependent to compare, so the
            // setup counts as default.
            if ( !String.IsNullOrEmpty( dispOrder ) && !String.IsNullOrEmpty( s2a ) )
            {
                // The setup's arrays are indexed by the default array lengths, so they must be at
                // least as long. Positions before startDispIndex are not compared.
                bool[] defaultNormalizationPeaks = Analysis.NormalizationPeakStartValues( s2a, dispOrder );
                for ( int i = startDispIndex; i < defaultNormalizationPeaks.Length; i++ )
                {
                    if ( defaultNormalizationPeaks[i] != setup.NormalizationPeaks[i] )
                    {
                        return false;
                    }
                }

                bool[] blankFail = Analysis.BlankCheckLimitStartValues( s2a, dispOrder );
                for ( int i = startDispIndex; i < blankFail.Length; i++ )
                {
                    if ( blankFail[i] != setup.BlankFail[i] )
                    {
                        return false;
                    }
                }
                bool[] blankPass = Analysis.BlankPassLimitStartValues( s2a, dispOrder );
                for ( int i = startDispIndex; i < blankPass.Length; i++ )
                {
                    if ( blankPass[i] != setup.BlankCheck[i] )
                    {
                        return false;
                    }
                }
                bool[] qualityPeak = Analysis.QualityPeakStartValues( s2a, dispOrder );
                for ( int i = startDispIndex; i < qualityPeak.Length; i++ )
                {
                    if ( qualityPeak[i] != setup.QualityPeak[i] )
                    {
                        return false;
                    }
                }

                decimal[] nonSpecificSignalSubtraction = Analysis.NonSpecificSignalSubtractionStartValues( s2a, dispOrder );
                for ( int i = startDispIndex; i < qualityPeak.Length; i++ )
                {
                    if ( nonSpecificSignalSubtraction[i] != setup.NonSpecificSignalSubtraction[i] )
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Determines if the current setup parameters have
        /// default values
        /// </summary>
        /// <param name="setup">the setup to validate</param>
        /// <returns>true if the setup is default</returns>
        private static bool HasTheAnalysisParametersDefaultValues( IAQWellAnalysisSetup setup )
        {
            SystemType systemType = SystemSettings.Value.SystemType;

            if ( setup.SignalToNoise_TemplateLimit != Analysis.TemplateLimitSignalToNoiseStartValue ||
                setup.SignalToNoise_PolymorphismCheckLimit != Analysis.PolymorphismPassedLimitSignalToNoiseStartValue ||
                setup.SignalToNoise_PolymorphismFailedLimit != Analysis.PolymorphismCheckedSignalToNoiseStartValue ||
                setup.StringencyLevel != Analysis.StringencyLevelStartValue ||
                setup.SNPSumDistanceStringencyValue != Analysis.SNPSumStringencyStartValue ||
                setup.SNPPatternDistanceStringencyValue != Analysis.SNPPatternStringencyStartValue ||
                setup.APeakReductionFactor != Analysis.GetApeakReductionFactorStartValue( systemType ) ||
                setup.RLUCutOffCheckValue != Analysis.GetRLUCutOffCheckValueStartValue( systemType ) ||
                setup.RLUCutOffFailedValue != Analysis.GetRLUCutOffFailedValueStartValue( systemType ) ||
                setup.MaximalNrFailedForCheckedQuality != Analysis.MaximalNrFailedForCheckQualityStartValue( setup.GetTotalNrPolymorphisms() ) ||
                setup.MaximalNrCheckedOrFailedForPassedQuality != Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue( setup.GetTotalNrPolymorphisms() ) )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines if the current setup parameters have
        /// default values
        /// </summary>
        /// <param name="setup">the setup to validate</param>
        /// <returns>true if the setup is default</returns>
        private static bool HasThePolymorphismAnalysisParametersDefaultValues( IAQWellAnalysisSetup setup )
        {
            // A missing setup is not default here, unlike the order-dependent check.
            if ( setup != null )
            {
                int totalNrPolymorphism = setup.GetTotalNrPolymorphisms();
                bool[] defaultPolymorphismData = Analysis.AnalyzePolymorphismsStartValues( setup );
                for ( int i = 0; i < totalNrPolymorphism; i++ )
                {
                    PolymorphismType type = setup.GetPolymorphismType( i );
                    switch ( type )
                    {
                        case PolymorphismType.SNP:
                            {
                                // A polymorphism name is default only if it is the position prefix
                                // followed by its one-based index.
                                if ( setup.GetPolymorphismName( i ) != PririRa.BusinessLayer.Analysis.AQ.Properties.Resources.PositionPrefix + ( i + 1 ) )
                                {
                                    return false;
                                }
                                if ( setup.GetAnalyzePolymorphism( i ) != defaultPolymorphismData[i] )
                                {
                                    return false;
                                }
                                break;
                            }
                        case PolymorphismType.AQ:
                            {
                                if ( setup.GetPolymorphismName( i ) != PririRa.BusinessLayer.Analysis.AQ.Properties.Resources.PositionPrefix + ( i + 1 ) )
                                {
                                    return false;
                                }

                                if ( setup.GetAnalyzePolymorphism( i ) != defaultPolymorphismData[i] )
                                {
                                    return false;
                                }
                                break;
                            }
                        // Any polymorphism type other than SNP or AQ throws instead of returning
                        // false.
                        default:
                            throw new UnsupportedStateException( PririRa.BusinessLayer.Analysis.AQ.Properties.ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs );
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines if the run-setup mismatches the well-setup if i.e. the setup have been changed.
        /// </summary>
        /// <param name="run">The run where the setup are located</param>
        /// <param name="wellNr">The well-position</param>
        /// <param name="includeDispOrder">Indicates if the dispensation order should be included in the evaluation</param>
        /// <returns>True if the setup have been changed</returns>
        public static bool HasTheWellAnalysisSetupChanged( IRun run, int wellNr, bool includeDispOrder )
        {
            IAQWellAnalysisSetup current = GetWellAnalysisSetup( run, wellNr );
            IAQWellAnalysisSetup oldCurrent = GetWellAnalysisSetupFromWellSetup( run, wellNr );
            return HasTheWellAnalysisSetupChanged( current, oldCurrent, includeDispOrder );
        }

        /// <summary>
        /// Determines if the run-setup mismatches the well-setup if i.e. the setup have been changed.
        /// </summary>
        /// <param name="current">The run setup</param>
        /// <param name="oldCurrent">The well-setup</param>
        /// <param name="includeDispOrder">Indicates if the dispensation order should be included in the evaluation</param>
        /// <returns>True if the setup have been changed</returns>
        public static bool HasTheWellAnalysisSetupChanged( IAQWellAnalysisSetup current, IAQWellAnalysisSetup oldCurrent, bool includeDispOrder )
        {
            if ( current != null )
            {
                // When the well setup has none, a default built from the run setup's sequence and
                // order is compared instead.
                if ( oldCurrent == null )
                {
                    oldCurrent = CreateDefaultAnalysisSetupFromSetup( current );
                }

                return !current.Equal( oldCurrent, includeDispOrder );
            }
            else
            {
                // A missing run setup is never reported as changed.
                return false;
            }
        }

        /// <summary>
        /// Class <c>IAQWellAnalysisSetup</c> containing the values are straigth
        /// setup default.
        /// </summary>
        /// <param name="current">The setup containing informations about the sequence and the dispensation order</param>
        /// <returns>The default setup.</returns>
        public static IAQWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup( IAQWellAnalysisSetup current )
        {
            AQWellAnalysisSetup retVal = new AQWellAnalysisSetup( current.GetS2A() );
            retVal.SetDispOrder( current.GetDispOrder() );

            // ToDefault is called after the order is set, since the order-dependent defaults
            // follow from the sequence and the order.
            retVal.ToDefault();

            return retVal;
        }

        /// <summary>
        /// Get the AQ default parameters
        /// </summary>
        /// <returns>the IAQDefaultParameterProvider</returns>
        protected static IAQDefaultParameterProvider GetAQDefaultParameters()
        {
            IAQDefaultParameterProvider parameters;
            // Any system type other than Q24 uses the ID defaults.
            if ( SystemSettings.Value.SystemType == SystemType.PyroMarkQ24 )
            {
                parameters = new AQDefaultParametersQ24();
            }
            else
            {
                parameters = new AQDefaultParametersID();
            }

            return parameters;
        }

        /// <summary>
        /// Reset the dispensation order dependent parameters for an iAQWellAnalysisSetup to default values
        /// </summary>
        /// <param name="setup">the iAQWellAnalysisSetup</param>
        public static void SetTheDispensationOrderAnalysisParametersToDefaultValues( IAQWellAnalysisSetup setup )
        {
            if ( setup == null )
            {
                return;
            }
            string dispOrder = setup.GetDispOrder();
            string s2a = setup.GetS2A();
            // Without both an order and a sequence, all order-dependent arrays are set to empty.
            if ( !String.IsNullOrEmpty( dispOrder ) && !String.IsNullOrEmpty( s2a ) )
            {
                setup.NormalizationPeaks = Analysis.NormalizationPeakStartValues( s2a, dispOrder );
                setup.NonSpecificSignalSubtraction = Analysis.NonSpecificSignalSubtractionStartValues( s2a, dispOrder );
                // BlankFail takes the check-limit defaults and BlankCheck takes the pass-limit
                // defaults. The comparison in
                // HasTheDispensationOrderAnalysisParametersDefaultValues uses the same pairing.
                setup.BlankFail = Analysis.BlankCheckLimitStartValues( s2a, dispOrder );
                setup.BlankCheck = Analysis.BlankPassLimitStartValues( s2a, dispOrder );
                setup.QualityPeak = Analysis.QualityPeakStartValues( s2a, dispOrder );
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
        /// Reset the analysis parameters for an iAQWellAnalysisSetup to default values
        /// </summary>
        /// <param name="setup">the iAQWellAnalysisSetup</param>
        public static void SetTheAnalysisParametersToDefaultValues( IAQWellAnalysisSetup setup )
        {
            SystemType systemType = SystemSettings.Value.SystemType;

            setup.SignalToNoise_TemplateLimit = Analysis.TemplateLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismCheckLimit = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismFailedLimit = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
            setup.StringencyLevel = Analysis.StringencyLevelStartValue;
            setup.SNPSumDistanceStringencyValue = Analysis.SNPSumStringencyStartValue;
            setup.SNPPatternDistanceStringencyValue = Analysis.SNPPatternStringencyStartValue;
            setup.APeakReductionFactor = Analysis.GetApeakReductionFactorStartValue( systemType );
            setup.RLUCutOffCheckValue = Analysis.GetRLUCutOffCheckValueStartValue( systemType );
            setup.RLUCutOffFailedValue = Analysis.GetRLUCutOffFailedValueStartValue( systemType );
            setup.MaximalNrFailedForCheckedQuality = MaximalNrFailedForCheckQualityStartValue( setup.GetTotalNrPolymorphisms() );
            setup.MaximalNrCheckedOrFailedForPassedQuality = MaximalNrFailedOrCheckForPassedQualityStartValue( setup.GetTotalNrPolymorphisms() );
        }

        /// <summary>
        /// Reset the polymorphism analysis parameters for an iAQWellAnalysisSetup to default values
        /// </summary>
        /// <param name="setup">the iAQWellAnalysisSetup</param>
        public static void SetThePolymorphismAnalysisParametersToDefaultValues( IAQWellAnalysisSetup setup )
        {
            if ( setup != null )
            {
                int nrPolymorphisms = setup.GetTotalNrPolymorphisms();
                bool[] analyzePolymorphisms = Analysis.AnalyzePolymorphismsStartValues( setup );
                for ( int polymorphism = 0; polymorphism < nrPolymorphisms; polymorphism++ )
                {
                    PolymorphismType type = setup.GetPolymorphismType( polymorphism );
                    switch ( type )
                    {
                        case PolymorphismType.SNP:
                            {
                                setup.SetAnalyzePolymorphism( polymorphism, analyzePolymorphisms[polymorphism] );
                                break;
                            }
                        case PolymorphismType.AQ:
                            {
                                setup.SetAnalyzePolymorphism( polymorphism, analyzePolymorphisms[polymorphism] );
                                break;
                            }
                        // Any polymorphism type other than SNP or AQ throws, and polymorphisms
                        // already set before it keep their new values.
                        default:
                            throw new UnsupportedStateException( PririRa.BusinessLayer.Analysis.AQ.Properties.ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs );
                    }
                }
            }
        }

        /// <summary>
        /// Gets the object type name for this analysis method
        /// </summary>
        /// <returns>The name</returns>
        public static string Type
        { get { return ANALYTICAL_METHOD_SHORT_NAME; } }

        /// <summary>
        /// Gets the major version
        /// </summary>
        /// <returns>The value</returns>
        public static int MajorVersion { get { return ANALYTICAL_METHOD_MAJOR_VERSION; } }

        /// <summary>
        /// Gets the minor version
        /// </summary>
        /// <returns>The value</returns>
        public static int MinorVersion { get { return ANALYTICAL_METHOD_MINOR_VERSION; } }

        /// <summary>
        /// Determines if the sequence to analyze is valid
        /// </summary>
        /// <param name="s2a">The sequence</param>
        /// <returns>Returns true if valid</returns>
        public bool ValidateSequenceToAnalyze( string s2a )
        {
            return Analysis.ValidateS2A( s2a );
        }
    }
}
