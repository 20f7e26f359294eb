/*
 * Carries the settings used when deciding which peaks to use in a methylation run, adding
 * bisulfite-control values to the inherited base parameters. The constructor copies each control
 * character and the dispensation span from the default provider once, so they stay fixed for the
 * object's life and are exposed read-only through the interface. Only the user-defined control
 * flags can change afterwards, through their setter.
 */
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// This class holds parameters for determine use of peaks.
    /// </summary>
    public class MethDetermineUseOfPeaksParameters : DetermineUseOfPeaksParameters, IMethBisulfiteControlParameters
    {
        private int _bisulfiteControlDispensationSpan;
        /// <summary>
        /// The constructor does not fill this field, so it stays null until a caller assigns it
        /// through UserDefinedBisulfiteControls.
        /// </summary>
        private bool[] _userDefinedBisulfiteControls;
        private char _forwardBisulfiteControl;
        private char _reverseBisulfiteControl;
        private char _forwardBisulfiteControlPos;
        private char _reverseBisulfiteControlPos;

        public MethDetermineUseOfPeaksParameters(IMethDetermineUseOfPeaksDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            _forwardBisulfiteControl = defaultParameters.ForwardBisulfiteControl;
            _reverseBisulfiteControl = defaultParameters.ReverseBisulfiteControl;
            _forwardBisulfiteControlPos = defaultParameters.ForwardBisulfiteControlPosition;
            _reverseBisulfiteControlPos = defaultParameters.ReverseBisulfiteControlPosition;
            _bisulfiteControlDispensationSpan = defaultParameters.BisulfiteControlDispensationSpan;
        }

        #region IMethBisulfiteControlParameters Members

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
        /// The setter stores the caller's array reference, so later changes the caller makes to
        /// that array show through this property.
        /// </summary>
        public bool[] UserDefinedBisulfiteControls
        {
            get { return _userDefinedBisulfiteControls; }
            set { _userDefinedBisulfiteControls = value; }
        }

        #endregion
    }
}
