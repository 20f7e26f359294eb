/*
 * Three typed wrappers over ArrayList, for CWarning, CAlleleResult and CSequence, built to one
 * pattern: the typed Add, Insert, Remove and indexer pass straight through to the base list, and
 * the parameterless Add appends a newly constructed item.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace PririRa.DataLayer.Analysis.CpG_1_0
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWarningCollection : ArrayList
    {
        /// <summary>
        /// Returns the same instance it appended, so a caller can add an item and go on filling it
        /// in one expression.
        /// </summary>
        public CWarning Add(CWarning obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Creates a default CWarning and appends it through the typed Add, so the new item goes at
        /// the end of the list.
        /// </summary>
        public CWarning Add()
        {
            return Add(new CWarning());
        }

        public void Insert(int index, CWarning obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(CWarning obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Hides the base object indexer. The getter casts, so it throws InvalidCastException on an
        /// item of another type that was placed through the inherited object overloads of
        /// ArrayList, which do not check types.
        /// </summary>
        public new CWarning this[int index]
        {
            get
            {
                return (CWarning)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CAlleleResultCollection : ArrayList
    {
        public CAlleleResult Add(CAlleleResult obj)
        {
            base.Add(obj);
            return obj;
        }

        public CAlleleResult Add()
        {
            return Add(new CAlleleResult());
        }

        public void Insert(int index, CAlleleResult obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(CAlleleResult obj)
        {
            base.Remove(obj);
        }

        public new CAlleleResult this[int index]
        {
            get
            {
                return (CAlleleResult)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CSequenceCollection : ArrayList
    {
        public CSequence Add(CSequence obj)
        {
            base.Add(obj);
            return obj;
        }

        public CSequence Add()
        {
            return Add(new CSequence());
        }

        public void Insert(int index, CSequence obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(CSequence obj)
        {
            base.Remove(obj);
        }

        public new CSequence this[int index]
        {
            get
            {
                return (CSequence)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }
}
