namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

    /// <summary>
    /// Container class for the AQDispensationOrderGenerationAnalysis minimum requirements.
    /// </summary>
    public class AQDispensationOrderGenerationParameters : 
        DispensationOrderGenerationParameters
    {
        #region Fields (1)

        /// <summary>
        /// The peferred (minimal) blank order.
        /// </summary>
        private string m_preferredBlankOrder;

        #endregion Fields 

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="AQDispensationOrderGenerationParameters"/> class.
        /// </summary>
        /// <param name="defaultParameters">The default parameters.</param>
		public AQDispensationOrderGenerationParameters(
			IAQDispensationOrderGenerationDefaultParameterProvider defaultParameters
			)
            : base( defaultParameters )
        {
            // The value is copied once at construction. Later changes to the provider are not
            // seen, but the setter can replace it.
            m_preferredBlankOrder = defaultParameters.PreferredBlankOrder;
        }

        #endregion Constructors 

        #region Properties (1)

        /// <summary>
        /// Gets or sets the preferred blank order.
        /// </summary>
        /// <value>The preferred blank order.</value>
        public string PreferredBlankOrder
        {
            get
            {
                return m_preferredBlankOrder;
            }

            set
            {
                m_preferredBlankOrder = value;
            }
        }

        #endregion Properties 
    }
}
