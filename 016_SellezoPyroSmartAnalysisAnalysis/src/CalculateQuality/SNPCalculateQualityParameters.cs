namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality
{
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
	using Sellezo.PyroSmart.Utils;

	/// <summary>
	/// SNP Calculate Quality Settings
	/// </summary>
	public class SNPCalculateQualityParameters : VariablePositionCalculateQualityParameters
	{
		#region private Fields
		/// <summary>
		/// Holds a QDiff pair of limits
		/// </summary>
		private ValuePair<double, double> m_qDiffLimits;

		/// <summary>
		/// Holds a QScore pair of limits
		/// </summary>
		private ValuePair<double, double> m_qScoreLimits;
		#endregion private Fields

		#region public Constructors
		/// <summary>
		/// Initializes a new instance of the SNPCalculateQualityParameters class.
		/// </summary>
		/// <param name="defaultValues">An <see cref="ISNPCalculateQualityDefaultParameterProvider"/> object containing the default parameter values</param>
		public SNPCalculateQualityParameters( ISNPCalculateQualityDefaultParameterProvider defaultValues )
			: base( defaultValues )
		{
			// The limits are taken from the default provider once, at construction; later changes
			// to the provider do not reach this instance.
			this.m_qDiffLimits = defaultValues.QDiffLimits;
			this.m_qScoreLimits = defaultValues.QScoreLimits;
		}
		#endregion public Constructors

		#region public Properties
		/// <summary>
		/// Gets or sets the QDiff limits.
		/// </summary>
		/// <value>The QDiff limits as a pair of double </value>
		public ValuePair<double, double> QDiffLimits
		{
			// Value1 is passed to GetQuality as the first limit and Value2 as the second, for both
			// QDiff and QScore; keep that order when filling the pair.
			get { return m_qDiffLimits; }
			set { m_qDiffLimits = value; }
		}

		/// <summary>
		/// Gets or sets the QScoreLimits.
		/// </summary>
		/// <value>The QScore limits as a pair of double </value>
		public ValuePair<double, double> QScoreLimits
		{
			get { return m_qScoreLimits; }
			set { m_qScoreLimits = value; }
		}
		#endregion public Properties
	}
}
