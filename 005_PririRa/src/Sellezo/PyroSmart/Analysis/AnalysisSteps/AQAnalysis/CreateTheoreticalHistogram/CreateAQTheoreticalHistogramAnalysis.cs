namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CreateTheoreticalHistogram
{
    using System;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.Structures;

    /// <summary>
    /// A class containing methods for simulating a theoretical histogram for SNP pyrosequence analysis.
    /// </summary>
    public class CreateAQTheoreticalHistogramAnalysis : BaseAnalysisStep
    {
		/// <summary>
        /// Initializes a new instance of the <see cref="CreateAQTheoreticalHistogramAnalysis"/> class.
		/// </summary>
        public CreateAQTheoreticalHistogramAnalysis()
        {
        }

        /// <summary>
        /// Creates the theoretical histogram.
        /// </summary>
        /// <param name="inData">The in data.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>results containing a <see cref="TheoreticalHistogram"/>.</returns>
        public static CreateTheoreticalHistogramResult Calculate( 
			CreateTheoreticalHistogramInData inData, 
            CreateTheoreticalHistogramParameters parameters )
        {
            // Only inData is checked. parameters is never read, so null is accepted for it.
            if( inData == null )
            {
                throw new ArgumentNullException( "inData" );
            }

            // The histogram is built directly from the sequence and dispensation order, and no
            // AQ-specific adjustment is made here.
            TheoreticalHistogram resHistogram = 
                new TheoreticalHistogram( inData.SequenceToAnalyze, inData.DispensationOrder );

            CreateTheoreticalHistogramResult results = new CreateTheoreticalHistogramResult( resHistogram );

            return results;
        }
    }
}
