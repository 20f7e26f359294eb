/*
 * Links the SQA 1.0 analysis type to runs and wells. It reads the stored default parameters, turns
 * generic well analysis setups and results into their SQA forms by passing them through XML, and
 * runs the SQA method on one well's data. Every run or well setup lookup in the class passes the
 * same type name and version constants, so only entries for this analysis version come back.
 * AnalyzeWell builds the method input and parameters from a setup and runs the method. It then
 * stores pyrogram characteristics when they are present, adds the converted result and records the
 * setup as the well's current one. The start-value properties read the shared parameter store
 * again on every access, and their setters save it at once.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
    public class Analysis : BaseAnalysis, IApplicationAnalysisWithoutS2A
	{
		#region Fields

		/// <summary>
		/// Type name passed to all four run and well setup lookups in this class as the key for
		/// this analysis.
		/// </summary>
		private const string _type = "SQA";
		/// <summary>
		/// Major version passed together with the type name on every lookup.
		/// </summary>
		private const int _majorVersion = 1;
		/// <summary>
		/// Minor version passed together with the type name on every lookup.
		/// </summary>
		private const int _minorVersion = 0;
		#endregion		


        #region Adjustable defaults
        /// <summary>
        /// Reads the user-scoped store on each get and converts its double to decimal. The setter
        /// converts back and saves immediately, so the new value becomes the start value for later
        /// default checks and for SetTheAnalysisParametersToDefaultValues.
        /// </summary>
        public static decimal ApeakReductionFactorStartValue
        {
            get
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                return (decimal)sas.APeakReductionFactor; 
            }
            set
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                sas.APeakReductionFactor = (double)value;
                sas.Save();
             }
        }

        /// <summary>
        /// Same pattern as the reduction factor, backed by the store's check cutoff limit;
        /// AnalyzeWell passes the setup's copy of this value as the first of the cutoff pair.
        /// </summary>
        public static decimal RLUCutOffCheckValueStartValue
        {
            get
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                return (decimal)sas.RluCutoffCheckLimit;
            }
            set
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value; 
                sas.RluCutoffCheckLimit = (double)value;
                sas.Save();
            }
        }

        /// <summary>
        /// Backed by the store's fail cutoff limit; AnalyzeWell passes the setup's copy of this
        /// value as the second of the cutoff pair.
        /// </summary>
        public static decimal RLUCutOffFailedValueStartValue
        {
            get
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                return (decimal)sas.RluCutoffFailLimit;
            }
            set
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                sas.RluCutoffFailLimit = (double)value;
                sas.Save();
            }
        }

        /// <summary>
        /// Integer window size read and saved without any conversion.
        /// </summary>
        public static int QualityControlWindowStartValue
        {
            get
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                return sas.QualityWindowSize;
            }
            set
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                sas.QualityWindowSize = value;
                sas.Save();
            }
        }

        /// <summary>
        /// Read-only, and taken from the application-scoped store rather than the user-scoped one,
        /// so this class cannot change the homopolymer default.
        /// </summary>
        public static bool HomoPolymerStartValue
        {
            get
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAApplicationScopedParameters asp = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAApplicationScopedParameters.Value;
                return asp.StringentHomopolymerScoringOn;
            }
        }



        /// <summary>
        /// Boolean flag read from the user-scoped store on every get and saved to it by the setter.
        /// </summary>
        public static bool MinusShiftCompensationStartValue
        {
            get
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                return sas.MinusShiftCompensation;
            }
            set
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                sas.MinusShiftCompensation = value;
                sas.Save();
            }
        }

        /// <summary>
        /// Boolean flag read from the user-scoped store on every get and saved to it by the setter.
        /// </summary>
        public static bool PlusShiftCompensationStartValue
        {
            get
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                return sas.PlusShiftCompensation;
            }
            set
            {
                Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters sas = Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.SQAUserScopedAnalysisSpecificParameters.Value;
                sas.PlusShiftCompensation = value;
                sas.Save();
            }
        }

        /// <summary>
        /// Returns the private comparison's answer unchanged.
        /// </summary>
        public static bool HasTheParametersDefaultValues(ISQAWellAnalysisSetup setup)
        {
            if (!HasTheAnalysisParametersDefaultValues(setup))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares seven setup values with the current start values and returns false at the first
        /// difference. KnownDisps is not among them, so a setup with known dispensations still
        /// counts as default when the other seven match. Each comparison reads the store again
        /// through its property.
        /// </summary>
        private static bool HasTheAnalysisParametersDefaultValues(ISQAWellAnalysisSetup setup)
        {
            if (setup.APeakReductionFactor != Analysis.ApeakReductionFactorStartValue)
            {
                return false;
            }
            if (setup.RLUCutOffCheckValue != Analysis.RLUCutOffCheckValueStartValue)
            {
                return false;
            }
            if (setup.RLUCutOffFailedValue != Analysis.RLUCutOffFailedValueStartValue)
            {
                return false;
            }
            if (setup.QualityControlWindow != Analysis.QualityControlWindowStartValue)
            {
                return false;
            }
            if (setup.PlusShiftCompensation != PlusShiftCompensationStartValue)
            {
                return false;
            }
            if (setup.MinusShiftCompensation != MinusShiftCompensationStartValue)
            {
                return false;
            }
            if (setup.Homopolymer != Analysis.HomoPolymerStartValue)
            {
                return false;
            }
            return true;
        }


        #endregion

        #region Methods

        #region General Analysis Methods

        /// <summary>
        /// This function tries to create and return a well analysis setup for the well with
        /// the number 'wellNr' from the well setup of the run 'run'.
        /// Returns null if the operation fails.
        /// </summary>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(IRun run, int wellNr)
        {
            string shortDispOrder = string.Empty;
            // Reads the setup held in the well setup, as opposed to the run's stored analysis
            // setup that GetWellAnalysisSetup(run, wellNr) returns; HasTheWellAnalysisSetupChanged
            // compares the two.
            IWellAnalysisSetup wellAS = run.GetWellAnalysisSetupFromWellSetup(wellNr, Analysis._type, Analysis._majorVersion, Analysis._minorVersion, out shortDispOrder);
            if (wellAS == null)
            {
                return null;
            }
            ISQAWellAnalysisSetup setup = GetWellAnalysisSetup(wellAS);
            return setup;
        }
        
        /// <summary>
        /// This function tries to create and return a well analysis setup from the well setup 'wellSetup'.
        /// Returns null if the operation fails.
        /// </summary>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IWellSetup wellSetup)
        {
            // Unlike the other overloads, this one also overwrites the converted setup's
            // dispensation order with the well setup's own DispensationOrder.
            IWellAnalysisSetup wellAS = wellSetup.GetWellAnalysisSetup(Analysis._type, Analysis._majorVersion, Analysis._minorVersion);
            if (wellAS == null)
            {
                return null;
            }
            ISQAWellAnalysisSetup setup = GetWellAnalysisSetup(wellAS);
            setup.SetDispOrder(wellSetup.DispensationOrder);
            return setup;
        }

        /// <summary>
        /// Serialises the generic setup to XML and constructs a new SQAWellAnalysisSetup from that
        /// element, so the caller gets a new object rather than the one passed in.
        /// </summary>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup)
        {
            System.Xml.XmlElement element = wellAnalysisSetup.ToXMLElement();
            ISQAWellAnalysisSetup setup = new SQAWellAnalysisSetup(element);
            return setup;
        }

        /// <summary>
        /// This function tries to create and return the well analysis setup stored in the run
        /// for the well with the number 'wellNr'.
        /// Returns null if the operation fails.
        /// </summary>
        public static ISQAWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            string shortDispOrder = string.Empty;
            // Reads the setup the run stores for this well for this type and version; returns null
            // when there is none.
            IWellAnalysisSetup wellSetup = run.GetWellAnalysisSetup(wellNr, Analysis._type, Analysis._majorVersion, Analysis._minorVersion, out shortDispOrder);
            if (wellSetup == null)
            {
                return null;
            }
            ISQAWellAnalysisSetup setup = GetWellAnalysisSetup(wellSetup);
            return setup;
        }

        /// <summary>
        /// Creates a fresh setup for the given dispensation order; GetNewSetup does the same
        /// through an instance method.
        /// </summary>
        public static ISQAWellAnalysisSetup NewSetup(string DispOrder)
        {
            return new SQAWellAnalysisSetup(DispOrder);
        }

        /// <summary>
        /// Compares the run's stored setup with the one built from the well setup, and leaves the
        /// handling of null from either lookup to the overload below.
        /// </summary>
        public static bool HasTheWellAnalysisSetupChanged(IRun run, int wellNr, bool includeDispOrder)
        {
            ISQAWellAnalysisSetup currentAs = GetWellAnalysisSetup(run, wellNr);
            ISQAWellAnalysisSetup oldCurrentAs = GetWellAnalysisSetupFromWellSetup(run, wellNr);
            return HasTheWellAnalysisSetupChanged(currentAs, oldCurrentAs, includeDispOrder);
        }

        /// <summary>
        /// Returns false when current is null. When oldCurrent is null, current is compared with a
        /// default setup that has the same dispensation order, so a setup that differs from the
        /// defaults counts as changed. includeDispOrder is passed on to Equal, which decides
        /// whether the order takes part in the comparison.
        /// </summary>
        public static bool HasTheWellAnalysisSetupChanged(ISQAWellAnalysisSetup current, ISQAWellAnalysisSetup oldCurrent, bool includeDispOrder)
        {
            if (current != null)
            {
                    if (oldCurrent != null)
                    {
                        return !(current.Equal(oldCurrent, includeDispOrder));
                    }
                    else // Recreate the same setup that the UI would see if the setup could not be read from the well setup.
                    {
                        oldCurrent = CreateDefaultAnalysisSetupFromSetup(current);
                        return !(current.Equal(oldCurrent, includeDispOrder));
                    }
            }
            return false;
        }

        /// <summary>
        /// Builds a new setup from current's dispensation order and resets it with ToDefault;
        /// current is only read.
        /// </summary>
        public static ISQAWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup(ISQAWellAnalysisSetup current)
        {
            SQAWellAnalysisSetup oldCurrent = new SQAWellAnalysisSetup(current.GetDispOrder());
            oldCurrent.ToDefault();
            return oldCurrent;
        }

        /// <summary>
        /// Returns null when the run holds no result for this type and version; otherwise converts
        /// the latest one.
        /// </summary>
        public static ISQAWellAnalysisResult GetLatestResult(IRun run, int wellNr)
        {
            IWellAnalysisResult wellResult = run.GetLatestWellAnalysisResult(wellNr, _type, _majorVersion, _minorVersion);
            if (wellResult == null)
            {
                return null;
            }
            return GetResult(wellResult);
        }

        /// <summary>
        /// Rebuilds the SQA result from the stored result's XML together with its creation date and
        /// author. The method and application version fields are then copied one by one from the
        /// stored result object.
        /// </summary>
        public static ISQAWellAnalysisResult GetResult(IWellAnalysisResult wellAnalysisResult)
        {
            System.Xml.XmlElement element = wellAnalysisResult.ToXMLElement();
            SQAWellAnalysisResult result = new SQAWellAnalysisResult(element, wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);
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
            return result;
        }

        /// <summary>
        /// Runs the analysis with the setup the run stores for this well. Returns false when the
        /// run is null or no such setup exists.
        /// </summary>
        public static bool AnalyzeWellWithDefaultSetup(IRun run, int wellNr)
        {
            if (run == null)
            {
                return false;
            }
            
            IWellSetup wellSetup = run.GetWellSetup(wellNr);
            ISQAWellAnalysisSetup wellAS = GetWellAnalysisSetup(run, wellNr);
            if (wellAS == null)
            {
                return false;
            }
            return AnalyzeWell(run, wellNr, wellAS);
        }

        public static bool AnalyzeWell(IRun run, int wellNr, ISQAWellAnalysisSetup wellAS)
        {
            // Returns false without running anything for a null run or setup.
            if (run == null || wellAS == null)
            {
                return false;
            }
            
            PyroSmartBOFactory p = BusinessObjects.PyroSmartBOFactory.Instance();
            Interfaces.IWellData wellData = run.GetWellData(wellNr);
            
            // The setup's dispensation order must begin with the well data's order without ES. For
            // example, a setup order "ABCDAB" against a well order "ABCD" passes, while a setup
            // order "ABC" against "ABCD" fails and returns false.
            if (!wellAS.GetDispOrder().StartsWith(wellData.GetDispensationOrderWithoutES()))
            {
                return false;
            }

            SQAAnalysisMethod sqaMethod = new SQAAnalysisMethod();

            // The method input uses the full order from GetDispensationOrder, while the check
            // above and the result transfer use the order without ES.
            SQAAnalysisInData sQAAnalysisInData = new SQAAnalysisInData(wellData.GetInstensities(), wellData.GetIntensityTimestamps(), wellData.GetDispensationMoments(), wellData.GetDispensationOrder());
            // Starts from the method's default parameters, then overrides the run name, well
            // number and every value the setup carries; decimal setup values are converted to
            // double for the method.
            ISetSQAAnalysisMethodParameters sQAAnalysisMethodParameters = sqaMethod.GetDefaultParameters();
            sQAAnalysisMethodParameters.RunName = run.Name;
            sQAAnalysisMethodParameters.WellNr = wellNr;
            sQAAnalysisMethodParameters.APeakReductionFactor = (double)wellAS.APeakReductionFactor;
            sQAAnalysisMethodParameters.StrictHomopolymerScoring = wellAS.Homopolymer;
            sQAAnalysisMethodParameters.MinusShiftCompensationOn = wellAS.MinusShiftCompensation;
            sQAAnalysisMethodParameters.PlusShiftCompensationOn = wellAS.PlusShiftCompensation;
            sQAAnalysisMethodParameters.QualityWindowSize = wellAS.QualityControlWindow;
            sQAAnalysisMethodParameters.KnownDispensations = wellAS.KnownDisps;
            // Both cutoffs travel as one pair, check value first and fail value second.
            sQAAnalysisMethodParameters.RluCutoffLimits = new ValuePair<double, double>((double)wellAS.RLUCutOffCheckValue, (double)wellAS.RLUCutOffFailedValue);
            ISQAAnalysisMethodResult sQAAnalysisMethodResult = new SQAAnalysisMethodResult();

            // Run fills the result object created above in place.
            sqaMethod.Run(sQAAnalysisInData, sQAAnalysisMethodParameters, sQAAnalysisMethodResult);
            // Characteristics are stored only when the result also implements
            // IPyrogramCharacterisationMethodResult and its signal values, peak areas, peak widths
            // and signal-to-noise values are all non-null; the baseline, reagent peak and noise
            // values are passed without a check.
            IPyrogramCharacterisationMethodResult pyroCharacterisationResult = sQAAnalysisMethodResult as IPyrogramCharacterisationMethodResult;
            if (pyroCharacterisationResult != null)
            {
                if (pyroCharacterisationResult.SignalToNoise != null
                    && pyroCharacterisationResult.SignalValues != null
                    && pyroCharacterisationResult.PeakAreas != null
                    && pyroCharacterisationResult.PeakWidths != null)
                {
                    run.SetPyrogramCharateristics(wellNr, pyroCharacterisationResult.SignalValues, pyroCharacterisationResult.PeakAreas, pyroCharacterisationResult.PeakWidths, pyroCharacterisationResult.SignalToNoise, pyroCharacterisationResult.BaselineOffset,
                        pyroCharacterisationResult.ReagentPeakHeight, pyroCharacterisationResult.ReagentPeakArea, pyroCharacterisationResult.ReagentPeakWidth, pyroCharacterisationResult.ReagentPeakSignalToNoise, pyroCharacterisationResult.ESNoise);
                }
            }
            if (sQAAnalysisMethodResult != null)
            {
                // The converted result is added to the run, and only after that is the setup
                // recorded as the well's current one, with an empty short dispensation order.
                ISQAWellAnalysisResult result = TransferAnalysisResult(sQAAnalysisMethodResult, wellAS, wellData.GetDispensationOrderWithoutES());
                run.AddWellAnalysisResult(wellNr, result);
                run.SetCurrentWellAnalysisSetup(wellAS, wellNr, string.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function transfers a result from a SQA analysis method result object to a well analysis result object.
        /// </summary>
        private static ISQAWellAnalysisResult TransferAnalysisResult(ISQAAnalysisMethodResult result, ISQAWellAnalysisSetup wellAS, string realDispOrder)
        {
            // The new result starts from the setup, then takes the four parts of the method
            // version and the method name from the method result.
            SQAWellAnalysisResult wellAR = new SQAWellAnalysisResult(wellAS);
            wellAR.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            wellAR.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            wellAR.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            wellAR.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            wellAR.MethodName = result.AnalysisMethodName;
            // Casts each classification entry to int into an array of the same length; an empty
            // classification gives an empty array.
            int[] levels = new int[result.Classification.Length];
            for (int i = 0; i < result.Classification.Length; i++)
            {
                levels[i] = (int)result.Classification[i];
            }
            wellAR.NormAmp = result.NormAmp;
            wellAR.SetOriginalClassification(levels);
            wellAR.SetOriginalBaseCalledSequence(result.BasecalledSequence);
            // Counts go in as good, uncertain and failed bases, then good, uncertain and failed
            // dispensations, matching the interface's good, check and failed order.
            wellAR.SetOriginalQuality(result.NrGoodBases, result.NrUncertainBases, result.NrFailedBases, result.NrOfGoodDispensations, result.NrOfUncertainDispensations, result.NrOfFailedDispensations);
            wellAR.SetNormalizedSignalValues(result.GetCompensatedSignalValues());
            wellAR.SetDropOffFunctions(result.DropOffFunctions);
            // Warnings are copied only when the list is non-null, and each keeps its message,
            // severity and type.
            if (result.WarningMessages != null)
            {
                foreach (global::Sellezo.PyroSmart.Analysis.Structures.Warning warnMess in result.WarningMessages)
                {
                    wellAR.AddWarning(warnMess.Message, warnMess.Severity, warnMess.Type);
                }
            }
            
            return wellAR;
        }
            
        /// <summary>
        /// Instance method returning the same kind of fresh setup as NewSetup.
        /// </summary>
        public IWellAnalysisSetup GetNewSetup(string dispensationOrder)
	    {
		    return new SQAWellAnalysisSetup(dispensationOrder);
	    }
        
        /// <summary>
        /// Writes the current start values into the setup and clears KnownDisps. As long as the
        /// stores do not change in between and the setup keeps the values it is given,
        /// HasTheParametersDefaultValues then returns true for it.
        /// </summary>
        public static void SetTheAnalysisParametersToDefaultValues(ISQAWellAnalysisSetup setup)
        {
            setup.APeakReductionFactor = ApeakReductionFactorStartValue; 
            setup.RLUCutOffCheckValue = RLUCutOffCheckValueStartValue;
            setup.RLUCutOffFailedValue = RLUCutOffFailedValueStartValue;
            setup.QualityControlWindow = QualityControlWindowStartValue;
            setup.Homopolymer = HomoPolymerStartValue;
            setup.MinusShiftCompensation = MinusShiftCompensationStartValue;
            setup.PlusShiftCompensation = PlusShiftCompensationStartValue;
            setup.KnownDisps = null;
        }

		/// <summary>
		/// The levels come from a newly constructed SQADefaultParameters, not from the user- or
		/// application-scoped stores used by the start values.
		/// </summary>
		public static List<double> GetClassificationLevels()
		{
			SQADefaultParameters defaults = new SQADefaultParameters();
			return defaults.ClassificationLevels;
		}
		
		#endregion
				
		#endregion
	}
}
