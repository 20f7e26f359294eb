using System;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Used for pointing out positions in Sequence objects
	/// </summary>
	// ===================================================================
	[Serializable]

	public class SequencePosition : ICloneable
	{
		private int m_subSequenceIdx;
		private int m_offset;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="subSequenceIdx"></param>
		/// <param name="offset"></param>
		public SequencePosition(int subSequenceIdx, int offset)
		{
			m_subSequenceIdx = subSequenceIdx;
			m_offset = offset;
		}


		#region properties

		/// <summary>
		/// Getter/setter
		/// </summary>
		public int SubSequenceIndex
		{
			get { return m_subSequenceIdx; }
			set { m_subSequenceIdx = value; }
		}

		/// <summary>
		/// Getter/setter
		/// </summary>
		public int Offset
		{
			get { return m_offset; }
			set { m_offset = value; }
		} 
		#endregion

		#region methods

		/// <summary>
		/// Equals
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Positions are equal when both the index and the offset match; the result can never
			// be equal to null.
			if ((obj is SequencePosition) &&
				(SubSequenceIndex == ((SequencePosition)obj).SubSequenceIndex) &&
				(Offset == ((SequencePosition)obj).Offset))
				return true;
			return false;
		}

		/// <summary>
		/// Operator ==
		/// </summary>
		/// <param name="sp1"></param>
		/// <param name="sp2"></param>
		/// <returns></returns>
		public static bool operator ==(SequencePosition sp1, SequencePosition sp2)
		{
			// The casts to object avoid calling this operator again, which would recurse forever.
			if ((object)sp1 == null)
			{
				if ((object)sp2 == null)
					return true;

				return false;
			}
			return sp1.Equals(sp2);
		}

		/// <summary>
		/// Operator !=
		/// </summary>
		/// <param name="sp1"></param>
		/// <param name="sp2"></param>
		/// <returns></returns>
		public static bool operator !=(SequencePosition sp1, SequencePosition sp2)
		{
			if ((object)sp1 == null)
			{
				if ((object)sp2 == null)
					return false;

				return true;
			}
			return !(sp1.Equals(sp2));
		}

		/// <summary>
		/// Operator >
		/// </summary>
		/// <param name="sp1"></param>
		/// <param name="sp2"></param>
		/// <returns></returns>
		public static bool operator >(SequencePosition sp1, SequencePosition sp2)
		{
			// This calls the overloaded ==, which is null-safe; a null on either side makes every
			// ordering comparison false.
			if (sp1 == null || sp2 == null)
				return false;

			if (sp1.SubSequenceIndex > sp2.SubSequenceIndex)
				return true;
			else if ((sp1.SubSequenceIndex == sp2.SubSequenceIndex) && sp1.Offset > sp2.Offset)
				return true;

			return false;
		}

		/// <summary>
		/// Operator >=
		/// </summary>
		/// <param name="sp1"></param>
		/// <param name="sp2"></param>
		/// <returns></returns>
		public static bool operator >=(SequencePosition sp1, SequencePosition sp2)
		{
			// With a null on one side, >= and <= are false, but two nulls compare as >= and <=
			// true through ==.
			if (sp1 > sp2 || sp1 == sp2)
				return true;

			return false;
		}

		/// <summary>
		/// Operator <=
		/// </summary>
		/// <param name="sp1"></param>
		/// <param name="sp2"></param>
		/// <returns></returns>
		public static bool operator <=(SequencePosition sp1, SequencePosition sp2)
		{
			if (sp1 < sp2 || sp1 == sp2)
				return true;

			return false;
		}

		/// <summary>
		/// Operator <
		/// </summary>
		/// <param name="sp1"></param>
		/// <param name="sp2"></param>
		/// <returns></returns>
		public static bool operator <(SequencePosition sp1, SequencePosition sp2)
		{
			if (sp1 == null || sp2 == null)
				return false;

			// Ordering is by sub-sequence first and then by offset: (1,0) is greater than (0,99).
			if (sp1.SubSequenceIndex < sp2.SubSequenceIndex)
				return true;
			else if ((sp1.SubSequenceIndex == sp2.SubSequenceIndex) && sp1.Offset < sp2.Offset)
				return true;

			return false;
		}

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash comes from ToString, which has to reflect both fields to stay consistent
			// with Equals.
			return ToString().GetHashCode();
		}


		#region ICloneable Members

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return new SequencePosition(m_subSequenceIdx, m_offset);
		}
		#endregion
		#endregion
	}
}
