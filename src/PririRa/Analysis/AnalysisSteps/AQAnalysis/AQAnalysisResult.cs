/*
 * Holds the frequency result of an AQ analysis together with a scale factor that is stored on the
 * PolymorphismAnalysisResult base. Every constructor first runs the parameterless one, so a fresh
 * FrequencyResult exists before a supplied one replaces it. Equality looks only at the frequency
 * result, and the scale factor can be read through IAQAnalysisResult.
 */
using System;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// Contains the result from an AQ analysis
    /// </summary>
    [Serializable]
    public class AQAnalysisResult : PolymorphismAnalysisResult, IAQAnalysisResult
    {
        #region Fields

        private FrequencyResult frequencyResult;
        
        #endregion

        #region Constructor

        public AQAnalysisResult()
            : base()
        {
            // This gives the parameterless constructor, and so Empty, a non-null FrequencyResult.
            this.FrequencyResult = new FrequencyResult();
        }

        public AQAnalysisResult(FrequencyResult frequencyResult)
            : this()
        {
            this.FrequencyResult = frequencyResult;
        }

        public AQAnalysisResult(FrequencyResult frequencyResult, double scaleFactor)
            : this()
        {
            this.FrequencyResult = frequencyResult;
            // The scale factor lives on the base class and is read back through
            // IAQAnalysisResult.ScaleFactor.
            base.ScaleFactor = scaleFactor;
        }

        #endregion
        #region Overrides

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            AQAnalysisResult aqResult = obj as AQAnalysisResult;
            if (aqResult != null)
            {
                // Only the FrequencyResult is compared, with its == operator, so two results that
                // differ only in scale factor count as equal.
                return (aqResult.FrequencyResult == this.FrequencyResult);
            }
            return false;
        }
        #endregion

        #region Public properties

        public static AQAnalysisResult Empty
        {
            // Each read builds a new instance, so two reads never return the same object.
            get { return new AQAnalysisResult(); }
        }

        public FrequencyResult FrequencyResult
        {
            get { return frequencyResult; }
            protected set { frequencyResult = value; }
        }

        #endregion

        #region IAQAnalysisResult Members

        double IAQAnalysisResult.ScaleFactor
        {
            get { return base.ScaleFactor; }
        }

        #endregion
    }
}
