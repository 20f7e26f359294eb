using System;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// Represnets a general, polymorphic sequence.
    /// </summary>
    public abstract class Polymorphism : SubSequence
    {
        #region Member Variables

        /// <summary>
        /// Subclasses choose the default: InDel turns analysis on, Haplotype leaves it off.
        /// </summary>
        protected bool m_analyze = false;
        protected PolymorphismAnalysisResult m_analysisResult = null;

        #endregion Member Variables

        #region Public Methods

        /// <summary>
        /// Constructor initializing the sequence and setting the analysis result to null.
        /// </summary>
        /// <param name="sequence"></param>
        public Polymorphism(String sequence)
            :base(sequence)
        {
        }

        /// <summary>
        /// The result of the analysis of an sequence containing this polymorphism.
        /// </summary>
        public virtual PolymorphismAnalysisResult AnalysisResult
        {
            get
            {
                return m_analysisResult;
            }
            set
            {
                // Null means no analysis result is attached yet; the constructor sets nothing, so
                // it starts null.
                m_analysisResult = value;
            }
        }

        /// <summary>
        /// Should this polymorphism be considered during analysis?
        /// </summary>
        public bool Analyze
        {
            get
            {
                return m_analyze;
            }
            set
            {
                m_analyze = value;
            }
        }

        #endregion Public Methods
    }
}
