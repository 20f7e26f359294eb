using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.GlobalResources;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using System.Resources;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;


namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks
{
	/// <summary>
	/// Container for data used / set in the determine use of peaks step
	/// </summary>
	public class MethDetermineUseOfPeaksInData : DetermineUseOfPeaksInData
	{
		#region Data holders

		/// <summary>
		/// Sequence whose sites are analysed; set only by the constructors taking it or by the
		/// property, otherwise null.
		/// </summary>
		private Sequence m_SequenceToAnalyze;

        /// <summary>
        /// Stays null unless the five-argument constructor or the property sets it.
        /// </summary>
        private string m_SequenceBeforeBisulfiteTreatment;

        /// <summary>
        /// Stays null unless the five-argument constructor or the property sets it.
        /// </summary>
        private string m_MultiShotDispensationOrder;
		#endregion


		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public MethDetermineUseOfPeaksInData()
		{
		}

		/// <summary>
		/// Constructor, extends the super class constructor
		/// </summary>
		/// <param name="theoreticalHistogram">Theoretical histogram of the analysed sequence</param>
		public MethDetermineUseOfPeaksInData(TheoreticalHistogram theoreticalHistogram,Sequence sequenceToAnalyze,IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
		{
            // The base constructor runs first, so the histogram and peak properties are in place
            // before the sequence is stored.
            m_SequenceToAnalyze = sequenceToAnalyze;
		}

        

        /// <summary>
        /// Constructor for the built in methylation experiment type 
        /// further parameters will be needed (sequenceBeforeBS, multishotdispensorder
        /// </summary>
        /// <param name="theoreticalHistogram"></param>
        /// <param name="sequenceToAnalyze"></param>
        /// <param name="sbbt"></param>
        /// <param name="multiShotDispensationOrder"></param>
        /// <param name="peakProperties"></param>
        public MethDetermineUseOfPeaksInData(TheoreticalHistogram theoreticalHistogram, Sequence sequenceToAnalyze, string sbbt,
                    string multiShotDispensationOrder, IPeakPropertiesProvider peakProperties)
            : this (theoreticalHistogram,sequenceToAnalyze, peakProperties)
        {
            // Chained through the three-argument constructor, so the sequence is already set when
            // these two strings are stored.
            m_SequenceBeforeBisulfiteTreatment = sbbt;
            m_MultiShotDispensationOrder = multiShotDispensationOrder;
        }
	
		#endregion

        #region Properties

        public Sequence SequenceToAnalyze
        {
            get { return m_SequenceToAnalyze; }
            set { m_SequenceToAnalyze = value; }
        }
        /// <summary>
        /// Sequence before bisulfite treatment
        /// </summary>
        public string SequenceBeforeBisulfiteTreatment
        {
            get { return m_SequenceBeforeBisulfiteTreatment; }
            set { m_SequenceBeforeBisulfiteTreatment = value; }
        }

        /// <summary>
        /// Order of multishot
        /// </summary>
        public string MultiShotDispensationOrder
        {
            get { return m_MultiShotDispensationOrder; }
            set { m_MultiShotDispensationOrder = value; }
        }

        #endregion
	}
}
