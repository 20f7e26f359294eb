using System;
using PririRa.Analysis.AnalysisMethods;
using PririRa.Analysis.AnalysisMethods.SQAAnalysis;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis;
using PririRa.Interfaces;
using PririRa.Utils.Instrument;
using PririRa.Utils;
using PririRa.Exceptions;

namespace PririRa.BusinessLayer.Analysis.SQA.SQA_1_0
{
    public class Analysis : BaseAnalysis, IApplicationAnalysisWithoutS2A
    {

        /// <summary>
        /// Static and shared by every caller, so it reflects only the most recent AnalyzeWell call
        /// that got past the input checks. Read it right after that call, before another well is
        /// analysed.
        /// </summary>
        private static bool dispensationOrderMatches = false;
        private const string ANALYSIS_APPLICATION_NAME = "SQA";
        private const int ANALYSIS_APPLICATION_MAJOR_VERSION = 1;
        private const int ANALYSIS_APPLICATION_MINOR_VERSION = 0;

        /// <summary>
        /// GetApeakReductionFactorStartValue()
        /// 
        /// Returns the A peak reduction factor start value of the SQA application as defined in the parameter object.
        /// </summary>
        /// <returns>A peak reduction factor start value</returns>
        public static decimal GetApeakReductionFactorStartValue(PririRa.Utils.Instrument.SystemType systemType)
        {
            // Only the ID and Q24 instruments are supported here, and any other system type
            // throws. The properties below instead fall back to ID values for anything that is not
            // Q24.
            switch (systemType)
            {
                case SystemType.PyroMark_ID:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;
                case SystemType.PyroMark_Q24:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor;
                default:
                    throw new PyroSmartAnalysisException("Unsupported system type");
            }
        }

        /// <summary>
        /// GetRLUCutOffCheckValueStartValue()
        /// 
        /// Returns the RLUCutOffCheck limit start value of the SQA application as defined in the parameter object.
        /// </summary>
        /// <returns>RLUCutOffCheckValue start value</returns>
        public static decimal GetRLUCutOffCheckValueStartValue(PririRa.Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PyroMark_ID:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit;
                case SystemType.PyroMark_Q24:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit;
                default:
                    throw new PyroSmartAnalysisException("Unsupported system type");
            }
        }

