using System.Collections.Generic;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Summary description for ConstraintWarning. The areas of the warning are the starting points of the alleles where constraint has been violated.
	/// </summary>
	public class ConstraintResult
	{
		/// <summary>
		/// The default constructor leaves the message null and the area list empty.
		/// </summary>
		private string	m_errorMessage = null;
		private List<SequenceArea> m_areas = new List<SequenceArea>();

		/// <summary>
		/// Default constructor
		/// </summary>
		public ConstraintResult()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="errorMessage">Error message describing the issue.</param>
		/// <param name="areas">Areas in the Sequence that the constraint is violated.</param>
		public ConstraintResult(string errorMessage, List<SequenceArea> areas)
		{
			m_errorMessage = errorMessage;
			// Keeps the caller's list itself, so later changes to it show in Areas, and a null
			// list makes Areas null.
			m_areas = areas;
		}

		#region Properties
		public string ErrorMessage
		{
			get{return m_errorMessage;}
			set{m_errorMessage = value;}
		}

		public List<SequenceArea> Areas
		{
			get{return m_areas;}
			set{m_areas = value;}
		}
		#endregion
	}

	/// <summary>
	/// Adds no state; it only tags a ConstraintResult as a warning.
	/// </summary>
	public class ConstraintWarning : ConstraintResult
	{
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public ConstraintWarning():base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="errorMessage">Error message describing the issue.</param>
		/// <param name="errors">Areas in the Sequence that the constraint is violated.</param>
		public ConstraintWarning(string errorMessage, List<SequenceArea> errors):base(errorMessage, errors)
		{
		}

	}
}
