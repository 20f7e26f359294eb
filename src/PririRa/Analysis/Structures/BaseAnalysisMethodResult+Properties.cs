using System;

namespace PririRa.Analysis.Structures
{
	partial class BaseAnalysisMethodResult
	{
		#region AnalysisMethodVersion
		private Version m_analysisMethodVersion;
		/// <summary>
		/// Gets or sets the <see cref="Version"/> of the <see cref="AnalysisMethod"/> for this result.
		/// </summary>
		/// <value>An instance of <see cref="Version"/>.</value>
		public Version AnalysisMethodVersion
		{
			get { return m_analysisMethodVersion; }
			set { m_analysisMethodVersion = value; }
		}
		#endregion

		#region Name
		private string m_name;
		/// <summary>
		/// Gets or sets the <see cref="AnalysisMethod.Name"/> this result belongs to.
		/// </summary>
		public string AnalysisMethodName
		{
			get { return m_name; }
			set { m_name = value; }
		}
		#endregion
	}
}
