using System;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
	/// <summary>
	/// Input data for the CreateTheoreticalHistogram analysis step.
	/// </summary>
	/// <since>2007-07-13</since>
	public class CreateTheoreticalHistogramInData : IAnalysisStepInData
	{
		private string _dispensationOrder;
		private Sequence _sequenceToAnalyze;
		
		/// <summary>
		/// Creates an instance of CreateTheoreticalHistogramInData.
		/// </summary>
		/// <param name="analysisInData">The run data, from which the dispensation order is extracted.</param>
		/// <param name="sequenceToAnalyze">The sequence which should be analyzed.</param>
		/// <since>2007-07-13</since>
		/// <exception cref="System.ArgumentNullException">If analysisInData is missing (<code>null</code>).</exception>
		public CreateTheoreticalHistogramInData(IRunDataProvider analysisInData, Sequence sequenceToAnalyze)
		{
			// Only the run data is required, because the dispensation order is read from it at
			// once; sequenceToAnalyze may be null.
			if (analysisInData == null) {
				throw new ArgumentNullException( Tr.GetString ("expectedRunDataProvider") );
			}
			// The dispensation order is copied out at construction, so later changes on the run
			// data provider do not reach this object.
			this._dispensationOrder = analysisInData.DispensationOrder;
			this._sequenceToAnalyze = sequenceToAnalyze;
		}
		
		/// <summary>
		/// Get and set the dispensation order.
		/// </summary>
		/// <since>2007-07-13</since>
		public string DispensationOrder
		{
			get { return this._dispensationOrder; }
			// The setter takes any string, including null, without validation.
			set { this._dispensationOrder = value; }
		}
		
		/// <summary>
		/// Get and set the sequence to be analyzed.
		/// </summary>
		/// <since>2007-07-13</since>
		public Sequence SequenceToAnalyze
		{
			get { return this._sequenceToAnalyze; }
			set { this._sequenceToAnalyze = value; }
		}
	}
}
