/*
 * Carries the settings for building a dispensation order in a methylation run, adding a restart
 * catch-up limit, bisulfite-control values and preferred forward and reverse blank orders to the
 * inherited base parameters. The constructor reads all of these from the default provider in one
 * pass. The numeric and control values are read-only afterwards, while the two preferred blank
 * orders have setters and can be replaced after construction. The type satisfies the same
 * bisulfite-control interface as the peak-use parameters but never supplies user-defined controls.
 */
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// This class holds parameters for dispensation order generation.
    /// </summary>
    public class MethDispensationOrderGenerationParameters : DispensationOrderGenerationParameters, IMethBisulfiteControlParameters
    {
        private int _restartCatchUpLimit;
        private int _bisulfiteControlDispensationSpan;
        private char _forwardBisulfiteControl;
        private char _reverseBisulfiteControl;
        private char _forwardBisulfiteControlPos;
        private char _reverseBisulfiteControlPos;
        private string _preferredForwardBlankOrder;
        private string _preferredReverseBlankOrder;

        public MethDispensationOrderGenerationParameters(IMethDispensationOrderGenerationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            _restartCatchUpLimit = defaultParameters.RestartCatchUpLimit;

            _forwardBisulfiteControl = defaultParameters.ForwardBisulfiteControl;
            _reverseBisulfiteControl = defaultParameters.ReverseBisulfiteControl;
            _forwardBisulfiteControlPos = defaultParameters.ForwardBisulfiteControlPosition;
            _reverseBisulfiteControlPos = defaultParameters.ReverseBisulfiteControlPosition;
            _preferredForwardBlankOrder = defaultParameters.PreferredForwardBlankOrder;
            _preferredReverseBlankOrder = defaultParameters.PreferredReverseBlankOrder;
            _bisulfiteControlDispensationSpan = defaultParameters.BisulfiteControlDispensationSpan;
        }

        #region Properties

        public int RestartCatchUpLimit
        {
            get { return _restartCatchUpLimit; }
        }

        public int BisulfiteControlDispensationSpan
        {
            get { return _bisulfiteControlDispensationSpan; }
        }

        public char ForwardBisulfiteControl
        {
            get { return _forwardBisulfiteControl; }
        }

        public char ReverseBisulfiteControl
        {
            get { return _reverseBisulfiteControl; }
        }

        public char ForwardBisulfiteControlPosition
        {
            get { return _forwardBisulfiteControlPos; }
        }

        public char ReverseBisulfiteControlPosition
        {
            get { return _reverseBisulfiteControlPos; }
        }

        /// <summary>
        /// This property always returns null and has no setter, so code that reads controls through
        /// the shared interface gets no user-defined flags from this type.
        /// </summary>
        public bool[] UserDefinedBisulfiteControls
        {
            get { return null; }
        }

        /// <summary>
        /// Starts as the provider's default and can be overwritten by any caller, including with
        /// null; the reverse order below follows the same rule.
        /// </summary>
        public string PreferredForwardBlankOrder
        {
            get { return _preferredForwardBlankOrder; }
            set { _preferredForwardBlankOrder = value; }
        }

        public string PreferredReverseBlankOrder
        {
            get { return _preferredReverseBlankOrder; }
            set { _preferredReverseBlankOrder = value; }
        }

        #endregion
    }
}
