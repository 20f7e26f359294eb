/*
 * Supplies default parameters for pyrogram characterisation, baseline measurement and peak
 * characterisation by forwarding each property to the matching member of
 * InitialStepsApplicationScopedParametersPyro4.Value. The class keeps no state of its own. Every
 * getter reads that shared object again on each access, so a change made there shows up on the
 * next read.
 */
using PririRa.Analysis.AnalysisMethods.AQAnalysis;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    /// One object serves all three provider interfaces, so a caller asking for any of them gets the
    /// same Pyro4 values.
    /// </summary>
    public class PyrogramCharacterisationDefaultParametersPyro4 : IPyrogramCharacterisationDefaultParameterProvider, IMeasureBaseLineDefaultParameterProvider, IPeakCharacterisationDefaultParameterProvider

    {
        #region IMeasureBaseLineDefaultParameterProvider Members

        public int DefaultIntervalLength { get { return InitialStepsApplicationScopedParametersPyro4.Value.DefaultIntervalLength;  } }

        #endregion

        #region IMeasureBaseLineDefaultParameterProvider Members

        /// <summary>
        /// StartMoment and StopMoment are passed through unchecked, and nothing here keeps
        /// StartMoment below StopMoment.
        /// </summary>
        public int StartMoment { get { return InitialStepsApplicationScopedParametersPyro4.Value.StartMoment;  } }
        public int StopMoment { get { return InitialStepsApplicationScopedParametersPyro4.Value.StopMoment; } }

        #endregion

        #region IBaselineDriftInterpolationStepDefaultParameterProvider Members

        public int BaselineDriftInterpolationRange { get { return InitialStepsApplicationScopedParametersPyro4.Value.BaselineDriftInterpolationRange;  } }

        #endregion

        #region IIntegratePeaksDefaultParameterProvider Members

        public int IntegrationInterval { get { return InitialStepsApplicationScopedParametersPyro4.Value.IntegrationInterval; } }

        #endregion

        #region IIntegratePeaksDefaultParameterProvider Members

        /// <summary>
        /// This is a double, unlike the integer interval settings above, so fractional limits pass
        /// through unchanged.
        /// </summary>
        public double SignalToNoiseLimit { get { return InitialStepsApplicationScopedParametersPyro4.Value.SignalToNoiseLimit;  } }

        #endregion

        #region IPeakCharacterisationDefaultParameterProvider

        public double EndFactor { get { return InitialStepsApplicationScopedParametersPyro4.Value.EndFactor;  } }

        #endregion
    }
}
