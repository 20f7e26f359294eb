using System;
using System.Collections.Generic;
using PririRa.GlobalResources.Analysis;
using PririRa.Exceptions;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// A list of SubSequence items whose Previous and Next links always mirror list order. Every
    /// mutating member below rewires the links after the base change. Members not hidden here, such
    /// as Clear, Sort or Reverse, do not update the links.
    /// </summary>
    [Serializable]
    public class SubSequenceCollection : List<SubSequence>, ICloneable
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SubSequenceCollection class that contains elements copied from the specified collection and has sufficient capacity to accommodate the number of elements copied.
        /// </summary>
        /// <param name="c">The collection whose elements are copied to the new list.</param>
        public SubSequenceCollection(IEnumerable<SubSequence> c) : base(c) { this.UpdateConnections(); }

        /// <summary>
        /// Initializes a new instance of the SubSequenceCollection class that is empty and has the specified initial capacity.
        /// </summary>
        /// <param name="capacity">The number of elements that the new list can initially store.</param>
        public SubSequenceCollection(int capacity) : base(capacity) { }
       
        /// <summary>
        /// Initializes a new instance of the SubSequenceCollection class that is empty and has the default initial capacity.
        /// </summary>
        public SubSequenceCollection() : base() { }

        #endregion

        #region Public Methods
        /// <summary>
        ///  Adds an object to the end of the SubSequenceCollection.
        /// </summary>
        /// <param name="subSequence">The object to be added to the end of the SubSequenceCollection. The value can be null for reference types.</param>
        public new void Add(SubSequence subSequence)
        {
            base.Add(subSequence);
            // The links are recomputed over the whole list, so each change costs time proportional
            // to Count.
            this.UpdateConnections();
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the SubSequenceCollection.
        /// </summary>
        /// <param name="c">The collection whose elements should be added to the end of the SubSequenceCollection. The collection itself cannot be null, but it can contain elements that are null, if type SubSequence is a reference type.</param>
        public new void AddRange(IEnumerable<SubSequence> c)
        {
            base.AddRange(c);
            this.UpdateConnections();
        }

        /// <summary>
        /// Inserts an element into the SubSequenceCollection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which the new SubSequence should be inserted.</param>
        /// <param name="item">The SubSequence to insert. The value can be null for reference types.</param>
        public new void Insert(int index, SubSequence item)
        {
            base.Insert(index, item);
            this.UpdateConnections();
        }

        /// <summary>
        /// Inserts the elements of a collection into the SubSequenceCollection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which the new elements should be inserted.</param>
        /// <param name="c">The collection whose elements should be inserted into the SubSequenceCollection. The collection itself cannot be null, but it can contain elements that are null, if type SubSequence is a reference type.</param>
        public new void InsertRange(int index, IEnumerable<SubSequence> c)
        {
            base.InsertRange(index, c);
            this.UpdateConnections();
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the SubSequenceCollection.
        /// </summary>
        /// <param name="item">The object to remove from the List. The value can be null for reference types.</param>
        public new void Remove(SubSequence item)
        {
            base.Remove(item);
            this.UpdateConnections();
        }

        /// <summary>
        /// Removes the element at the specified index of the SubSequenceCollection.
        /// </summary>
        /// <param name="index">The zero-based index of the element to remove.</param>
        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            this.UpdateConnections();
        }

        /// <summary>
        /// Removes a range of elements from the SubSequenceCollection.
        /// </summary>
        /// <param name="index">The zero-based starting index of the range of elements to remove.</param>
        /// <param name="count">The number of elements to remove.</param>
        public new void RemoveRange(int index, int count)
        {
            base.RemoveRange(index, count);
            this.UpdateConnections();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <param name="idx">The zero-based index of an element to get or set.</param>
        /// <returns>The element at the specified index.</returns>
        public new SubSequence this[int idx] // indexer declaration
        {
            // Out-of-range reads throw PyroSmartException instead of ArgumentOutOfRangeException.
            get
            {
                if (idx >= 0 && idx < this.Count)
                {
                    return base[idx];
                }
                else
                {
                    throw new Exceptions.PyroSmartException(AnalysisExceptions.IndexOutOfRangeInSequence);
                }
            }

            set
            {
                // Use if statements so it's possible to customize error message
                if (idx >= 0 && idx < this.Count)
                {
                    base[idx] = value;
                    // The replaced element keeps its old Previous and Next references, because
                    // only elements still in the list are rewired.
                    this.UpdateConnections();
                }
                else
                {
                    throw new Exceptions.PyroSmartException(AnalysisExceptions.IndexOutOfRangeInSequence);
                }
            }
        }

        #endregion

        #region ICloneable members
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // Each element is cloned and added through Add, so the copy gets its own links between
            // the cloned elements, not links into this list.
            SubSequenceCollection newSubSeqColl = new SubSequenceCollection();
            foreach (SubSequence subSeq in this)
            {
                newSubSeqColl.Add((SubSequence)subSeq.Clone());
            }

            return newSubSeqColl;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// The first element gets a null Previous and the last a null Next. A single element has
        /// both null. A null entry in the list would throw here.
        /// </summary>
        private void UpdateConnections()
        {
            int counter = 0;
            foreach (SubSequence subSequence in this)
            {
                if (counter > 0)
                {
                    // This goes through the checked indexer, which stays in range because counter
                    // lies in 0..Count-1.
                    subSequence.Previous = this[counter-1];
                }
                else
                {
                    subSequence.Previous = null;
                }

                if (counter < this.Count - 1)
                {
                    subSequence.Next = this[counter+1];
                }
                else
                {
                    subSequence.Next = null;
                } 
                
                counter++;
            }
        }
        # endregion
    }
}
