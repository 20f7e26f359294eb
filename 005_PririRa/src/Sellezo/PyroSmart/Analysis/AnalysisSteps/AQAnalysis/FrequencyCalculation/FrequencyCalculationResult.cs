namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
    using Sellezo.PyroSmart.Analysis.Structures;

	/// <summary>
	/// Contains results.
	/// </summary>
    public class FrequencyCalculationResult : PolymorphismCalculationResult
	{
		#region Fields (1) 

        /// <summary>
        /// This keeps its own reference to the same histogram that is passed to the base, so both
        /// point at one instance.
        /// </summary>
        private TheoreticalHistogram m_theoreticalHistogram;
		#endregion Fields  
		
		#region Constructors (1) 

		/// <summary>
        /// Initializes a new instance of the <see cref="FrequencyCalculationResult"/> class.
		/// </summary>
		/// <param name="theoreticalHistogram">An updated theoretical histogram.</param>
		public FrequencyCalculationResult( 
			TheoreticalHistogram theoreticalHistogram ) 
            : base(theoreticalHistogram)
		{
			m_theoreticalHistogram = theoreticalHistogram;
		}
		#endregion Constructors  
	}
}
