#region Using Directives

using System;

#endregion

namespace PririRa.Analysis.Structures
{
	public partial class Sequence
	{
		#region ICloneable Members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public object Clone()
		{
			Sequence newSequence = new Sequence();
			
			// The SubSequence collection is cloned, so the copy can be edited without changing
			// this one.
			newSequence.m_subSequences = (SubSequenceCollection)m_subSequences.Clone();
			// The constraint list is shared by reference, so adding a constraint to either
			// Sequence affects both.
			newSequence.m_constraints = m_constraints;

			return newSequence;
		}
		
		#endregion
	}

}
