namespace PririRa.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// Settings for peak characterisation; unlike the input classes, every value can be changed
    /// after construction.
    /// </summary>
    public class PeakCharacterisationParameters : IAnalysisStepParameters
    {
        // Fields.
        private int _integrationInterval;  // Default number of measuring points for peak level integration.
        private double _endFactor;         // End precentage of max peak height.
        private double _noiseLimit;        // Noise limit.
        #region Constructor.
        public PeakCharacterisationParameters(IPeakCharacterisationDefaultParameterProvider defaultParameters)
		{
            // With a null provider all three settings stay zero, so the interval, end factor and
            // noise limit must be set through the properties before use.
            if (defaultParameters != null)
            {
                _integrationInterval = defaultParameters.IntegrationInterval; // Intergration interval in measuring points.
                _endFactor = defaultParameters.EndFactor; // scaling factor for peak end.
                _noiseLimit = defaultParameters.SignalToNoiseLimit; // noise limit.
            }
        }
        /// <summary>
        /// Direct constructor for callers that supply the settings themselves without a default
        /// provider.
        /// </summary>
        public PeakCharacterisationParameters( int integrationInterval, double endFactor, double noiseLimit)
        {
            _integrationInterval = integrationInterval;
            _endFactor = endFactor;
            _noiseLimit = noiseLimit;
        }
        #endregion

        #region Analysis step input properties.
        // Intergration interval in measuring points.
        public int IntegrationInterval { get { return _integrationInterval; } set { _integrationInterval = value; } }
        // scaling factor for peak end.
        public double EndFactor { get { return _endFactor; } set { _endFactor = value; } }
        // noise limit.
        public double NoiseLimit { get { return _noiseLimit; } set { _noiseLimit = value; } }
        #endregion
    }
}
