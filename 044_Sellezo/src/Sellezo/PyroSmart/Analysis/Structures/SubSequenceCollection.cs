/*
 * SubSequenceCollection is a list of SubSequence items that relinks each item's Previous and Next
 * after every change made through its own methods. These methods hide the List ones with new, so
 * calls made through a List<SubSequence> reference do not relink.
 */
using System;
using System.Collections.Generic;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
	[Serializable]
	public class SubSequenceCollection : List<SubSequence>, ICloneable	 
	{
		/// <summary>
		/// Relinks at once, because the copied items may carry links from elsewhere.
		/// </summary>
		public SubSequenceCollection(IEnumerable<SubSequence> c):base(c)
		{
			UpdateConnections();
		}

		public SubSequenceCollection(int capacity) : base(capacity)
		{
		}

		public SubSequenceCollection()
		{}

		public new void Add(SubSequence subSequence)
		{
			base.Add(subSequence);
			UpdateConnections();
		}

		public new void AddRange(IEnumerable<SubSequence> c)
		{
			base.AddRange(c);
			UpdateConnections();
		}

		public new void Insert(int index, SubSequence item)
		{
			base.Insert(index, item);
			UpdateConnections();
		}

		public new void InsertRange(int index, IEnumerable<SubSequence> c)
		{
			base.InsertRange(index, c);
			UpdateConnections();
		}

		public new void Remove(SubSequence item)
		{
			base.Remove(item);
			UpdateConnections();
		}

		public new void RemoveAt(int index)
		{
			base.RemoveAt(index);
			UpdateConnections();
		}

		public new void RemoveRange(int index, int count)
		{
			base.RemoveRange(index, count);
			UpdateConnections();
		}

		/// <summary>
		/// An index outside 0 to Count-1 throws PyroSmartException instead of the list's own
		/// exception.
		/// </summary>
		public new SubSequence this[int idx]
		{
			get
			{
				if (idx >= 0 && idx < Count)
					return base[idx];
				else
					throw new PyroSmartException(ExceptionMessages.IndexOutOfRangeInSequence);
			}
			set
			{
				if (idx >= 0 && idx < Count)
				{
					base[idx] = value;
					UpdateConnections();
				}
				else
					throw new PyroSmartException(ExceptionMessages.IndexOutOfRangeInSequence);
			}

		}

		#region ICloneable Members

		/// <summary>
		/// Each clone is added one at a time, so the copies link to each other and not to the
		/// originals.
		/// </summary>
		public object Clone()
		{
			SubSequenceCollection col = new SubSequenceCollection();
			foreach (SubSequence ss in this)
			{
				col.Add((SubSequence)ss.Clone());
			}
			return col;
		}

		#endregion

		/// <summary>
		/// Rebuilds every link from list order. For three items A, B, C, A.Previous and C.Next
		/// become null, and B links to A and C.
		/// </summary>
		private void UpdateConnections()
		{
			int i = 0;
			foreach (SubSequence ss in this)
			{
				if (i > 0)
					ss.Previous = this[i - 1];
				else
					ss.Previous = null;
				if (i < Count - 1)
					ss.Next = this[i + 1];
				else
					ss.Next = null;
				i++;
			}
		}
	}
}