        /// <summary>
        /// GetRLUCutOffFailedValueStartValue()
        /// 
        /// Returns the RLUCutOffFailed limit start value of the SQA application as defined in the parameter object.
        /// </summary>
        /// <returns>RLUCutOffFailedValue start value</returns>
        public static decimal GetRLUCutOffFailedValueStartValue(PririRa.Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.PyroMark_ID:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit;
                case SystemType.PyroMark_Q24:
                    return (decimal)SQAUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit;
                default:
                    throw new PyroSmartAnalysisException("Unsupported system type");
            }
        }

        public static int QualityControlWindowStartValue
        {
            get
            {
                // Every system type other than Q24 reads the ID parameter set.
                if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
                {
                    return SQAUserScopedAnalysisSpecificParametersQ24.Value.QualityWindowSize;
                }
                else
                {
                    return SQAUserScopedAnalysisSpecificParametersID.Value.QualityWindowSize;
                }
            }
            set
            {
                if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
                {
                    // Setting this persists the new value at once through Save. It then becomes
                    // the start value that later default checks and resets use for this instrument
                    // type.
                    var paras = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    paras.QualityWindowSize = value;
                    paras.Save();
                }
                else
                {
                    var paras = SQAUserScopedAnalysisSpecificParametersID.Value;
                    paras.QualityWindowSize = value;
                    paras.Save();
                }
            }
        }

        /// <summary>
        /// Read-only, because this value comes from the application-scoped parameters and not the
        /// user-scoped ones.
        /// </summary>
        public static bool HomoPolymerStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
                {
                    return SQAApplicationScopedParametersQ24.Value.StringentHomopolymerScoringOn;
                }
                else
                {
                    return SQAApplicationScopedParametersID.Value.StringentHomopolymerScoringOn;
                }
            }
        }

        public static bool MinusShiftCompensationStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
                {
                    return SQAUserScopedAnalysisSpecificParametersQ24.Value.MinusShiftCompensation;
                }
                else
                {
                    return SQAUserScopedAnalysisSpecificParametersID.Value.MinusShiftCompensation;
                }
            }
            set
            {
                if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
                {
                    // Saved immediately, so later default setups and default checks see the new
                    // value.
                    var paras = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    paras.MinusShiftCompensation = value;
                    paras.Save();
                }
                else
                {
                    var paras = SQAUserScopedAnalysisSpecificParametersID.Value;
                    paras.MinusShiftCompensation = value;
                    paras.Save();
                }
            }
        }

        public static bool PlusShiftCompensationStartValue
        {
            get
            {
                if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
                {
                    return SQAUserScopedAnalysisSpecificParametersQ24.Value.PlusShiftCompensation;
                }
                else
                {
                    return SQAUserScopedAnalysisSpecificParametersID.Value.PlusShiftCompensation;
                }
            }
            set
            {
                if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
                {
                    // Saved immediately, so later default setups and default checks see the new
                    // value.
                    var paras = SQAUserScopedAnalysisSpecificParametersQ24.Value;
                    paras.PlusShiftCompensation = value;
                    paras.Save();
                }
                else
                {
                    var paras = SQAUserScopedAnalysisSpecificParametersID.Value;
                    paras.PlusShiftCompensation = value;
                    paras.Save();
                }
            }
        }

        /// <summary>
        /// HasTheParametersDefaultValues():
        /// 
        /// Checks if all the analysis inParameters of the setup have the default value.
        /// </summary>
        /// <param name="setup">the analysis setup</param>
        /// <returns>true if all analysis and analysis specific inParameters have the default value, false otherwise</returns>
        public static bool HasTheParametersDefaultValues(ISQAWellAnalysisSetup setup)
        {
            // Only the analysis parameters take part in this check.
            if (!HasTheAnalysisParametersDefaultValues(setup))
                return false;

            return true;
        }

        /// <summary>
        /// HasTheAnalysisParametersDefaultValues():
        /// 
        /// Checks if all the analysis inParameters of the setup have default values.
        /// </summary>
        /// <param name="setup">the setup to check</param>
        /// <returns>true if all have default value, false otherwise</returns>
        private static bool HasTheAnalysisParametersDefaultValues(ISQAWellAnalysisSetup setup)
        {
            // The system type is read once, so all three decimal limits are compared against the
            // same instrument's values.
            PririRa.Utils.Instrument.SystemType systemType = SystemSettings.Value.SystemType;

            // The exact decimal comparison means any stored rounding difference makes the setup
            // count as non-default.
            if (setup.APeakReductionFactor != GetApeakReductionFactorStartValue(systemType))
                return false;

            if (setup.RLUCutOffCheckValue != GetRLUCutOffCheckValueStartValue(systemType))
                return false;

            if (setup.RLUCutOffFailedValue != GetRLUCutOffFailedValueStartValue(systemType))
                return false;

            if (setup.QualityControlWindow != QualityControlWindowStartValue)
                return false;

            if (setup.PlusShiftCompensation != PlusShiftCompensationStartValue)
                return false;

            if (setup.MinusShiftCompensation != MinusShiftCompensationStartValue)
                return false;

            // KnownDisps is not compared, so known dispensations alone never make a setup
            // non-default.
            if (setup.Homopolymer != HomoPolymerStartValue)
                return false;

            return true;
        }

        /// <summary>
        /// GetWellAnalysisSetupFromWellSetup():
        /// 
        /// Returns the SQA setup of the well setup of the well.
        /// </summary>
        /// <param name="run">the run</param>
        /// <param name="wellNr">the well number</param>
        /// <returns>the SQA setup</returns>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(IRun run, int wellNr)
        {
            string note = string.Empty;

            // This reads the setup kept in the well setup, while GetWellAnalysisSetup(run, wellNr)
            // reads the run's current setup. HasTheWellAnalysisSetupChanged compares the two.
            IWellAnalysisSetup wellAnalysisSetup = run.GetWellAnalysisSetupFromWellSetup(wellNr, ANALYSIS_APPLICATION_NAME, ANALYSIS_APPLICATION_MAJOR_VERSION, ANALYSIS_APPLICATION_MINOR_VERSION, ref note);
            if (wellAnalysisSetup == null)
                return null;

            ISQAWellAnalysisSetup helpSetup = GetWellAnalysisSetup(wellAnalysisSetup);

            return helpSetup;
        }

        /// <summary>
        /// GetWellAnalysisSetup():
        /// 
        /// Returns the SQA setup to the well in the well setup.
        /// </summary>
        /// <param name="wellSetup">the setup</param>
        /// <returns>SQA setup</returns>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IWellSetup wellSetup)
        {
            IWellAnalysisSetup wellAnalysisSetup = wellSetup.GetWellAnalysisSetup(ANALYSIS_APPLICATION_NAME, ANALYSIS_APPLICATION_MAJOR_VERSION, ANALYSIS_APPLICATION_MINOR_VERSION);
            if (wellAnalysisSetup == null)
                return null;

            ISQAWellAnalysisSetup helpSetup = GetWellAnalysisSetup(wellAnalysisSetup);

            return helpSetup;
        }

        /// <summary>
        /// GetWellAnalysisSetup():
        /// 
        /// Returns the SQA setup object corresponding for an IWellAnalysisSetup object (e.g. from xml document).
        /// </summary>
        /// <param name="wellAnalysisSetup">the IWellAnalysisSetup object</param>
        /// <returns>the SQA setup</returns>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup)
        {
            System.Xml.XmlElement analysisSetupElement = wellAnalysisSetup.ToXMLElement();
            // The returned setup is a new object rebuilt from the XML form. Changes to it do not
            // reach the stored setup until it is written back, for example by AnalyzeWell.
            ISQAWellAnalysisSetup setup = new SQAWellAnalysisSetup(analysisSetupElement);

            return setup;
        }

        public static bool DispensationOrderMatches
        {
            get
            {
                return dispensationOrderMatches;
            }
            set
            {
                dispensationOrderMatches = value;
            }
        }

        /// <summary>
        /// GetWellAnalysisSetup():
        /// 
        /// Returns the SQA setup of the well.
        /// </summary>
        /// <param name="run">the run</param>
        /// <param name="wellNr">the well number</param>
        /// <returns>the SQA setup</returns>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            string note = string.Empty;

            IWellAnalysisSetup wellAnalysisSetup = run.GetWellAnalysisSetup(wellNr, ANALYSIS_APPLICATION_NAME, ANALYSIS_APPLICATION_MAJOR_VERSION, ANALYSIS_APPLICATION_MINOR_VERSION, ref note);
            if (wellAnalysisSetup == null)
                return null;

            ISQAWellAnalysisSetup helpSetup = GetWellAnalysisSetup(wellAnalysisSetup);

            return helpSetup;
        }

        /// <summary>
        /// NewSetup:
        /// 
        /// Returns a new SQA setup object for the given dispensation order.
        /// </summary>
        /// <param name="DispOrder">the dispensation order</param>
        /// <returns>the SQA setup object</returns>
        public static ISQAWellAnalysisSetup NewSetup(string DispOrder)
        {
            return new SQAWellAnalysisSetup(DispOrder);
        }

        /// <summary>
        /// HasTheWellAnalysisSetupChanged():
        /// 
        /// Checks if the analysis setup of the well has changed with respect to the last time the well has been analyzed.
        /// </summary>
        /// <param name="run">the run</param>
        /// <param name="wellNr">the well number</param>
        /// <returns>true if the analysis setup has changed, false otherwise</returns>
        public static bool HasTheWellAnalysisSetupChanged(IRun run, int wellNr, bool includeDispOrder)
        {
            ISQAWellAnalysisSetup current = Analysis.GetWellAnalysisSetup(run, wellNr);
            ISQAWellAnalysisSetup oldCurrent = Analysis.GetWellAnalysisSetupFromWellSetup(run, wellNr);

            return HasTheWellAnalysisSetupChanged(current, oldCurrent, includeDispOrder);
        }

        /// <summary>
        /// HasTheWellAnalysisSetupChanged():
        /// 
        /// Checks if the analysis setup of the well has changed with respect to the last time the well has been analyzed.
        /// </summary>
        /// <param name="current">the current setup of the well</param>
        /// <param name="oldCurrent">the old setup of the well</param>
        /// <returns>true if the analysis setup has changed, false otherwise</returns>
        public static bool HasTheWellAnalysisSetupChanged(ISQAWellAnalysisSetup current, ISQAWellAnalysisSetup oldCurrent, bool includeDispOrder)
        {
            // With no current setup there is nothing to compare, so this reports "not changed"
            // rather than throwing.
            if (current == null)
                return false;

            // A well that has never been analysed has no stored setup. Its baseline is a default
            // setup with the same dispensation order, so a setup still at defaults does not count
            // as changed.
            if (oldCurrent == null)
            {
                
                // check if the setup and the setup the well has been analyzed with is the same 
                oldCurrent = Analysis.CreateDefaultAnalysisSetupFromSetup(current);

                // if so then it has not changed o the well if it has not been analysed till now -> return false;
                if (current.Equal(oldCurrent, includeDispOrder))
                    return false;
            }

            // Once both setups exist, the includeDispOrder flag decides whether a differing
            // dispensation order alone makes the setup count as changed.
            if (current.Equal(oldCurrent, includeDispOrder))
                return false;
            else
                return true;
        }

        /// <summary>
        /// CreateDefaultAnalysisSetupFromSetup():
        /// Creates a new setup from a currently existing setup. <br/>
        /// Dispo order is set according to setup.
        /// </summary>
        /// <param name="current">the existing setup</param>
        /// <returns>the new setup with default values</returns>
        public static ISQAWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup(ISQAWellAnalysisSetup current)
        {
            // Only the dispensation order is carried over from the existing setup. Every other
            // value is reset by ToDefault.
            SQAWellAnalysisSetup newSetup = new SQAWellAnalysisSetup(current.GetDispOrder());
            newSetup.ToDefault();

            return newSetup;
        }

        /// <summary>
        /// GetLatestResult():
        /// 
        /// Returns the latest SQA result of a well.
        /// </summary>
        /// <param name="run">the run</param>
        /// <param name="wellNr">the well number</param>
        /// <returns>the SQA result</returns>
        public static ISQAWellAnalysisResult GetLatestResult(IRun run, int wellNr)
        {
            IWellAnalysisResult WellAnalysisResult = run.GetLatestWellAnalysisResult(wellNr, ANALYSIS_APPLICATION_NAME, ANALYSIS_APPLICATION_MAJOR_VERSION, ANALYSIS_APPLICATION_MINOR_VERSION);
            if (WellAnalysisResult == null)
                return null;

            return GetResult(WellAnalysisResult);
        }

        /// <summary>
        /// GetResult():
        /// Returns the SQA result of a well analysis.
        /// </summary>
        /// <param name="wellAnalysisResult">the well analysis result</param>
        /// <returns>the SQA result</returns>
        public static ISQAWellAnalysisResult GetResult(IWellAnalysisResult wellAnalysisResult)
        {
            System.Xml.XmlElement analysisResultElement = wellAnalysisResult.ToXMLElement();
            // Creation date and creator are passed explicitly because they are not read from the
            // XML element.
            SQAWellAnalysisResult result = new SQAWellAnalysisResult(analysisResultElement, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);

            // set method version info - is not in xml side
            result.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
            // Version fields are not part of the XML, so they are copied from the stored result
            // object. Without this the rebuilt result would lose its method and application
            // version.
            result.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
            result.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
            result.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;
            result.MethodName = wellAnalysisResult.MethodName;

            // set application version info - is not in xml side
            result.ApplicationName = wellAnalysisResult.ApplicationName;
            result.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
            result.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
            result.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
            result.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;

            return result;
        }

        /// <summary>
        /// AnalyzeWellWithDefaultSetup():
        /// 
        /// Analyses a well with the default analysis settings of the well.
        /// </summary>
        /// <param name="run">the run</param>
        /// <param name="wellNr">the well number</param>
        /// <returns>true if well has been analyzed, false otherwise</returns>
        public static bool AnalyzeWellWithDefaultSetup(IRun run, int wellNr)
        {
            if (run == null)
                return false;

            /*retrieve setup from well setup*/
            IWellSetup wellSetup = run.GetWellSetup(wellNr);

            // This uses the run's current setup for the well. It returns false when the well has
            // none, or when the run is null.
            ISQAWellAnalysisSetup setup = GetWellAnalysisSetup(run, wellNr);
            if (setup == null)
                return false;

            return AnalyzeWell(run, wellNr, setup);
        }

        public static void AnalyzeAllWellsInThePlateWithDefaultSetup(IRun run)
        {
            int[] wells = run.GetActiveWells();

            // Exceptions from one well are ignored so the remaining active wells are still
            // analysed. Per-well results are not reported back to the caller.
            foreach (int wellNr in wells)
            {
                try
                {
                    AnalyzeWellWithDefaultSetup(run, wellNr);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// AnalyzeWell():
        /// 
        /// Analyzes a well.
        /// </summary>
        /// <param name="run">the run</param>
        /// <param name="wellNr">well number</param>
        /// <param name="wellAS">analysis setup</param>
        /// <returns>true if well has been analyzed, false otherwise</returns>
        public static bool AnalyzeWell(IRun run, int wellNr, ISQAWellAnalysisSetup wellAS)
        {
            /*check inputs*/
            if ((run == null) || (wellAS == null))
                return false;

            /*create business object factory instance*/
            PyroSmartBOFactory.Instance();

            /*create ID needed input*/
            IWellData WellData = run.GetWellData(wellNr);

            // The setup's dispensation order may be longer than the well's recorded one, but it
            // must begin with it (ES dispensations excluded). On a mismatch nothing is analysed or
            // stored, and false is returned with DispensationOrderMatches set to false so callers
            // can tell this case from other failures.
            if (!wellAS.GetDispOrder().StartsWith(WellData.GetDispensationOrderWithoutES()))
            {
                DispensationOrderMatches = false;
                return false;
            }
            else
                DispensationOrderMatches = true;

            /*create SQA analysis method*/
            SQAAnalysisMethod SQAM = new SQAAnalysisMethod();
            // Intensities, timestamps, dispensation moments and the full dispensation order,
            // including ES, all come from the same well data.
            SQAAnalysisInData dataIn = new SQAAnalysisInData(WellData.GetInstensities(), WellData.GetIntensityTimestamps(), WellData.GetDispensationMoments(), WellData.GetDispensationOrder());

            /*set needed inParameters*/
            ISetSQAAnalysisMethodParameters dataParameters = new SQAAnalysisParameters(GetSQADefaultParameters());
            dataParameters.RunName = run.Name;
            dataParameters.WellNr = wellNr;

            // The decimal settings value is converted to the double the analysis method expects.
            dataParameters.APeakReductionFactor = (double)wellAS.APeakReductionFactor;
            dataParameters.StrictHomopolymerScoring = wellAS.Homopolymer;
            dataParameters.MinusShiftCompensationOn = wellAS.MinusShiftCompensation;
            dataParameters.PlusShiftCompensationOn = wellAS.PlusShiftCompensation;
            dataParameters.QualityWindowSize = wellAS.QualityControlWindow;

            dataParameters.KnownDispensations = wellAS.KnownDisps;

            // The pair is ordered as (check limit, fail limit), and both are converted from
            // decimal to double.
            dataParameters.RluCutoffLimits = new ValuePair<double, double>((double)wellAS.RLUCutOffCheckValue, (double)wellAS.RLUCutOffFailedValue);

            /*create result*/
            ISQAAnalysisMethodResult dataResult = new SQAAnalysisMethodResult();

            /*execute analysis*/
            SQAM.Run(dataIn, dataParameters, dataResult);

            IPyrogramCharacterisationMethodResult pyrogramCharacterisationData = dataResult;

            // Pyrogram characteristics are stored only when all four arrays are present. Otherwise
            // the run keeps whatever characteristics it already had for this well.
            if ((pyrogramCharacterisationData != null) &&
                 (pyrogramCharacterisationData.SignalToNoise != null) && (pyrogramCharacterisationData.SignalValues != null) &&
                 (pyrogramCharacterisationData.PeakAreas != null) && (pyrogramCharacterisationData.PeakWidths != null))
            {
                run.SetPyrogramCharateristics(wellNr, pyrogramCharacterisationData.SignalValues, pyrogramCharacterisationData.PeakAreas, pyrogramCharacterisationData.PeakWidths, pyrogramCharacterisationData.SignalToNoise, pyrogramCharacterisationData.BaselineOffset, pyrogramCharacterisationData.ReagentPeakHeight, pyrogramCharacterisationData.ReagentPeakArea, pyrogramCharacterisationData.ReagentPeakWidth, pyrogramCharacterisationData.ReagentPeakSignalToNoise, pyrogramCharacterisationData.ESNoise);
            }

            if (dataResult != null)
            {
                // The result is built with the real dispensation order of the well without ES, not
                // the possibly longer order of the setup.
                ISQAWellAnalysisResult result = TransferAnalysisResult(dataResult, wellAS, WellData.GetDispensationOrderWithoutES());

                // The result is added first, and then the setup used becomes the well's current
                // setup. GetWellAnalysisSetup(run, wellNr) then returns the settings of this last
                // analysis.
                run.AddWellAnalysisResult(wellNr, result);
                run.SetCurrentWellAnalysisSetup(wellAS, wellNr, string.Empty);

                return true;
            }

            return false;
        }

        private static ISQAWellAnalysisResult TransferAnalysisResult(ISQAAnalysisMethodResult result, ISQAWellAnalysisSetup wellAS, string realDispOrder)
        {

            /*version - analysis method*/
            // A copy of the setup carries the well's real dispensation order; wellAS itself keeps
            // its own order.
            ISQAWellAnalysisSetup realSetup = GetWellAnalysisSetup(wellAS);
            realSetup.SetDispOrder(realDispOrder);
            SQAWellAnalysisResult tmpResult = new SQAWellAnalysisResult(realSetup);

            // The method version and name recorded with the result come from the analysis output,
            // not from this class's application constants.
            tmpResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            tmpResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            tmpResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            tmpResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            tmpResult.MethodName = result.AnalysisMethodName;

            /*set original result - classification*/
            int arrayLength = result.Classification.Length;
            int[] classification = new int[arrayLength];
            // Each classification value is converted to int one by one, so the stored result does
            // not depend on the method's own classification type.
            for (int i = 0; i < arrayLength; i++)
                classification[i] = (int)result.Classification[i];

            //set single result parameters
            tmpResult.NormAmp = result.NormAmp;
            tmpResult.SetOriginalClassification(classification);
            tmpResult.SetOriginalBaseCalledSequence(result.BasecalledSequence);
            tmpResult.SetOriginalQuality(result.QualityOfBaseCalledSequence);
            tmpResult.SetNormalizedSignalValues(result.GetCompensatedSignalValues());
            tmpResult.SetDropOffFunctions(result.DropOffFunctions);

            /*create warning entry*/
            if (result.WarningMessages != null)
            {
                foreach (Warning message in result.WarningMessages)
                    tmpResult.AddWarning(message.Message, message.MessageId, message.Severity, message.Type);
            }

            return tmpResult;
        }

        /// <summary>
        /// GetNewSetup ();
        /// 
        /// Returns a new ISQAWellAnalysisSetup object.
        /// </summary>
        /// <returns>the setup</returns>
        public IWellAnalysisSetup GetNewSetup(string dispensationOrder)
        {
            // The setup is created with only a dispensation order, and its other values are those
            // that SQAWellAnalysisSetup starts with.
            return new SQAWellAnalysisSetup(dispensationOrder) as IWellAnalysisSetup;
        }

        /// <summary>
        /// SetTheAnalysisParametersToDefaultValues():
        /// 
        /// Sets all analysis inParameters of the setup to default values.
        /// </summary>
        /// <param name="setup">the setup</param>
        public static void SetTheAnalysisParametersToDefaultValues(ISQAWellAnalysisSetup setup)
        {
            // Defaults follow the instrument type at the time of the call. The same setup can get
            // different values on a different instrument.
            PririRa.Utils.Instrument.SystemType systemType = SystemSettings.Value.SystemType;

            setup.APeakReductionFactor = GetApeakReductionFactorStartValue(systemType);
            setup.RLUCutOffCheckValue = GetRLUCutOffCheckValueStartValue(systemType);
            setup.RLUCutOffFailedValue = GetRLUCutOffFailedValueStartValue(systemType);
            setup.QualityControlWindow = QualityControlWindowStartValue;
            setup.Homopolymer = HomoPolymerStartValue;
            setup.MinusShiftCompensation = MinusShiftCompensationStartValue;
            setup.PlusShiftCompensation = PlusShiftCompensationStartValue;
            // Known dispensations are cleared rather than given a start value.
            setup.KnownDisps = null;
        }

        /// <summary>
        /// ConvertDispensationOrderToMultiShotDispensationOrder():
        /// 
        /// Converts a standard dispensation order into a dispensation order with multi shots, e.g. GATCGATC into GAATCCGGATTCC.
        /// </summary>
        /// <param name="dispensationOrder">input dispensation order</param>
        /// <returns>output dispensation order</returns>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder(string dispensationOrder)
        {
            // For example, GATCGATC becomes GAATCCGGATTCC.
            return DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots(dispensationOrder);
        }

        /// <summary>
        /// A new default-parameter object is created on every call, so the list reflects the
        /// current system type.
        /// </summary>
        public static System.Collections.Generic.List<double> GetClassificationLevels()
        {
            ISQACompensateAndClassifyDefaultParameterProvider parameters = GetSQADefaultParameters();
            return parameters.ClassificationLevels;
        }

        public static System.Collections.Generic.List<double> GetAdjustedUpperSFPLimits()
        {
            ISQACalculateQualityDefaultParameterProvider parameters = GetSQADefaultParameters();
            return parameters.AdjustedUpperSFPLimits;
        }

        /// <summary>
        /// Anything other than Q24 gets the ID defaults.
        /// </summary>
        protected static ISQADefaultParameterProvider GetSQADefaultParameters()
        {
            if (SystemSettings.Value.SystemType == SystemType.PyroMark_Q24)
            {
                return new SQADefaultParametersQ24();
            }
            else
            {
                return new SQADefaultParametersID();
            }
        }
    }
}
