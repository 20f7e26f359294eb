/*
 * Runs one kind of per-well sequence analysis against a run and manages the setup objects it uses.
 * It validates sequences and dispensation orders and generates or converts dispensation orders. It
 * also reads a setup from an XML design file and feeds a well's raw intensity data, together with
 * a setup's parameters, into an analysis method. The method's output is stored back on the run as
 * pyrogram characteristics and a converted well result. It further computes and compares the start
 * values of every setup parameter, per dispensation and per polymorphism. Defaults depend on the
 * instrument system type read from SystemSettings at each call. The static
 * DispensationOrderMatches flag is the only mutable state this class keeps itself, and AnalyzeWell
 * sets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PririRa.Analysis;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.BusinessLayer.Analysis.GT.Properties;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.GTAnalysis;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Utils.Instrument;
namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
    /// <summary>
    /// Class for handling genotyping analysis
    /// </summary>
    public class Analysis:BaseAnalysis, IApplicationAnalysisWithS2A
    {
        /// <summary>
        /// Together with majorVersion and minorVersion, this "GT" key selects which analysis setup
        /// or result this class reads, removes or stores on a run or well setup. Every lookup below
        /// passes all three, so a setup stored under another version is invisible here.
        /// </summary>
        private const string applicationType = "GT";
        private const int majorVersion = 1;
        private const int minorVersion = 0;
        public static string Type
        {
            get { return applicationType; }
        }
        public static int MajorVersion
        {
            get { return majorVersion; }
        }
        public static int MinorVersion
        {
            get { return minorVersion; }
        }
        /// <summary>
        /// Interface entry point that delegates to the private ValidateS2A. That method reports
        /// validity only by whether a Sequence can be built from the text; no error detail reaches
        /// the caller.
        /// </summary>
        public bool ValidateSequenceToAnalyze(string s2a)
        {
            return ValidateS2A(s2a);
        }
        /// <summary>
        /// Delegates to NewSetup, so a null or empty sequence yields null rather than an empty
        /// setup.
        /// </summary>
        public IPolymorphismWellAnalysisSetup GetNewSetup(string sequenceToAnalyze)
        {
            return Analysis.NewSetup(sequenceToAnalyze);
        }
        /// <summary>
        /// Validates a dispensation order
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <param name="dispensationOrder">The dispensation order</param>
        /// <param name="error">Returns the error is validation fails</param>
        /// <returns>True if validation passes, else false</returns>
        public static bool ValidateDispensationOrder(string s2a, string dispensationOrder, out ConstraintError error)
        {
            // Parameters start from the system-type default provider only. Unlike
            // GenerateDispensationOrder, the user-scoped blank spacing and blank order are not
            // applied here.
            PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationParameters p =
            new PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationParameters(GetGTDefaultParameters());
            PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationAnalysis analysis =
                new PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationAnalysis();
            // The verdict and the ConstraintError both come from the generation analysis step's
            // validator; this method adds no checks of its own.
            return analysis.ValidateDispOrder(s2a, dispensationOrder, p, out error);
        }
        /// <summary>
        /// Generates a mulit shot dispensation order based on a dispensation order
        /// </summary>
        /// <param name="sequence">The sequence</param>
        /// <param name="dispensationOrder">The dispensation order</param>
        /// <returns>A multi shot dispensation order</returns>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder(string sequence, string dispensationOrder)
        {
            // The sequence-aware conversion is tried first. The order-only overload is the
            // fallback, used when the sequence is null or empty or when the first conversion
            // returns an empty string. For example, an empty sequence skips the first call, and
            // the result comes only from the dispensation order.
            string multiShotDispOrder = string.Empty;
            if (!String.IsNullOrEmpty(sequence))
            {
                multiShotDispOrder = DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots(sequence, dispensationOrder);
            }
            if (String.IsNullOrEmpty(multiShotDispOrder))
            {
                multiShotDispOrder = DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots(dispensationOrder);
            }
            return multiShotDispOrder;
        }
        /// <summary>
        /// Analyze a well.
        /// </summary>
        /// <param name="run">The run.</param>
        /// <param name="wellNr">The well number.</param>
        /// <param name="wellAS">The well analysis setup.</param>
        /// <returns>True if well are successfully analyzed.</returns>
        public static bool AnalyzeWell(IRun run, int wellNr, IGTWellAnalysisSetup wellAS)
        {
            // A missing run or setup ends the call before DispensationOrderMatches is touched, so
            // the flag keeps the value left by an earlier call.
            if ((run == null)||(wellAS == null))
            {
                return false;
            }
            // Called for its effect only; the returned instance is discarded before any well data
            // is read.
            PyroSmartBOFactory.Instance();
            IWellData wellData = run.GetWellData(wellNr);
            // The setup's order must begin with the order the well actually ran, with the ES part
            // removed. If the setup has "GATCAG" and the well ran "GATC", analysis goes ahead. If
            // the well ran "GACT", the flag is cleared and nothing is stored on the run.
            if (!wellAS.GetDispOrder().StartsWith(wellData.GetDispensationOrderWithoutES()))
            {
                // This static flag is shared by all calls. It reflects only the most recent call
                // that got past the null guard, so reading it after a concurrent or later call can
                // describe a different well.
                Analysis.DispensationOrderMatches = false;
                return false;
            }
            // Set before analysis starts, so the flag stays true even if the analysis method later
            // throws.
            Analysis.DispensationOrderMatches = true;
            PririRa.Analysis.AnalysisMethods.GTAnalysis.GTAnalysisMethod analysisMethod =
                new PririRa.Analysis.AnalysisMethods.GTAnalysis.GTAnalysisMethod();
            // In-data combines the well's raw intensities, intensity timestamps and dispensation
            // moments with the well's full recorded dispensation order (including ES). It also
            // carries the setup's multi-shot order and sequence to analyze.
            PririRa.Analysis.AnalysisMethods.GTAnalysis.GTAnalysisInData inData =
                new PririRa.Analysis.AnalysisMethods.GTAnalysis.GTAnalysisInData(
                wellData.GetInstensities(), wellData.GetIntensityTimestamps(), wellData.GetDispensationMoments(),
                wellData.GetDispensationOrder(), wellAS.GetMultiShotDispensationOrder(), wellAS.GetSequenceToAnalyze());
            // The system-type defaults are loaded first; the setters below then override them with
            // this well's setup values and identity. Setting them in the other order would lose
            // the setup's values.
            PririRa.Analysis.AnalysisMethods.GTAnalysis.ISetGTAnalysisMethodParameters analysisMethodParameters =
                new PririRa.Analysis.AnalysisMethods.GTAnalysis.GTAnalysisParameters(GetGTDefaultParameters());
            analysisMethodParameters.RunName = run.Name;
            analysisMethodParameters.WellNr = wellNr;
            analysisMethodParameters.AnalyzePolymorphismIndices = wellAS.GetAnalyzePolymorphisms();
            analysisMethodParameters.APeakReductionFactor = (double)wellAS.APeakReductionFactor;
            // The pair is (check limit, failed limit), both converted from the setup's decimals to
            // double.
            analysisMethodParameters.RluCutoffLimits = new ValuePair<double, double>(
                (double)wellAS.RLUCutOffCheckValue,
                (double)wellAS.RLUCutOffFailedValue);
            analysisMethodParameters.UserDefinedQualityPeaks = wellAS.QualityPeak;
            analysisMethodParameters.UserDefinedScalePeaks = wellAS.NormalizationPeaks;
            analysisMethodParameters.GenotypeQualityStringencyLevel = wellAS.GenotypeStringencyValue;
            analysisMethodParameters.NormalizationDeviationStringencyLevel = wellAS.SNPSumDistanceStringencyValue;
            // One subtraction value per dispensation, converted from decimal to double for the
            // analysis method.
            analysisMethodParameters.NonSpecificSignalSubstraction = ConvertArray.ToDoubleArray(wellAS.NonSpecificSignalSubtraction);
            PririRa.Analysis.AnalysisMethods.GTAnalysis.IGTAnalysisMethodResult result = new PririRa.Analysis.AnalysisMethods.GTAnalysis.GTAnalysisMethodResult();
            // Run fills the result object passed in rather than returning a new one. Any exception
            // it throws propagates to the caller, after DispensationOrderMatches has already been
            // set to true.
            analysisMethod.Run(inData, analysisMethodParameters, result);
            // The same result object is viewed through its pyrogram characterisation interface.
            PririRa.Analysis.AnalysisMethods.IPyrogramCharacterisationMethodResult pyroCharacterisation = result;
            if (pyroCharacterisation != null)
            {
                // Characteristics are stored only when all four main arrays are present. The
                // baseline and reagent values passed alongside them are not checked for null.
                if (pyroCharacterisation.SignalToNoise != null &&
                        pyroCharacterisation.SignalValues != null &&
                        pyroCharacterisation.PeakAreas != null &&
                        pyroCharacterisation.PeakWidths != null)
                {
                    run.SetPyrogramCharateristics(
                        wellNr,
                        pyroCharacterisation.SignalValues,
                        pyroCharacterisation.PeakAreas,
                        pyroCharacterisation.PeakWidths,
                        pyroCharacterisation.SignalToNoise,
   #region for 3.0 CPE
                        pyroCharacterisation.BaselineOffset,
                        pyroCharacterisation.ReagentPeakHeight,
                        pyroCharacterisation.ReagentPeakArea,
                        pyroCharacterisation.ReagentPeakWidth,
                        pyroCharacterisation.ReagentPeakSignalToNoise,
                        pyroCharacterisation.ESNoise
   #endregion for 3.0 CPE
                        );
                }
            }
            // The result was created above, so this branch is taken whenever Run returns without
            // throwing.
            if (result != null)
            {
                // TransferAnalysisResult overwrites the setup's dispensation order with the well's
                // ES-free order, so the caller's wellAS object is changed. The result is then
                // added and the setup recorded as current, with an empty note.
                IGTWellAnalysisResult analysisResult = TransferAnalysisResult(result, wellAS, wellData.GetDispensationOrderWithoutES());
                run.AddWellAnalysisResult(wellNr, analysisResult);
                run.SetCurrentWellAnalysisSetup(wellAS, wellNr, string.Empty);
                
                return true;
            }
            return false;

        }
        /// <summary>
        /// Analyze well with the wells default setup
        /// </summary>
        /// <param name="run">The run.</param>
        /// <param name="wellNr">The well number.</param>
        public static bool AnalyzeWellWithDefaultSetup(IRun run, int wellNr)
        {
            if (run == null)
            {
                return false;
            }
            run.GetWellSetup(wellNr);
            // The GT 1.0 setup is fetched from the run and rebuilt as a GT setup through an XML
            // copy; a well without one makes this method return false.
            IGTWellAnalysisSetup analysisSetup = GetWellAnalysisSetup(run, wellNr);
            // If there is no analysis setup then return false;
            if (analysisSetup == null)
            {
                return false;
            }
            return AnalyzeWell(run, wellNr, analysisSetup);

        }
        /// <summary>
        /// Analyzes all wells which has a workable dispensation order with the default measurment
        /// </summary>
        /// <param name="run"></param>
        public static void AnalyzeAllWellsInThePlateWithDefaultSetup(IRun run)
        {
            // Get the used wells
            int[] wellNrs = run.GetActiveWells();
            // Each active well is analysed independently. False returns are ignored, and any
            // exception from a well is swallowed so the remaining wells still run. The caller
            // therefore gets no report of which wells were analysed.
            foreach (int wellNr in wellNrs)
            {
                try
                {
                    AnalyzeWellWithDefaultSetup(run, wellNr);
                }
                catch
                {
                    // In this situation the well analysis could not be done 
                    // This is as expected if 1. there are no setup 2. If the well is a disabled one
                }
            }

        }

        /// <summary>
        /// Gets the total overall quality.
        /// </summary>
        /// <param name="overallQuality">The overall quality as defined from the assay design file.</param>
        /// <param name="qualities">The qualities of the polymorphisms.</param>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">The maximal nr. checked or failed for passed quality.</param>
        /// <param name="maximalNrFailedForCheckedQuality">The maximal nr. failed for checked quality.</param>
        /// <returns>The total quality.</returns>
        public static Quality GetTotalQuality(AnalysisQuality overallQuality, List<Quality> qualities, int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
        {
            // Pure delegation. The two maximal counts decide how many checked or failed
            // polymorphisms still allow a passed or checked total quality.
            return VariablePositionAnalysisMethodResult.GetTotalQuality(overallQuality, qualities, maximalNrCheckedOrFailedForPassedQuality, maximalNrFailedForCheckedQuality);
        }
        /// <summary>
        /// Generates a dispensation order for a given sequence
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        /// <returns>The generated dispensation order</returns>
        public static string GenerateDispensationOrder(string s2a)
        {
            // An empty input gives the same empty result as a failed generation, so callers cannot
            // tell the two cases apart from the return value.
            if ((s2a == null) || (s2a == string.Empty))
            {
                return string.Empty;
            }

            // The Sequence is built outside the try block. An exception from an invalid sequence
            // therefore reaches the caller; only DispensationOrderException is turned into an
            // empty string below.
            Sequence sequence = new Sequence(s2a); 

            PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationParameters p = 
                new PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationParameters(GetGTDefaultParameters());
            // Both blank settings are read from the user-scoped settings at every call, so a value
            // saved through the private setters below takes effect on the next generation.
            p.ShortestDistanceBetweenBlanks = GTUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
            p.PreferredBlankOrder = GTUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder;
            PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationInData inData = 
                new PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationInData(sequence);
            try
            {
                PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationAnalysis analysis = 
                    new PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationAnalysis();
                PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration.GTDispensationOrderGenerationResult result = 
                    analysis.Calculate(inData, p);
                // The generated order is returned as is; no multi-shot conversion is applied here.
                return result.DispensationOrder;
            }
            catch (DispensationOrderException)
            {
                return string.Empty;
            }
            
        }
        /// <summary>
        /// Returns a new well setup from the first depth-1 "s2a" element of the file, or null if
        /// the file is missing or holds no such element. Inside that element, "name" and "note" at
        /// depth 2 fill the well setup. The first "seq" at depth 4 creates the analysis setup. Each
        /// "type" at depth 4 with a typeS2AIdx attribute then names a polymorphism and marks it for
        /// analysis.
        /// </summary>
        public static IWellSetup ReadFromAssayDesignDocument(string path)
        {
            XmlTextReader textReader;
            if (!System.IO.File.Exists(path))
            {
                textReader = null;
                return null;
            }
            string name = System.IO.Path.GetFileNameWithoutExtension(path);
            // The file name without extension is computed above but not stored on the setup; the
            // name comes only from the "name" element.
            textReader = new XmlTextReader(path);
            textReader.WhitespaceHandling = WhitespaceHandling.None;
            // With no resolver, references to external documents in the file are not fetched while
            // reading.
            textReader.XmlResolver = null;
            PririRa.BusinessLayer.BusinessObjects.WellSetupBO wellSetup;
            try
            {
                while (textReader.Read())
                {
                    XmlNodeType nType = textReader.NodeType;

                    // if node type is an element
                    if (nType == XmlNodeType.Element)
                    {
                        if (textReader.Name == "s2a") // we found the SequenceToAnalyze
                        {
                            // Only an s2a element at depth 1 is used. The inner loop reads to the
                            // end of that element, and the method returns from there.
                            if (textReader.Depth == 1)
                            {

                                wellSetup = new PririRa.BusinessLayer.BusinessObjects.WellSetupBO();
                                int wellAnalysisSetupCounter = 0;
                                // The inner loop runs while the reader stays below the s2a
                                // element. It stops at the s2a end element or at end of file, and
                                // the method returns from there.
                                while (textReader.Read() && textReader.Depth > 1)
                                {
                                    // ReadElementContentAsString moves the reader past the element
                                    // it reads. The later checks in the same pass therefore look
                                    // at the following node, and the loop's Read then advances
                                    // once more.
                                    if (textReader.NodeType == XmlNodeType.Element && textReader.Depth == 2 && textReader.Name == "name")
                                    {
                                        wellSetup.Name = textReader.ReadElementContentAsString();
                                    }
                                    if (textReader.NodeType == XmlNodeType.Element && textReader.Depth == 2 && textReader.Name == "note")
                                    {
                                        wellSetup.Note = textReader.ReadElementContentAsString();
                                    }
                                    if (textReader.NodeType == XmlNodeType.Element && textReader.Depth == 4 && textReader.Name == "seq")
                                    {
                                        // Only the first "seq" creates the analysis setup; any
                                        // later "seq" elements inside the same s2a are ignored.
                                        if (wellAnalysisSetupCounter < 1)
                                        {
                                            wellAnalysisSetupCounter++;
                                            IGTWellAnalysisSetup analysisSetup = NewSetup(textReader.ReadElementContentAsString());
                                            wellSetup.AddOrReplaceWellAnalysisSetup(analysisSetup);
                                        }
                                    }
                                    if (textReader.NodeType == XmlNodeType.Element && textReader.Depth == 4 && textReader.Name == "type")
                                    {
                                        string type = string.Empty;
                                        int position = -1;

                                        // Get attribute idx & value
                                        textReader.MoveToFirstAttribute();

                                        // Get the attributes for the type
                                        if (textReader.NodeType == XmlNodeType.Attribute)
                                        {

                                            // If typeS2AIdx parameter are defined try to get the type
                                            if (textReader.Name == "typeS2AIdx")
                                            {
                                                // The file index is 1-based, so typeS2AIdx="3"
                                                // becomes position 2. A non-integer value throws,
                                                // and the exception is wrapped by the outer handler.
                                                position = textReader.ReadContentAsInt() - 1;
                                            }
                                        }


                                        //Get the type
                                        while (textReader.Read() && textReader.Depth >= 4)
                                        {
                                            if (textReader.NodeType == XmlNodeType.Text)
                                            {
                                                type = textReader.Value;
                                                break;
                                            }
                                        }
                                        // A fresh copy of the stored analysis setup is taken,
                                        // changed, and written back with AddOrReplace. The change
                                        // persists only through that replace. A "type" that
                                        // appears before any "seq" finds no setup and is skipped.
                                        IGTWellAnalysisSetup analysisSetup = GetWellAnalysisSetup(wellSetup);
                                        if ((type != string.Empty) && (position != -1))
                                        {
                                            if (analysisSetup != null)
                                            {
                                                analysisSetup.SetPolymorphismName(type, position);
                                                // Naming a polymorphism in the file also switches
                                                // its analysis on, whatever start value it had.
                                                analysisSetup.SetAnalyzePolymorphism(position, true);
                                                wellSetup.AddOrReplaceWellAnalysisSetup(analysisSetup);
                                            }
                                          
                                        }
                                    }
                                }
                                // The reader is closed and cleared before returning, so the
                                // finally block below does not close it a second time.
                                textReader.Close();
                                textReader = null;
                                return wellSetup;
                            }
                        }
                    }
                }
            }
            catch (PririRa.Exceptions.PyroSmartException ex)
           {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new PyroSmartException(ExceptionMessages.ErrorWhenReadingFromADSWFile, ex.InnerException);
            }
            finally
            {
                if (textReader != null)
                {
                    textReader.Close();
                }
                textReader = null;
            }

            // Reached when the whole file was read without meeting an s2a element at depth 1.
            return null;
        }

        public static IGTWellAnalysisSetup NewSetup(string s2a)
        {
            // Null or empty sequences give null, which AnalyzePolymorphismsStartValues(string) and
            // GetNewSetup pass on or test for.
            if (String.IsNullOrEmpty(s2a))
            {
                return null;
            }
            GTWellAnalysisSetup setup = new GTWellAnalysisSetup(s2a);
            return setup;
        }

        public static void RemoveSetup(PririRa.Interfaces.IWellSetup wellSetup)
        {
            // Removes only the setup stored under this class's type and version; setups of other
            // analyses in the same well setup stay.
            wellSetup.RemoveWellAnalysisSetup(Type, MajorVersion, MinorVersion);
        }

        public static IGTWellAnalysisSetup GetWellAnalysisSetup(PririRa.Interfaces.IWellSetup wellSetup)
        {
            PririRa.Interfaces.IWellAnalysisSetup wellAnalysisSetup = null;
            // A null well setup and a well setup without a GT 1.0 entry both give null.
            if (wellSetup != null)
            {
                wellAnalysisSetup = wellSetup.GetWellAnalysisSetup(Type, MajorVersion, MinorVersion);
            }
            if (wellAnalysisSetup == null)
            {
                return null;
            }
            IGTWellAnalysisSetup gtWellAnalysisSetup = GetWellAnalysisSetup(wellAnalysisSetup);
            return gtWellAnalysisSetup;
        }

        public static IGTWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            string note = string.Empty;
            // The note returned through ref is not used. HasTheWellAnalysisSetupChanged treats
            // this lookup as the current setup and the lookup in GetWellAnalysisSetupFromWellSetup
            // as the one to compare against.
            PririRa.Interfaces.IWellAnalysisSetup wellAnalysisSetup = 
                run.GetWellAnalysisSetup(wellNr, Type, MajorVersion, MinorVersion, ref note);
            if (wellAnalysisSetup == null)
            {
                return null;
            }
            IGTWellAnalysisSetup gtWellAnalysisSetup = GetWellAnalysisSetup(wellAnalysisSetup);
            return gtWellAnalysisSetup;
        }

        public static IGTWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(IRun run, int wellNr)
        {
            string note = string.Empty;
            PririRa.Interfaces.IWellAnalysisSetup wellAnalysisSetup = 
                run.GetWellAnalysisSetupFromWellSetup(wellNr, Type, MajorVersion, MinorVersion, ref note);
            if (wellAnalysisSetup == null)
            {
                return null;
            }
            IGTWellAnalysisSetup gtWellAnalysisSetup = GetWellAnalysisSetup(wellAnalysisSetup);
            return gtWellAnalysisSetup;
        }

        public static IGTWellAnalysisResult GetLatestResult(IRun run, int wellNr)
        {
            // Only the latest result stored under this type and version is fetched; older results
            // are not examined.
            IWellAnalysisResult wellAnalysisResult = run.GetLatestWellAnalysisResult(wellNr, Type, MajorVersion, MinorVersion);
            if (wellAnalysisResult == null)
            {
                return null;
            }
            return GetResult(wellAnalysisResult);
        }

        public static IGTWellAnalysisResult GetResult(IWellAnalysisResult wellAnalysisResult)
        {
            // The GT result is rebuilt from the stored result's XML, creation date and author. The
            // method and application version and name fields are then copied over one by one.
            GTWellAnalysisResult gtResult = new GTWellAnalysisResult(wellAnalysisResult.ToXMLElement(), wellAnalysisResult.CreatedDate, wellAnalysisResult.CreatedBy);
            gtResult.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
            gtResult.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
            gtResult.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
            gtResult.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;
            gtResult.MethodName = wellAnalysisResult.MethodName;
            gtResult.ApplicationName = wellAnalysisResult.ApplicationName;
            gtResult.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
            gtResult.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
            gtResult.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
            gtResult.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;
            return gtResult;
        }
        /// <summary>
        /// Returns true if the current SetupDocument changed
        /// </summary>
        /// <param name="run">The run to compare SetupDocuments from</param>
        /// <param name="wellNr">The well</param>
        /// <param name="includeDispOrder">Should the dispensation order be compared</param>
        /// <returns>Returns true if the current SetupDocument changed</returns>
        public static bool HasTheWellAnalysisSetupChanged(IRun run, int wellNr, bool includeDispOrder)
        {
            // Compares the run's current setup against the setup held in the well setup, both
            // rebuilt as GT setups.
            IGTWellAnalysisSetup current = Analysis.GetWellAnalysisSetup(run, wellNr);
            IGTWellAnalysisSetup oldCurrent = Analysis.GetWellAnalysisSetupFromWellSetup(run, wellNr);
            return HasTheWellAnalysisSetupChanged(current, oldCurrent, includeDispOrder);
        }
        /// <summary>
        /// Returns true if the current SetupDocument changed
        /// </summary>
        /// <param name="current">The current setup document</param>
        /// <param name="oldCurrent">The old current setup document</param>
        /// <param name="includeDispOrder">Should the dispensation order be compared</param>
        /// <returns>Returns true if the current SetupDocument changed</returns>
        public static bool HasTheWellAnalysisSetupChanged(IGTWellAnalysisSetup current, IGTWellAnalysisSetup oldCurrent, bool includeDispOrder)
        {
            // A missing current setup counts as unchanged. A missing older setup is replaced by a
            // default built from the current setup's sequence and dispensation order. For example,
            // a current setup with only default values then reports no change, while one with an
            // edited threshold reports a change.
            if (current != null)
            {
                if (oldCurrent != null)
                {
                    return !(current.Equal(oldCurrent, includeDispOrder));
                }
                else
                {
                    oldCurrent = CreateDefaultAnalysisSetupFromSetup(current);
                    return !(current.Equal(oldCurrent, includeDispOrder));
                }
            }
            return false;

        }

        public static IGTWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup(IGTWellAnalysisSetup current)
        {
            // Keeps the current sequence and dispensation order, and ToDefault resets the other
            // parameters. Comparing against this setup therefore detects only parameter edits.
            GTWellAnalysisSetup setup = new GTWellAnalysisSetup(current.GetS2A());
            setup.SetDispOrder(current.GetDispOrder());
            setup.ToDefault();
            return setup;
        }

        protected static PririRa.Analysis.AnalysisMethods.GTAnalysis.IGTDefaultParameterProvider GetGTDefaultParameters()
        {
            // Q24 gets its own provider, and every other system type falls back to the ID
            // provider. The start-value getters further down instead throw for an unknown type.
            if (SystemSettings.Value.SystemType == SystemType.Q24)
            {
                return new PririRa.Analysis.AnalysisMethods.GTAnalysis.GTDefaultParametersQ24();
            }
            else 
            {
                return new PririRa.Analysis.AnalysisMethods.GTAnalysis.GTDefaultParametersID();
            }
        }
        /// <summary>
        /// Sets all the parameters relare to the dispensation order analye back to the default values
        /// </summary>
        /// <param name="setup">The setup.</param>
        public static void SetTheDispensationOrderAnalysisParametersToDefaultValues(IGTWellAnalysisSetup setup)
        {
            // A null setup is left alone. With both the sequence and the order present, each
            // per-dispensation array is recomputed from them. If either is empty, all five arrays
            // become empty so that none keeps stale per-dispensation entries.
            if (setup == null)
            {
                return;
            }
            String dispOrder = setup.GetDispOrder();
            String s2a = setup.GetS2A();
            if ((!String.IsNullOrEmpty(dispOrder)) && (!String.IsNullOrEmpty(s2a)))
            {
                setup.NormalizationPeaks = NormalizationPeakStartValues(s2a, dispOrder);
                setup.NonSpecificSignalSubtraction = NonSpecificSignalSubtractionStartValues(s2a, dispOrder);
                // Both blank start arrays are all true with one entry per dispensation, so which
                // of the two helpers feeds BlankFail or BlankCheck makes no difference to the
                // values.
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
        /// Sets all the analysis parameters to the default values
        /// </summary>
        /// <param name="setup">The setup.</param>
        public static void SetTheAnalysisParametersToDefaultValues(IGTWellAnalysisSetup setup)
        {
            // Set StringencyLevel paramenters
            setup.SignalToNoise_TemplateLimit = TemplateLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismCheckLimit = PolymorphismPassedLimitSignalToNoiseStartValue;
            setup.SignalToNoise_PolymorphismFailedLimit = PolymorphismCheckedSignalToNoiseStartValue;
            // The stringency values come from GTAnalysis_1_0_Settings;
            // GenotypeStringencyStartValue and SNPSumStringencyStartValue return Strict directly
            // when the configured level is Strict.
            setup.StringencyLevel = StringencyLevelStartValue;
            setup.GenotypeStringencyValue = GenotypeStringencyStartValue;
            setup.SNPSumDistanceStringencyValue = SNPSumStringencyStartValue;
            // The system type is read from SystemSettings on each of these three calls. A system
            // type other than ID or Q24 throws from the getter, leaving the setup partly updated.
            setup.APeakReductionFactor = GetApeakReductionFactorStartValue(SystemSettings.Value.SystemType);
            setup.RLUCutOffCheckValue = GetRLUCutOffCheckValueStartValue(SystemSettings.Value.SystemType);
            setup.RLUCutOffFailedValue = GetRLUCutOffFailedValueStartValue(SystemSettings.Value.SystemType);
            // Both maximal counts start at 0 whatever the number of polymorphisms, since the
            // start-value methods ignore their argument.
            setup.MaximalNrFailedForCheckedQuality = MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrPolymorphisms());
            setup.MaximalNrCheckedOrFailedForPassedQuality = MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrPolymorphisms());
        }
        /// <summary>
        /// Sets all the polymorphism analyis parameters to the default values
        /// </summary>
        /// <param name="setup">The setup.</param>
        public static void SetThePolymorphismAnalysisParametersToDefaultValues(IGTWellAnalysisSetup setup)
        {
            if (setup != null)
            {
                int nrPolymorphisms = setup.GetTotalNrPolymorphisms();
                // Start values are computed once for all polymorphisms, then applied by index.
                bool[] analysePolymorphisms = AnalyzePolymorphismsStartValues(setup);
                for (int i = 0; i < nrPolymorphisms; i++)
                {
                    // Get the name of PolymorphismType
                    PolymorphismType type = setup.GetPolymorphismType(i);
                    switch (type)
                    {
                        case PolymorphismType.SNP:
                            setup.SetAnalyzePolymorphism(i, analysePolymorphisms[i]);
                            break;
                        case PolymorphismType.INDEL:
                            setup.SetAnalyzePolymorphism(i, analysePolymorphisms[i]);
                            break;
                        // Any polymorphism type other than SNP or INDEL throws. Indices before it
                        // have already been updated, so the setup is left partly reset.
                        default:
                            throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndInDels);
                    }
                }
            }
        }


        /// <summary>
        /// Validates the dispensation order.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns></returns>
        private static bool ValidateDispensationOrder(string s2a, string dispensationOrder)
        {
            // Convenience overload that discards the ConstraintError detail.
            ConstraintError error;
            return ValidateDispensationOrder(s2a, dispensationOrder, out error);
        }


        /// <summary>
        /// Validates the S2_ a.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <returns>True if sequence is valid</returns>
        private static bool ValidateS2A(string s2a)
        {
            ConstraintError error;
            return ValidateS2A(s2a, out error);
        }
        /// <summary>
        /// Validates the SequenceToAnalyze.
        /// </summary>
        /// <param name="s2a">The S2A to validate.</param>
        /// <param name="error">The error.</param>
        /// <returns>True if SequenceToAnalyze is valid</returns>
        private static bool ValidateS2A(string s2a, out ConstraintError error)
        {
            // The error is always a new, empty ConstraintError. The result is true when a Sequence
            // can be constructed from the text and false on any exception, including one from a
            // null argument.
            error = new ConstraintError();
            try
            {
                new PririRa.Analysis.Structures.Sequence(s2a);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Transfers the analysis result from raw analysis result to IGTWellAnalysisResult.
        /// </summary>
        /// <param name="result">The raw analysis result.</param>
        /// <param name="wellAS"></param>
        /// <returns></returns>
        private static IGTWellAnalysisResult TransferAnalysisResult(PririRa.Analysis.AnalysisMethods.GTAnalysis.IGTAnalysisMethodResult result, IGTWellAnalysisSetup wellAS, string realDispOrder)
        {
            // The setup's order is replaced with the well's ES-free order before the result is
            // built from it, so the result records the order the well actually ran.
            wellAS.SetDispOrder(realDispOrder);
            GTWellAnalysisResult analysisResult = new GTWellAnalysisResult(wellAS);
            analysisResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
            analysisResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
            analysisResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
            analysisResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
            analysisResult.MethodName = result.AnalysisMethodName;
            // For each analysed polymorphism index the quality is always stored. A genotype is
            // stored only for results of the GT result type with exactly two alleles; any other
            // count leaves that site without a genotype.
            List<int> indices = result.GetAnalyzedSNPIndices();
            foreach (int index in indices)
            {
                PririRa.Analysis.Structures.PolymorphismAnalysisResult res = result.GetSiteResult(index);
                analysisResult.SetPolymorphismQuality(index, res.Quality.Quality);
                if (res is PririRa.Analysis.AnalysisSteps.GTAnalysis.GTAnalysisResult)
                {
                    List<string> s = ((PririRa.Analysis.AnalysisSteps.GTAnalysis.GTAnalysisResult)res).GenotypeResult.GetAlleles();
                    if (s.Count == 2)
                    {
                        analysisResult.SetGenotype(index, s[0], s[1]);
                    }

                }
            }

            // Every region gets its result type. The compensated theoretical heights and the
            // region's warnings are added only when the histogram is non-empty and a region result
            // exists.
            int nrOfRegions = result.GetNrOfRegions();
            for (int index = 0; index < nrOfRegions; index++)
            {
                analysisResult.SetRegionResultType(index, result.GetRegionResultType(index));
                decimal[] histogram = result.GetRegionCompensatedTheoreticalHistograms(index);
                if (histogram.Length > 0)
                {
                    analysisResult.SetCompensatedTheoreticalPeakHaightsInRegion(index, histogram);
                    PririRa.Analysis.Structures.PolymorphismAnalysisResult res = result.GetRegionAnalysisResult(index);
                    if (res != null)
                    {
                        List<PririRa.Analysis.Structures.Warning> warnings = res.Quality.Warnings;
                        foreach (PririRa.Analysis.Structures.Warning warning in warnings)
                        {
                            analysisResult.AddWarning(index, warning.Message, warning.MessageId, warning.Severity, warning.Type);
                        }
                    }
                }
            }
            // The total quality uses the setup's maximal checked/failed counts, which are 0 by
            // default.
            analysisResult.SetOverallQuality(result.GetTotalQuality(wellAS.MaximalNrCheckedOrFailedForPassedQuality, wellAS.MaximalNrFailedForCheckedQuality));
            List<PririRa.Analysis.Structures.Warning> overallWarnings = result.GetOverallWarnings();
            foreach (PririRa.Analysis.Structures.Warning warning in overallWarnings)
            {
                // This overload attaches overall warnings to the well as a whole rather than to a
                // region index.
                analysisResult.AddWarning(warning.Message, warning.MessageId, warning.Severity, warning.Type);
            }
            return analysisResult;
        }

        /// <summary>
        /// Finds Discpensation order position in subsequnence (ex. WGA - 0, WGAC - 0, WGACTT -2 ).
        /// </summary>
        /// <param name="start">The start point.</param>
        /// <param name="startPos">The start pos.</param>
        /// <param name="seqReg">The seq reg.</param>
        /// <returns>Discpensation order position in subsequnence (for example WGA - 0, WGAC - 0, WGACTT -2).</returns>
        private static int FindDispOrderPosition(int start, int startPos, PririRa.Analysis.Structures.SequenceRegion seqReg)
        {
            // Walks the dispensation order with i and the region's sequence with counter. A match
            // advances only counter, so repeated sequence letters are all matched by one
            // dispensation, and a mismatch advances only i. The position of the dispensation where
            // counter reaches start - startPos + 1, or the end of the sequence, is returned. For
            // sequence "AAC" and order "AC" with a target of 3, the first two letters match at i =
            // 0, then C matches at i = 1, giving 1.
            int counter = 0;
            string seq = seqReg.Representation;
            string dispOrder = seqReg.DispensationOrder;
            int startPosTemp = start - startPos + 1;
            int len = dispOrder.Length;
            int i = 0;
            while (i < len)
            {
                if (dispOrder[i] == seq[counter])
                {
                    counter++;
                    if (counter == startPosTemp)
                    {
                        return i;
                    }
                    if (counter >= seq.Length)
                    {
                        return i;
                    }

                }
                else
                {
                    i++;
                }
            }
            // Reached only when the dispensation order runs out before the target letter is
            // matched.
            return 0;
        }

        /// <summary>
        /// Builds the theoretical histogram of the sequence under the given order and returns each
        /// dispensation's minimum and maximum ideal intensity in order. An invalid sequence or an
        /// analysis exception yields an empty list.
        /// </summary>
        private static List<ValuePair<float, float>> GetTheoreticalPeakHeights(string sequenceToAnalyze, string dispensationOrder)
        {
            try
            {
                PririRa.Analysis.Structures.Sequence s2a = new Sequence(sequenceToAnalyze);
                PririRa.Analysis.Structures.TheoreticalHistogram th = new TheoreticalHistogram(s2a, dispensationOrder);
                List<ValuePair<float, float>> heights = new List<ValuePair<float, float>>();
                foreach (PririRa.Analysis.Structures.SequenceDispensation seqDisp in th)
                {
                    heights.Add(seqDisp.GetMinMaxIdealIntensity());
                }
                return heights;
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
        /// <summary>
        /// Gets the well analysis setup.
        /// </summary>
        /// <param name="wellAnalysisSetup">The well analysis setup.</param>
        /// <returns>Returns IGTWellAnalysisSetup which is equal to param wellAnalysisSetup</returns>
        public static IGTWellAnalysisSetup GetWellAnalysisSetup(PririRa.Interfaces.IWellAnalysisSetup wellAnalysisSetup)
        {
            // A new GT setup is constructed from the XML form of the given setup, so the result is
            // a GT-typed object whichever concrete setup class was passed in.
            System.Xml.XmlElement xmlCopy = wellAnalysisSetup.ToXMLElement();
            GTWellAnalysisSetup result =
                new GTWellAnalysisSetup(xmlCopy);
            xmlCopy = null;
            return result;
        }
        /// <summary>
        /// Determines which dispensations can be used as normalization peaks
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>An array of bool. true: It can be used as a normalization peak</returns>
        public static bool[] EnableDispensationsForSelectionAsNormalizationPeak(string s2a, string dispensationOrder)
        {
            // ScalePeaks from the peak-use analysis marks which dispensations may serve as
            // normalization peaks. An invalid sequence or an analysis exception gives an empty
            // array rather than an error.
            PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksInData indata =
                new PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksInData();
            try
            {
                PririRa.Analysis.Structures.Sequence s2aSeq = new PririRa.Analysis.Structures.Sequence(s2a);
                indata.TheoreticalHistogram = new TheoreticalHistogram(s2aSeq, dispensationOrder);
                PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksParameters parameter =
                    new PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksParameters(GetGTDefaultParameters());

                PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksResult result =
                    PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksAnalysis.Calculate(indata, parameter);
                return (result.ScalePeaks);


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
        /// Determines which dispensations can be used as reference peaks
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns>An array of bool. true: It can be used as a quality or normalization peak</returns>
        public static bool[] EnableDispensationsForSelectionAsReferencePeak(string s2a, string dispensationOrder)
        {
            try
            {
            PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksInData indata =
                new PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksInData();
            PririRa.Analysis.Structures.Sequence s2aSeq = new PririRa.Analysis.Structures.Sequence(s2a);
            indata.TheoreticalHistogram = new TheoreticalHistogram(s2aSeq, dispensationOrder);
            PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksParameters parameter =
                new PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksParameters(GetGTDefaultParameters());

            PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksResult result =
                PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksAnalysis.Calculate(indata, parameter);
            // A dispensation may be a reference peak if it qualifies as either a quality or a
            // scale peak. For example, scale [T,F,F] and quality [F,T,F] give [T,T,F]. The length
            // comes from ScalePeaks.
            bool[] peaks = new bool[result.ScalePeaks.Length];
            for (int i = 0; i < peaks.Length; i++)
            {
                peaks[i] = ((result.QualityPeaks[i]) || (result.ScalePeaks[i]));
            }
            return peaks;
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
        /// Determines which dispensations can be used as quality peaks
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="dispensationOrder"></param>
        /// <returns></returns>
        public static bool[] EnableDispensationsForQualityPeak(string s2a, string dispensationOrder)
        {
            try
            {
                PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksInData indata =
                    new PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksInData();
                PririRa.Analysis.Structures.Sequence s2aSeq = new PririRa.Analysis.Structures.Sequence(s2a);
                indata.TheoreticalHistogram = new TheoreticalHistogram(s2aSeq, dispensationOrder);
                PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksParameters parameter =
                       new PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksParameters(GetGTDefaultParameters());

                PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksResult result =
                    PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.DetermineUseOfPeaksAnalysis.Calculate(indata, parameter);
                // Only the quality-peak flags are returned; scale peaks are ignored here.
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
        /// Start value for normalization peaks
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="dispensationOrder"></param>
        /// <returns></returns>
        internal static bool[] NormalizationPeakStartValues(string s2a, string dispensationOrder)
        {
            // The start value is simply the set of dispensations allowed as normalization peaks,
            // so every allowed dispensation starts selected.
            return Analysis.EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
        }
        /// <summary>
        /// Calculate new values for normalization peaks
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="oldDispOrder"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="oldNormalizationPeaks"></param>
        /// <returns></returns>
        internal static bool[] NewNormalizationPeakValues(string s2a, string oldDispOrder, string dispensationOrder, bool[] oldNormalizationPeaks)
        {
            // If the dispensation order or s2a is not valid then return an empty array
            if ((String.IsNullOrEmpty(s2a)) || (String.IsNullOrEmpty(dispensationOrder)))
            {
                return new bool[0];
            }
            // The result array is the same array as the enable flags, so positions after the first
            // difference keep their start values. Along the common prefix, an old choice survives
            // only where the peak is still allowed. With old order "GATC", new order "GAGC", old
            // [T,F,T,T] and enable [T,T,F,T], the result is [T,F,F,T]. Position 2 differs, so it
            // and position 3 keep the enable values.
            bool[] enableNormalizationPeak = Analysis.EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);

            bool[] newNormalizationPeaks = enableNormalizationPeak;
            // Without earlier choices, the start values are returned unchanged.
            if (oldNormalizationPeaks == null)
                return enableNormalizationPeak;
            // Calculate new values for the normalization peaks
            for (int i = 0; i < newNormalizationPeaks.Length; i++)
            {
                // Copy the old values until the old and new dispensation orders differ
                if ((oldNormalizationPeaks.Length > i) && (oldDispOrder[i] == dispensationOrder[i]))
                {
                    if (enableNormalizationPeak[i])
                    {
                        newNormalizationPeaks[i] = oldNormalizationPeaks[i];
                    }
                    else
                    {
                        newNormalizationPeaks[i] = false;
                    }

                }
                else
                {
                    break;
                }
            }
            return newNormalizationPeaks;
        }
        /// <summary>
        /// Start value for reference peaks
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="dispensationOrder"></param>
        /// <returns></returns>
        internal static bool[] ReferencePeakStartValues(string s2a, string dispensationOrder)
        {
            return Analysis.EnableDispensationsForSelectionAsReferencePeak(s2a, dispensationOrder);
        }

        /// <summary>
        /// Start value for non specific signal substration
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="dispensationOrder"></param>
        /// <returns></returns>
        internal static decimal[] NonSpecificSignalSubtractionStartValues(string s2a, string dispensationOrder)
        {
            decimal[] nonSpecificSignalSubtractionValues;
            // One zero per dispensation, so the array length always matches the dispensation
            // order.
            int n = dispensationOrder.Length;
            nonSpecificSignalSubtractionValues = new decimal[n];
            for (int i = 0; i < n; i++)
            {
                nonSpecificSignalSubtractionValues[i] = 0;
            }

            return nonSpecificSignalSubtractionValues;
        }
        /// <summary>
        /// Calculate new values for non specific signal subtraction
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="oldDispOrder"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="oldNonSpecificSignalSubtractionValues"></param>
        /// <returns></returns>
        internal static decimal[] NewNonSpecificSignalSubtractionValues(string s2a, string oldDispOrder, string dispensationOrder, decimal[] oldNonSpecificSignalSubtractionValues)
        {
            decimal[] newNonSpecificSignalSubtractionValues;
            // If the dispensation order or s2a is not valid then return an empty array
            if ((String.IsNullOrEmpty(s2a)) || (String.IsNullOrEmpty(dispensationOrder)))
            {
                return new decimal[0];
            }
            // The new array starts at zero. Old values are copied only along the common prefix of
            // the old and new orders; everything from the first difference onward stays zero. With
            // old order "GATC" and values [1,2,3,4], new order "GCTC" gives [1,0,0,0] and "GAT"
            // gives [1,2,3].
            int n = dispensationOrder.Length;
            newNonSpecificSignalSubtractionValues = new decimal[n];
            // Calculate new values for the non specific signal subtraction
            for (int i = 0; i < n; i++)
            {
                if ((oldNonSpecificSignalSubtractionValues.Length <= i) || (oldDispOrder[i] != dispensationOrder[i]))
                {
                    break;
                }
                else
                {
                    newNonSpecificSignalSubtractionValues[i] = oldNonSpecificSignalSubtractionValues[i];
                }
            }
            return newNonSpecificSignalSubtractionValues;
        }




        /// <summary>
        /// Start value for quality peaks
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="dispensationOrder"></param>
        /// <returns></returns>
        internal static bool[] QualityPeakStartValues(string s2a, string dispensationOrder)
        {
            return Analysis.EnableDispensationsForQualityPeak(s2a, dispensationOrder);
        }


        /// <summary>
        /// Calculate new values for quality peaks
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="oldDispOrder"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="oldQualityPeaks"></param>
        /// <returns></returns>
        internal static bool[] NewQualityPeakValues(string s2a, string oldDispOrder, string dispensationOrder, bool[] oldQualityPeaks)
        {
            // If the dispensation order or s2a is not valid then return an empty array
            if ((String.IsNullOrEmpty(s2a)) || (String.IsNullOrEmpty(dispensationOrder)))
            {
                return new bool[0];
            }
            // Same scheme as NewNormalizationPeakValues. The result aliases the enable flags, old
            // choices are kept along the common prefix only where the peak is still allowed, and
            // later positions keep their start values.
            bool[] enableQualityPeaks = Analysis.EnableDispensationsForQualityPeak(s2a, dispensationOrder);

            bool[] newQualityPeaks = enableQualityPeaks;
            // Without earlier choices, the start values are returned unchanged.
            if (oldQualityPeaks == null)
                return enableQualityPeaks;
            // Calculate new values for the quality peaks
            for (int i = 0; i < newQualityPeaks.Length; i++)
            {
                // Copy the old values until the old and new dispensation orders differ
                if ((oldQualityPeaks.Length > i) && (oldDispOrder[i] == dispensationOrder[i]))
                {
                    if (oldQualityPeaks.Length > i)
                    {
                        if (enableQualityPeaks[i])
                        {
                            newQualityPeaks[i] = oldQualityPeaks[i];
                        }
                        else 
                        {
                            newQualityPeaks[i] = false;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            return newQualityPeaks;
        }
        /// <summary>
        /// Start value for blank pass limit
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="dispensationOrder"></param>
        internal static bool[] BlankPassLimitStartValues(string s2a, string dispensationOrder)
        {
            // Every dispensation starts with its blank limit enabled; the sequence argument plays
            // no part in the values.
            int n = dispensationOrder.Length;
            bool[] blankPassLimit = new bool[n];
            for (int i = 0; i < n; i++)
            {
                blankPassLimit[i] = true;
            }
            return blankPassLimit;
        }


        /// <summary>
        /// Start value for blank check limit
        /// </summary>
        /// <param name="s2a"></param>
        /// <param name="dispensationOrder"></param>
        internal static bool[] BlankCheckLimitStartValues(string s2a, string dispensationOrder)
        {
            int n = dispensationOrder.Length;
            bool[] blankCheckLimit = new bool[n];
            for (int i = 0; i < n; i++)
            {
                blankCheckLimit[i] = true;
            }
            return blankCheckLimit;
        }
        /// <summary>
        /// Gets the ignore high pre-sequencing signal start value.
        /// </summary>
        /// <value>The ignore high pre-sequencing signal start value.</value>
        public static bool IgnoreHighPreSequencingSignalStartValue
        {
            // The Q24 application-scoped value is used on Q24 systems, and the ID value on any
            // other system type. The same rule holds for each of the following Ignore and Save
            // start values.
            get 
            {
                if (SystemSettings.Value.SystemType == SystemType.Q24)
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal;
                }
                return GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal;
            }
        }
        /// <summary>
        /// Gets the save ignored warnings start value.
        /// </summary>
        /// <value>The save ignored warnings start value.</value>
        public static bool SaveIgnoredWarningsStartValue
        {
            get 
            {
                if (SystemSettings.Value.SystemType == SystemType.Q24)
                {
                    return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings;
                }
                return GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings;
            }
        }
        /// <summary>
        /// Gets the ignore low signal to noise ratio start value.
        /// </summary>
        /// <value>The ignore low signal to noise ratio start value.</value>
        public static bool IgnoreLowSignalToNoiseRatioStartValue
        {
            get 
            {
                if (SystemSettings.Value.SystemType == SystemType.Q24)
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio;
                }
                return GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio;
            }
        }
        /// <summary>
        /// Gets the ignore initial baseline drift start value.
        /// </summary>
        /// <value>The ignore initial baseline drift start value.</value>
        public static bool IgnoreInitialBaselineDriftStartValue
        {
            get 
            {
                if (SystemSettings.Value.SystemType == SystemType.Q24)
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift;
                }
                return GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift;
            }
        }
        /// <summary>
        /// Gets the ignore possible dispensation errors start value.
        /// </summary>
        /// <value>The ignore possible dispensation errors start value.</value>
        public static bool IgnorePossibleDispensationErrorsStartValue
        {
            get 
            {
                if (SystemSettings.Value.SystemType == SystemType.Q24)
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors;
                }
                return GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors;
            }
        }
        /// <summary>
        /// Gets the ignore wide peaks start value.
        /// </summary>
        /// <value>The ignore wide peaks start value.</value>
        public static bool IgnoreWidePeaksStartValue
        {
            get 
            {
                if (SystemSettings.Value.SystemType == SystemType.Q24)
                {
                    return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks;
                }
                return GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks;
            }
        }

        #region StringencyLevel parameters

        /// <summary>
        /// Gets the signal to noise template limit start value.
        /// </summary>
        /// <value>The template limit signal to noise start value.</value>
        public static decimal TemplateLimitSignalToNoiseStartValue
        {
            // Read from the GTAnalysis_1_0_Settings store at each access, so a changed setting is
            // seen by the next default or comparison.
            get { return GTAnalysis_1_0_Settings.Value.SignalToNoise_TemplateLimit; }
        }
        /// <summary>
        /// Gets the signal to noise polymorphism passed limit start value.
        /// </summary>
        /// <value>The polymorphism passed limit signal to noise start value.</value>
        public static decimal PolymorphismPassedLimitSignalToNoiseStartValue
        {
            get { return GTAnalysis_1_0_Settings.Value.SignalToNoise_PolymorphismCheckLimit; }
        }
        /// <summary>
        /// Gets the signal to noise polymorphism checked limit start value.
        /// </summary>
        /// <value>The polymorphism checked signal to noise start value.</value>
        public static decimal PolymorphismCheckedSignalToNoiseStartValue
        {
            get { return GTAnalysis_1_0_Settings.Value.SignalToNoise_PolymorphismFailedLimit; }
        }
        /// <summary>
        /// Gets the StringencyLevel start value.
        /// </summary>
        /// <value>The StringencyLevel start value.</value>
        public static StringencyLevel StringencyLevelStartValue
        {
            get { return GTAnalysis_1_0_Settings.Value.StringencyLevel; }
        }
        /// <summary>
        /// Gets the genotype StringencyLevel start value.
        /// </summary>
        /// <value>The genotype StringencyLevel start value.</value>
        public static StringencyValue GenotypeStringencyStartValue
        {
            // A Strict configured level maps straight to Strict. Other levels are mapped through
            // the GT_1_0_Wrapper conversions. SNPSumStringencyStartValue below computes its value
            // the same way, so the two start values always agree.
            get
            {
                GTAnalysis_1_0_Settings settings = GTAnalysis_1_0_Settings.Value;
                if (settings.StringencyLevel == StringencyLevel.Strict)
                {
                    return StringencyValue.Strict;
                }
                StringencyValue genotypeValue = GT_1_0_Wrapper.ToStringencyValue(GT_1_0_Wrapper.ToStringencyValue(GT_1_0_Wrapper.ToStringencyLevel(settings.StringencyLevel)));
                return genotypeValue;
            }
        }
        /// <summary>
        /// Gets the SNP sum StringencyLevel start value.
        /// </summary>
        /// <value>The SNP sum StringencyLevel start value.</value>
        public static StringencyValue SNPSumStringencyStartValue
        {
            get
            {
                GTAnalysis_1_0_Settings settings = GTAnalysis_1_0_Settings.Value;
                if (settings.StringencyLevel == StringencyLevel.Strict)
                {
                    return StringencyValue.Strict;
                }
                StringencyValue genotypeValue = GT_1_0_Wrapper.ToStringencyValue(GT_1_0_Wrapper.ToStringencyValue(GT_1_0_Wrapper.ToStringencyLevel(settings.StringencyLevel)));
                return genotypeValue;
            }
        }

        /// <summary>
        /// Gets the APeakReductionFactor start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>The APeakReductionFactor start value.</returns>
        public static decimal GetApeakReductionFactorStartValue(PririRa.Utils.Instrument.SystemType systemType)
        {
            // ID and Q24 each read their own user-scoped parameter set, converted to decimal; any
            // other system type throws PyroSmartAnalysisException. The two RLU cut-off getters
            // below follow the same rule.
            switch (systemType)
            {
                case SystemType.ID:
                    return (decimal)PririRa.Analysis.AnalysisSteps.GTAnalysis.GTUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;
                case SystemType.Q24:
                    return (decimal)PririRa.Analysis.AnalysisSteps.GTAnalysis.GTUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor;
                default:
                    throw new PyroSmartAnalysisException("Unknown System");
            }
        }
        /// <summary>
        /// Gets the be RLU cut off check value start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>The RLU cut off check value start value.</returns>
        public static decimal GetRLUCutOffCheckValueStartValue(PririRa.Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.ID:
                    return (decimal)PririRa.Analysis.AnalysisSteps.GTAnalysis.GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit;
                case SystemType.Q24:
                    return (decimal)PririRa.Analysis.AnalysisSteps.GTAnalysis.GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit;
                default:
                    throw new PyroSmartAnalysisException("Unknown System");
            }
        }
        /// <summary>
        /// Gets the be RLU cut off failed value start value.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>The RLU cut off failed value start value.</returns>
        public static decimal GetRLUCutOffFailedValueStartValue(PririRa.Utils.Instrument.SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.ID:
                    return (decimal)PririRa.Analysis.AnalysisSteps.GTAnalysis.GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit;
                case SystemType.Q24:
                    return (decimal)PririRa.Analysis.AnalysisSteps.GTAnalysis.GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit;
                default:
                    throw new PyroSmartAnalysisException("Unknown System");
            }
        }
        /// <summary>
        /// Gets the maximal nr failed or check for passed quality start value.
        /// </summary>
        /// <param name="nrSites">The nr sites.</param>
        /// <returns>The maximal nr failed or check for passed quality start value.</returns>
        public static int MaximalNrFailedOrCheckForPassedQualityStartValue(int nrSites)
        {
            // Always 0; nrSites is not used, so the start value does not scale with the number of
            // polymorphisms.
            return 0;
        }
        /// <summary>
        /// Gets the maximal nr failed for check quality start value.
        /// </summary>
        /// <param name="nrSites">The nr sites.</param>
        /// <returns>The maximal nr failed for check quality start value.</returns>
        public static int MaximalNrFailedForCheckQualityStartValue(int nrSites)
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// Gets the shortest distance between blanks.
        /// </summary>
        /// <value>The shortest distance between blanks.</value>
        private static int ShortestDistanceBetweenBlanks
        {
            // The getter reads the current user-scoped value; the setter writes it and saves the
            // settings at once, so the change outlives the process.
            get { return GTUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; }
            set
            {
                GTUserScopedDispensationSpecificParameters p = GTUserScopedDispensationSpecificParameters.Value;
                p.ShortestDistanceBetweenBlanks = value;
                p.Save();
            }
        }
        /// <summary>
        /// Gets or sets the order of the preferred blank.
        /// </summary>
        /// <value>The order of the preferred blank.</value>
        private static string PreferredBlankOrder
        {
            get { return GTUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder; }
            set
            {
                GTUserScopedDispensationSpecificParameters p = GTUserScopedDispensationSpecificParameters.Value;
                p.PreferredBlankOrder = value;
                p.Save();
            }
        }

        /// <summary>
        /// Static, so one value is shared by every caller and thread; AnalyzeWell sets it once a
        /// call gets past its null guard.
        /// </summary>
        public static bool DispensationOrderMatches { get; set; }

        /// <summary>
        /// Analyzables the polymorphsism.
        /// </summary>
        /// <param name="s2a">The s2a.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <returns></returns>
        public static List<int> AnalyzablePolymorphsism(string s2a, string dispensationOrder)
        {
            // The histogram is validated against the GT constraint before polymorphisms are
            // counted. Polymorphisms are numbered across all regions in order, counting every
            // polymorphism whether analysable or not, and the indices with Analyze set are
            // returned. Regions holding [analyse] and [skip, analyse] give indices 0 and 2.
            // Invalid sequences and analysis exceptions give an empty list.
            try
            {
                PririRa.Analysis.Structures.Sequence s = new PririRa.Analysis.Structures.Sequence(s2a);
                PririRa.Analysis.Structures.TheoreticalHistogram h = new PririRa.Analysis.Structures.TheoreticalHistogram(s, dispensationOrder);
                h.Validate(new PririRa.Analysis.AnalysisSteps.GTAnalysis.GTTheoreticalHistogramConstraint());
                List<int> polymorphsismIndex = new List<int>();
                int pcount = 0;
                foreach (PririRa.Analysis.Structures.SequenceRegion seqReg in h.Regions)
                {
                    foreach (PririRa.Analysis.Structures.SubSequence subSeq in seqReg.Sequence.SubSequences)
                    {
                        if (subSeq is PririRa.Analysis.Structures.Polymorphism)
                        {
                            if (((PririRa.Analysis.Structures.Polymorphism)subSeq).Analyze)
                            {
                                polymorphsismIndex.Add(pcount);
                            }
                            pcount++;
                        }
                    }
                }
                return polymorphsismIndex;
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
        /// Gets the start values for analyzepolymorphisms from a sequence to analyze.
        /// </summary> 
       /// <param name="s2a"></param>
        /// <returns></returns>
        private static bool[] AnalyzePolymorphismsStartValues(string s2a)
        {
            // A null or empty sequence gives an empty array; otherwise the start values come from
            // a freshly built setup.
            IGTWellAnalysisSetup wellAS = NewSetup(s2a);
            if (wellAS != null)
            {
                return AnalyzePolymorphismsStartValues(NewSetup(s2a));
            }
            return new bool[0];
        }

        /// <summary>
        /// Gets the start values for analyzepolymorphisms.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <returns></returns>
        private static bool[] AnalyzePolymorphismsStartValues(IGTWellAnalysisSetup setup)
        {
            // Every polymorphism starts false. Each index listed for a region is then set true
            // when its type is SNP or INDEL. The net result is true exactly for listed SNP and
            // INDEL polymorphisms; any index not listed in a region, or of another type, stays
            // false.
            bool[] result;
            result = new bool[setup.GetTotalNrPolymorphisms()];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = false;
            }
            // The analysis polymorphisms
            int nrOfRegions = setup.GetNrRegions();
            for (int region = 0; region < nrOfRegions; region++)
            {
                int[] ints = setup.GetIndexesForPolymorphismsInRegion(region);
                for (int i = 0; i < ints.Length; i++)
                {
                    if (ints.Length > 1)
                    {
                        result[ints[i]] = false;
                    }
                    if ((setup.GetPolymorphismType(ints[i]) == PolymorphismType.SNP) || (setup.GetPolymorphismType(ints[i]) == PolymorphismType.INDEL))
                    {
                        result[ints[i]] = true;
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Determines whether all the analysis parameters have default values for setup
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <returns>It the analysis has the default values</returns>
        public static bool HasTheParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            // The three groups are checked in this order, and the first mismatch returns false.
            // The setup must not be null, because the first check reads its properties directly.
            if (!Analysis.HasTheAnalysisParametersDefaultValues(setup))
            {
                return false;
            }
            if (!Analysis.HasThePolymorphismAnalysisParametersDefaultValues(setup))
            {
                return false;
            }
            if (!Analysis.HasTheDispensationOrderAnalysisParametersDefaultValues(setup))
            {
                return false;
            }
            return true;
        }


        private static bool HasTheDispensationOrderAnalysisParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            // Checks every dispensation, starting from index 0.
            return Analysis.HasTheDispensationOrderAnalysisParametersDefaultValues(setup, 0);
        }
                /// <summary>
        /// Determines whether [has the dispensation order analysis parameters default values] [the specified setup].
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="startDispIndex">Start index for dispensation order analysis parameters to check</param>
        /// <returns></returns>
        public static bool HasTheDispensationOrderAnalysisParametersDefaultValues(IGTWellAnalysisSetup setup, int startDispIndex)
        {
            // A null setup counts as default. Empty sequence or dispensation order also counts as
            // default without any comparison. Otherwise each freshly computed start array is
            // compared from startDispIndex onward. The setup's arrays are indexed by those
            // positions, so they must be at least as long as the start arrays.
            if (setup == null)
            {
                return true;
            }
            String dispOrder = setup.GetDispOrder();
            String s2a = setup.GetS2A();
            if ((!String.IsNullOrEmpty(dispOrder)) && (!String.IsNullOrEmpty(s2a)))
            {
                bool[] normalizationPeaks = Analysis.NormalizationPeakStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < normalizationPeaks.Length; i++)
                {
                    if (normalizationPeaks[i] != setup.NormalizationPeaks[i])
                        return false;
                }
                bool[] blankPassLimit = Analysis.BlankCheckLimitStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < blankPassLimit.Length; i++)
                {
                    if (blankPassLimit[i] != setup.BlankFail[i])
                        return false;
                }
                bool[] blankCheckLimit = Analysis.BlankPassLimitStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < blankCheckLimit.Length; i++)
                {
                    if (blankCheckLimit[i] != setup.BlankCheck[i])
                        return false;
                }
                bool[] qualityPeaks = QualityPeakStartValues(s2a, dispOrder);
                for (int i = startDispIndex; i < qualityPeaks.Length; i++)
                {
                    if (qualityPeaks[i] != setup.QualityPeak[i])
                        return false;
                }
                decimal[] nonSpecificSignalSubtraction = Analysis.NonSpecificSignalSubtractionStartValues(s2a, dispOrder);

                // The loop bound comes from the quality-peak array, which can only be shorter than
                // the subtraction array when the analysis returned an empty array.
                for (int i = startDispIndex; i < qualityPeaks.Length; i++)
                {
                    if (nonSpecificSignalSubtraction[i] != setup.NonSpecificSignalSubtraction[i])
                        return false;
                }
            }
            return true;
        }

        private static bool HasTheAnalysisParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            // Set StringencyLevel paramenters
            PririRa.Utils.Instrument.SystemType systemType = SystemSettings.Value.SystemType;
            // Each scalar parameter is compared against its start value; the system type is read
            // once and used for the three system-dependent limits.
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
            if (setup.GenotypeStringencyValue != GenotypeStringencyStartValue)
            {
                return false;
            }
            if (setup.SNPSumDistanceStringencyValue != SNPSumStringencyStartValue)
            {
                return false;
            }

            if (setup.APeakReductionFactor != Analysis.GetApeakReductionFactorStartValue(systemType))
            {
                return false;
            }
            if (setup.RLUCutOffCheckValue != Analysis.GetRLUCutOffCheckValueStartValue(systemType))
            {
                return false;
            }
            if (setup.RLUCutOffFailedValue != Analysis.GetRLUCutOffFailedValueStartValue(systemType))
            {
                return false;
            }
            // Both maximal counts are compared against 0, the only start value they have.
            if (setup.MaximalNrFailedForCheckedQuality != Analysis.MaximalNrFailedForCheckQualityStartValue(setup.GetTotalNrPolymorphisms()))
            {
                return false;
            }
            if (setup.MaximalNrCheckedOrFailedForPassedQuality != Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(setup.GetTotalNrPolymorphisms()))
            {
                return false;
            }
            return true;
        }

        private static bool HasThePolymorphismAnalysisParametersDefaultValues(IGTWellAnalysisSetup setup)
        {
            // Unlike the dispensation-order check, a null setup counts as not default here.
            if (setup == null)
            {
                return false;
            }
            int nrPolymorphisms = setup.GetTotalNrPolymorphisms();
            bool[] analysePolymorphisms = AnalyzePolymorphismsStartValues(setup);
            for (int i = 0; i < nrPolymorphisms; i++)
            {
                // Get the name of PolymorphismType
                PolymorphismType type = setup.GetPolymorphismType(i);
                switch (type)
                {
                    case PolymorphismType.SNP:
                        // The default name is Resources.PositionPrefix followed by the 1-based
                        // index, so polymorphism 0 must be named prefix + "1". A renamed
                        // polymorphism, for example one set from the design file, fails this
                        // check.
                        if (setup.GetPolymorphismName(i) != Resources.PositionPrefix + (i + 1).ToString())
                        {
                            return false;
                        }
                        // The analyse flag must also match the start value, which is true for SNP
                        // and INDEL polymorphisms listed in a region.
                        if (setup.GetAnalyzePolymorphism(i) != analysePolymorphisms[i])
                        {
                            return false;
                        }
                        break;
                    case PolymorphismType.INDEL:
                        if (setup.GetPolymorphismName(i) != Resources.PositionPrefix + (i + 1).ToString())
                        {
                            return false;
                        }
                        if (setup.GetAnalyzePolymorphism(i) != analysePolymorphisms[i])
                        {
                            return false;
                        }
                        break;
                    // Any other polymorphism type throws UnsupportedStateException instead of
                    // returning false.
                    default:
                        throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndInDels);
                }
            }
            return true;
        }
    }

}
