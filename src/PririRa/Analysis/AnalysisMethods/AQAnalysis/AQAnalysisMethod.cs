/*
 * Runs the AQ pipeline over one well's measured pyrogram and its theoretical sequence data,
 * filling a single AQAnalysisMethodResult step by step. The constructor records the method's name
 * and version, plus a table of required assembly versions. Run checks the argument types, then
 * chains the steps in a fixed order: parse sequence, theoretical histogram, baseline, peak
 * characterisation, peak use, compensation, scale and drop-off, frequency and quality. Each step
 * only runs when the earlier results it consumes are non-null, so one missing result silently
 * skips everything downstream of it. Optional peak statistics come last.
 */
using System;
using System.IO;
using System.Reflection;
using ResourceHelpers;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    ///     The <see cref="AQAnalysisMethod" /> is the analysis method used to determine what base quantitation is 
    ///     required for variable positions in a <see cref="Sequence" />.
    /// 
    /// </summary>
    /// Requirements: Requires initial theoretical data to process.  This means that all of the
    /// <see cref="Nucleotide" /> being analyzed must have theoretical nucleotides defined.
    public class AQAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        #region "Constructors"

        /// <summary>
        ///     Initializes a new instance of the <see cref="AQAnalysisMethod" /> class.
        /// 
        /// </summary>
        public AQAnalysisMethod()
        {
            // Name and version come from the assembly that contains this class, so they track that
            // assembly's build rather than a hard-coded value.
            m_name = Assembly.GetExecutingAssembly().GetName().Name;
            m_version = Assembly.GetExecutingAssembly().GetName().Version;

			// Each looked-up name is paired with this method's own Version, giving five entries in
			// the required-versions table kept by the base class.
			m_requiredAssemblyVersions.Add( StringLookup.StringTable.eJKM41ujm( 0 ), Version );
			m_requiredAssemblyVersions.Add( StringLookup.StringTable.eJKM41ujm( 38 ), Version );
			m_requiredAssemblyVersions.Add( StringLookup.StringTable.eJKM41ujm( 82 ), Version );
			m_requiredAssemblyVersions.Add( StringLookup.StringTable.eJKM41ujm( 126 ), Version );
			m_requiredAssemblyVersions.Add( StringLookup.StringTable.eJKM41ujm( 188 ), Version );
        }

        #endregion
        #region "Methods"

        /// <summary>
        ///     This method runs a new instance of the Analysis.  This public method can be called from 
        ///     anywhere in a program and perform the PyroMark Gold analysis on the parameters passed in 
        ///     <see cref="AnalysisMethodInData" />.  The parameters used to control the Analysis and to
        ///     receive the results are defined in the argument <see cref="AnalysisMethodData" />.
        /// 
        /// </summary>
        /// <param name="analysisMethodInData">                   The <see cref="AnalysisMethodInData"/> is an <see cref="IAnalysisMethodData"/> that contains
        ///     the data to analyze. </param>
        /// <param name="analysisMethodParameters">               The analysis method parameters. </param>
        /// <param name="analysisMethodResult">                   The analysis method result. </param>

        /// <returns>
        ///     The <see cref="AnalysisMethodData" /> is an<see cref="IAnalysisMethodData" />that 
        ///     contains the results of the analysis. 
        /// </returns>
        /// <exception cref="PyroSmartException">Thrown when a PyroSmart error condition occurs.</exception>
        /// <exception cref="IOException">Thrown when an IO error condition occurs.</exception>
        public IAnalysisMethodResult Run( IAnalysisMethodInData analysisMethodInData,
                                          IAnalysisMethodParameters analysisMethodParameters,
                                          IAnalysisMethodResult analysisMethodResult )
        {
            // The three type checks come before any cast, so a wrong argument type produces a
            // PyroSmartAnalysisException naming the actual type instead of an
            // InvalidCastException. They sit outside the try block, so these exceptions reach the
            // caller rather than HandleAnalysisException.
            if ( !( analysisMethodResult is AQAnalysisMethodResult ) )
            {
                throw new PyroSmartAnalysisException( "Unsafe Cast: Unable to cast analysisMethodResult (Type: " + analysisMethodResult.GetType() + ") to AQAnalysisMethodResult." );
            }

            if ( !( analysisMethodInData is ITheoreticalDataProvider ) )
            {
                throw new PyroSmartAnalysisException( "Unsafe Cast: Unable to cast analysisMethodInData (Type: " + analysisMethodInData.GetType() + ") to ITheoreticalDataProvider." );
            }

            if ( !( analysisMethodParameters is IAQAnalysisMethodParameters ) )
            {
                throw new PyroSmartAnalysisException( "Unsafe Cast: Unable to cast analysisMethodParameters (Type: " + analysisMethodParameters.GetType() + ") to IAQAnalysisMethodParameters." );
            }


            AQAnalysisMethodResult     analysisResult                     = (AQAnalysisMethodResult) analysisMethodResult;

            ITheoreticalDataProvider    theoreticalAnalysisMethodInData   = (ITheoreticalDataProvider) analysisMethodInData;
            // The same input object is viewed through a second interface so the compensation step
            // can read its multi-shot dispensation order.
            IDispensationOrderProvider  dispensationOrderAnalysisMethodInData  = (IDispensationOrderProvider) analysisMethodInData;
                      
            IAQAnalysisMethodParameters analysisParameters                 = (IAQAnalysisMethodParameters) analysisMethodParameters;

            // Name and version are stamped before the try block, so they are present even on a
            // result returned after a handled exception.
            analysisResult.AnalysisMethodVersion = Version;
            analysisResult.AnalysisMethodName = Name;

            try
            {
                // Verification sits inside the try block, so any PyroSmartException it raises is
                // recorded on the result like a step failure.
                VerifyAssemblyVersions( Assembly.GetExecutingAssembly().GetReferencedAssemblies() );

				// All four input arrays must be non-empty. If any is empty, Run returns null
				// rather than the result object, and the caller must handle that case.
				if ( ( analysisMethodInData.DispMoments.Length > 0 ) &&
					 ( analysisMethodInData.DispensationOrder.Length > 0 ) &&
					 ( analysisMethodInData.Intensities.Length > 0 ) &&
					 ( analysisMethodInData.TimeStamps.Length > 0 ) )
				{
					// With peak statistics on, any user-defined quality peaks are cleared on the
					// caller's own parameters object before DetermineUseOfPeaks reads it, so the
					// change outlives this call.
					if ( analysisParameters.PeakStatistics )
					{
						analysisParameters.DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = null;
					}

					// The sequence is parsed from the theoretical data, and its ParsedS2A feeds
					// the AQ-specific theoretical histogram. If parsing returns null, no histogram
					// is built, and every later step that needs it is skipped.
					ParseSequenceInData theoreticalDataParseSequenceInData = new ParseSequenceInData(theoreticalAnalysisMethodInData);

					analysisResult.ParseSequenceAnalysisResult = ParseSequenceAnalysis.Calculate(theoreticalDataParseSequenceInData,
															 analysisParameters.ParseSequenceParameters);

					if (analysisResult.ParseSequenceAnalysisResult != null)
					{
						var createTheoreticalHistogramInData = new CreateTheoreticalHistogramInData(analysisMethodInData,
						 analysisResult.ParseSequenceAnalysisResult.ParsedS2A);
						analysisResult.CreateTheoreticalHistogramResult =
							CreateAQTheoreticalHistogramAnalysis.Calculate( createTheoreticalHistogramInData,
												   analysisParameters.
												   CreateTheoreticalHistogramParameters );
					}

					// Baseline measurement depends only on the raw input, so it runs even when
					// sequence parsing failed. Peak characterisation then needs its result.
					var measureBaseLineInData = new MeasureBaseLineInData( analysisMethodInData );
					analysisResult.MeasureBaseLineAnalysisResult =
						MeasureBaseLineAnalysis.Calculate( measureBaseLineInData,
														   analysisParameters.MeasureBaseLineParameters );

					if ( analysisResult.MeasureBaseLineAnalysisResult != null )
					{
						var peakCharacterisationInData = new PeakCharacterisationInData( analysisMethodInData,
							analysisResult.MeasureBaseLineAnalysisResult );
						analysisResult.PeakCharacterisationAnalysisResult =
							PeakCharacterisationAnalysis.Calculate( peakCharacterisationInData,
								analysisParameters.PeakCharacterisationParameters );
					}


					// Deciding which peaks to use needs both branches, the theoretical histogram
					// and the characterised peaks. It is the step that supplies ScalePeaks.
					if ( analysisResult.CreateTheoreticalHistogramResult != null && analysisResult.PeakCharacterisationAnalysisResult != null )
					{
						var initialDetermineUseOfPeaksInData = new DetermineUseOfPeaksInData( analysisResult.CreateTheoreticalHistogramResult.TheoreticalHistogram,
							analysisResult.PeakCharacterisationAnalysisResult );
						analysisResult.DetermineUseOfPeaksResult = DetermineUseOfPeaksAnalysis.Calculate( initialDetermineUseOfPeaksInData,
							analysisParameters.DetermineUseOfPeaksParameters );
					}

					if (analysisResult.CreateTheoreticalHistogramResult != null)
					{
						// Compensation works on the uncompensated theoretical histogram together
						// with the multi-shot order. The 1X and 2X QSM orders mentioned by the
						// input constructor reach the pipeline here.
						var compensateTheoreticalHistogramInData = new CompensateTheoreticalHistogramInData(
							analysisResult.CreateTheoreticalHistogramResult.TheoreticalHistogram,
							dispensationOrderAnalysisMethodInData.MultiShotDispensationOrder);
						analysisResult.CompensateTheoreticalHistogramResult =
							CompensateTheoreticalHistogramAnalysis.Calculate( compensateTheoreticalHistogramInData,
								analysisParameters.CompensateTheoreticalHistogramParameters );
					}

					// Scale and drop-off need three earlier results: the compensated histogram,
					// the measured peaks, and the peaks chosen for scaling. A null from any of
					// them leaves ComputeScaleAndDropOffResult null.
					if (analysisResult.CompensateTheoreticalHistogramResult != null && analysisResult.PeakCharacterisationAnalysisResult != null && analysisResult.DetermineUseOfPeaksResult != null)
					{
						var computeScaleAndDropOffInData = new ComputeScaleAndDropOffInData(
							analysisResult.CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram,
							analysisResult.PeakCharacterisationAnalysisResult,
							analysisResult.DetermineUseOfPeaksResult.ScalePeaks);
						analysisResult.ComputeScaleAndDropOffResult = ComputeScaleAndDropOffAnalysis.Calculate( computeScaleAndDropOffInData,
							analysisParameters.ComputeScaleAndDropOffParameters );
					}

					if (analysisResult.ComputeScaleAndDropOffResult != null && analysisResult.PeakCharacterisationAnalysisResult != null)
					{
						// Frequency calculation takes the histogram carried on the scale result,
						// not the one from compensation directly, so it sees whatever the scale
						// step did to it.
						var frequencyCalculationInData = new FrequencyCalculationInData(
							analysisResult.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram,
							analysisResult.PeakCharacterisationAnalysisResult);
						analysisResult.FrequencyCalculationResult = FrequencyCalculationAnalysis.Calculate( frequencyCalculationInData,
							analysisParameters.FrequencyCalculationParameters );
					}

					// Quality needs five earlier results, so it is the step most likely to be
					// skipped. The histogram it receives is the one carried on the frequency
					// result.
					if (analysisResult.FrequencyCalculationResult != null &&
						analysisResult.MeasureBaseLineAnalysisResult != null &&
						analysisResult.PeakCharacterisationAnalysisResult != null &&
						analysisResult.ComputeScaleAndDropOffResult != null &&
						analysisResult.DetermineUseOfPeaksResult != null)
					{
						var aQCalculateQualityInData = new AQCalculateQualityInData(
							analysisMethodInData,
							analysisResult.FrequencyCalculationResult.TheoreticalHistogram,
							analysisResult.MeasureBaseLineAnalysisResult,
							analysisResult.PeakCharacterisationAnalysisResult,
							analysisResult.ComputeScaleAndDropOffResult,
							analysisResult.DetermineUseOfPeaksResult
							);
						analysisResult.CalculateQualityResult =
							AQCalculateQualityAnalysis.Calculate( aQCalculateQualityInData,
								analysisParameters.AQCalculateQualityParameters );
					}
					// Peak statistics run after the quality step so that GetTotalQuality(0,0) can
					// read what that step produced. They still use the raw theoretical histogram,
					// with the A-peak adjustment factor taken from the compensation parameters.
					// The statistics call's return value is not stored on analysisResult.
					if (analysisParameters.PeakStatistics && analysisResult.PeakCharacterisationAnalysisResult != null && analysisResult.CreateTheoreticalHistogramResult != null)
					{
						var peakStatisticsInData = new VarPosPeakStatisticsInData(analysisResult.CreateTheoreticalHistogramResult.TheoreticalHistogram, analysisResult.GetTotalQuality(0,0),
							analysisResult.PeakCharacterisationAnalysisResult);
						VarPosPeakStatisticsAnalysis.Calculate(peakStatisticsInData, new PeakStatisticsParameters(analysisParameters.RunName, analysisParameters.WellNr, analysisParameters.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor));
					}
				}
				else
				{
					return null;
				}
            }
            catch ( PyroSmartException ex )
            {
                // Only PyroSmartException is caught here. Results from steps that finished before
                // the failure stay on analysisResult, which is still returned. Any other exception
                // type propagates to the caller.
                HandleAnalysisException( analysisResult, ex );
            }

            // Reached both after a full run and after a handled exception, so a non-null result
            // does not by itself mean every step ran.
            return analysisResult;
        }

        #endregion
        #region "Properties"

        /// <summary>
        ///     The public <c>Version</c> property that returns the version number of the 
        ///     class implementing the analysis method.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        Version IAnalysisMethod.Version
        {
            // This explicit interface implementation returns the base class Version, the same
            // value set from the executing assembly in the constructor.
            get
            {
                return Version;
            }
        }

        #endregion
    }
}
