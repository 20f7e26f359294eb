/*
 * Runs a methylation analysis over one pyrogram as a fixed chain of steps, storing each step's
 * output on the result object and feeding it to later steps. Two branches start independently:
 * sequence parsing leads to a theoretical histogram, and baseline measurement leads to peak
 * characterisation. They join at the choice of which peaks to use, then flow through histogram
 * compensation, scaling and drop-off, methylation calculation and quality. Each step runs only
 * when the outputs it needs are non-null, so a failed step skips its dependents but not unrelated
 * steps. Analysis exceptions are recorded on the result instead of being thrown.
 */
namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
    using PririRa.Exceptions;
    using System;
    using System.Reflection;

    public class MethAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        /// <summary>
        /// Name and version come from the assembly containing this class; each required assembly is
        /// registered against base.Version.
        /// </summary>
        public MethAnalysisMethod()
        {
            m_name = Assembly.GetExecutingAssembly().GetName().Name;
            m_version = Assembly.GetExecutingAssembly().GetName().Version;
            m_requiredAssemblyVersions.Add("PyroSmartAnalysis", base.Version);
            m_requiredAssemblyVersions.Add("InitialAnalysisSteps", base.Version);
            m_requiredAssemblyVersions.Add("GeneralAnalysisSteps", base.Version);
            m_requiredAssemblyVersions.Add("VariablePositionAnalysisSteps", base.Version);
            m_requiredAssemblyVersions.Add("AQAnalysisSteps", base.Version);
            m_requiredAssemblyVersions.Add("CpGAnalysisSteps", base.Version);
        }

        /// <summary>
        /// The arguments are checked in this order: result object, in-data, then parameters. The
        /// first wrong type throws PyroSmartAnalysisException before anything is written to the
        /// result. The result argument is filled in place and is also the return value, except when
        /// the run data is empty.
        /// </summary>
        public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData, IAnalysisMethodParameters analysisMethodParameters, IAnalysisMethodResult analysisMethodResult)
        {
            if (!(analysisMethodResult is MethAnalysisMethodResult))
            {
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodResult.GetType().ToString() + ") in CpG analysis method");
            }
            if (!(analysisMethodInData is ITheoreticalDataProvider))
            {
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodInData.GetType().ToString() + ") in CpG analysis method");
            }
            if (!(analysisMethodParameters is IMethAnalysisMethodParameters))
            {
                throw new PyroSmartAnalysisException("Wrong parameter type (" + analysisMethodParameters.GetType().ToString() + ") in CpG analysis method");
            }
            MethAnalysisMethodResult result = (MethAnalysisMethodResult) analysisMethodResult;
            ITheoreticalDataProvider dataProvider = (ITheoreticalDataProvider) analysisMethodInData;
            IMethAnalysisMethodParameters parameters = (IMethAnalysisMethodParameters) analysisMethodParameters;
            // Written before the try block, so the method name and version are on the result even
            // if verification or any step fails.
            result.AnalysisMethodVersion = base.Version;
            result.AnalysisMethodName = base.Name;
            try
            {
                // Inside the try, so a PyroSmartException from the version check is handled like a
                // step failure: recorded on the result, with no step run.
                base.VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());
                // All four arrays must be non-empty; if any is empty no step runs and the method
                // returns null rather than the result, even though name and version were already
                // written to it.
                if (((analysisMethodInData.DispMoments.Length > 0) && (analysisMethodInData.DispensationOrder.Length > 0)) && ((analysisMethodInData.Intensities.Length > 0) && (analysisMethodInData.TimeStamps.Length > 0)))
                {
                    PririRa.Analysis.AnalysisSteps.ParseSequence.ParseSequenceInData parseSequenceInData = new PririRa.Analysis.AnalysisSteps.ParseSequence.ParseSequenceInData(dataProvider);
                    // Sequence parsing feeds only the theoretical histogram; if it returns null,
                    // that histogram and every step needing it are skipped, while baseline and
                    // peak characterisation still run.
                    result.ParseSequenceAnalysisResult = PririRa.Analysis.AnalysisSteps.ParseSequence.ParseSequenceAnalysis.Calculate(parseSequenceInData, parameters.ParseSequenceParameters);
                    if (result.ParseSequenceAnalysisResult != null)
                    {
                        PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramInData createTheoreticalHistogramInData = new PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramInData(analysisMethodInData, result.ParseSequenceAnalysisResult.ParsedS2A);
                        result.CreateTheoreticalHistogramResult = PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CreateTheoreticalHistogram.MethCreateTheoreticalHistogramAnalysis.Calculate(createTheoreticalHistogramInData, parameters.CreateTheoreticalHistogramParameters);
                    }
                    PririRa.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineInData measureBaseLineInData = new PririRa.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineInData(analysisMethodInData);
                    // Baseline measurement reads only the raw in-data and does not depend on the
                    // sequence branch.
                    result.MeasureBaseLineAnalysisResult = PririRa.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineAnalysis.Calculate(measureBaseLineInData, parameters.MeasureBaseLineParameters);
                    if (result.MeasureBaseLineAnalysisResult != null)
                    {
                        PririRa.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationInData peakCharacterisationInData = new PririRa.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationInData(analysisMethodInData, result.MeasureBaseLineAnalysisResult);
                        result.PeakCharacterisationAnalysisResult = PririRa.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationAnalysis.Calculate(peakCharacterisationInData, parameters.PeakCharacterisationParameters);
                    }
                    if ((result.CreateTheoreticalHistogramResult != null) && (result.PeakCharacterisationAnalysisResult != null))
                    {
                        // Joins both branches. Besides the checked interfaces, the in-data must
                        // also implement IMethTheoreticalDataProvider and
                        // IDispensationOrderProvider; these casts are not tested first, and an
                        // InvalidCastException is not a PyroSmartException, so the catch below
                        // does not handle it.
                        PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks.MethDetermineUseOfPeaksInData determineUseOfPeaksInData = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks.MethDetermineUseOfPeaksInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram, dataProvider.SequenceToAnalyze, ((IMethTheoreticalDataProvider) dataProvider).SequenceBeforeBisulfiteTreatment, ((IDispensationOrderProvider) analysisMethodInData).MultiShotDispensationOrder, result.PeakCharacterisationAnalysisResult);
                        result.DetermineUseOfPeaksResult = PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks.MethDetermineUseOfPeaksAnalysis.Calculate(determineUseOfPeaksInData, parameters.DetermineUseOfPeaksParameters);
                    }
                    if (result.CreateTheoreticalHistogramResult != null)
                    {
                        // Compensation needs only the theoretical histogram and the multi-shot
                        // dispensation order, so it runs even when peak characterisation or peak
                        // selection produced nothing.
                        PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.CompensateTheoreticalHistogramInData compensateTheoreticalHistogramInData = new PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.CompensateTheoreticalHistogramInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram, ((IDispensationOrderProvider) analysisMethodInData).MultiShotDispensationOrder);
                        result.CompensateTheoreticalHistogramResult = PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.CompensateTheoreticalHistogramAnalysis.Calculate(compensateTheoreticalHistogramInData, parameters.CompensateTheoreticalHistogramParameters);
                    }
                    if (((result.CompensateTheoreticalHistogramResult != null) && (result.PeakCharacterisationAnalysisResult != null)) && (result.DetermineUseOfPeaksResult != null))
                    {
                        // Scale and drop-off are computed from the compensated histogram, the
                        // characterised peaks and the scale peaks chosen by the peak-selection
                        // step.
                        PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffInData computeScaleAndDropOffInData = new PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffInData(result.CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram, result.PeakCharacterisationAnalysisResult, result.DetermineUseOfPeaksResult.ScalePeaks);
                        result.ComputeScaleAndDropOffResult = PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffAnalysis.Calculate(computeScaleAndDropOffInData, parameters.ComputeScaleAndDropOffParameters);
                    }
                    if ((result.ComputeScaleAndDropOffResult != null) && (result.PeakCharacterisationAnalysisResult != null))
                    {
                        // Methylation reads the compensated histogram as returned by the scale and
                        // drop-off step, not the one from the compensation step directly.
                        PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation.MethylationCalculationInData methylationCalculationInData = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation.MethylationCalculationInData(result.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram, result.PeakCharacterisationAnalysisResult);
                        result.MethylationCalculationResult = PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation.MethylationCalculationAnalysis.Calculate(methylationCalculationInData, parameters.MethylationCalculationParameters);
                    }
                    if (((result.MethylationCalculationResult != null) && (result.MeasureBaseLineAnalysisResult != null)) && ((result.PeakCharacterisationAnalysisResult != null) && (result.ComputeScaleAndDropOffResult != null)) && (result.DetermineUseOfPeaksResult != null))
                    {
                        // Quality runs only when every earlier step produced output. It takes the
                        // histogram carried on the methylation result and the one carried on the
                        // peak-selection result, plus the baseline, peaks, scaling and peak
                        // selection.
                        PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality.MethCalculateQualityInData calculateQualityInData = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality.MethCalculateQualityInData(analysisMethodInData, result.MethylationCalculationResult.TheoreticalHistogram, result.DetermineUseOfPeaksResult.TheoreticalHistogram, result.MeasureBaseLineAnalysisResult, result.PeakCharacterisationAnalysisResult, result.ComputeScaleAndDropOffResult, result.DetermineUseOfPeaksResult);
                        result.CalculateQualityResult = PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality.MethCalculateQualityAnalysis.Calculate(calculateQualityInData, parameters.CalculateQualityParameters);
                    }
                    // Optional peak statistics need only the theoretical histogram and the peaks,
                    // so they can run even when quality was skipped; GetTotalQuality(0, 0) is read
                    // from the result as it stands at this point. Nothing returned by the
                    // statistics step is stored on the result.
                    if (parameters.PeakStatistics && (result.PeakCharacterisationAnalysisResult != null) && (result.CreateTheoreticalHistogramResult != null))
                    {
                        PririRa.Analysis.AnalysisSteps.PeakStatistics.VarPosPeakStatisticsInData peakStatisticsInData = new PririRa.Analysis.AnalysisSteps.PeakStatistics.VarPosPeakStatisticsInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram, result.GetTotalQuality(0, 0), result.PeakCharacterisationAnalysisResult);
                        // The statistics parameters are built from the run name, the well number
                        // and the A-peak adjustment factor held by the compensation step's
                        // parameters.
                        PririRa.Analysis.AnalysisSteps.PeakStatistics.VarPosPeakStatisticsAnalysis.Calculate(peakStatisticsInData, new PririRa.Analysis.AnalysisSteps.PeakStatistics.PeakStatisticsParameters(parameters.RunName, parameters.WellNr, parameters.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor));
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (PyroSmartException exception)
            {
                // Only PyroSmartException is caught; the result keeps whatever the steps finished
                // before the throw and is returned below.
                HandleAnalysisException(result, exception);
            }
            return result;
        }

        /// <summary>
        /// Explicit interface member that returns the same base.Version written to the result
        /// above.
        /// </summary>
        Version IAnalysisMethod.Version =>
            base.Version;
    }
}
