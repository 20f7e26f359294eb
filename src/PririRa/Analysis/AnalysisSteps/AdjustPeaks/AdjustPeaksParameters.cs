namespace PririRa.Analysis.AnalysisSteps.AdjustPeaks
{
    /// <summary>
    /// Settings for peak adjustment, seeded with built-in defaults that a provider may override.
    /// </summary>
    public class AdjustPeaksParameters : IAnalysisStepParameters
    {
        // Fields.
        // Nucleotide to adjust base peak (A, T, G, C).
        private char _base;
        // Scaling factor for base peak.
        private double _factor;
        // Compensation Level.
        private int _compensationLevel;
        #region Constructor.
        public AdjustPeaksParameters(IAdjustPeaksDefaultParameterProvider defaultParameters)
		{
            // Defaults apply only when no provider is given: base 'A', factor 0.9, compensation
            // level 2.
            _base = 'A';
            _factor = 0.9;
            _compensationLevel = 2;
            // A provider replaces all three defaults at once; no single value is kept from the
            // built-in set.
            if (defaultParameters != null)
            {
                _base = defaultParameters.AdjustPeakNucleotide;
                _factor = defaultParameters.AdjustPeakFactor;
                _compensationLevel = defaultParameters.AdjustPeakCompensationLevel;
            }
        }
        #endregion

        #region Analysis step input properties.
        // Nucleotide to adjust base peak (A, T, G, C).
        public char Base { get { return _base; } set { _base = value; } }
        // Scaling factor for base peak.
        public double Factor { get { return _factor; } set { _factor = value; } }
        // Compensation Level.
        public int CompensationLevel { get { return _compensationLevel; } set { _compensationLevel = value; } }
        #endregion
    }
}
