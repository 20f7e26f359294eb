/*
 * Gives ArrayList a typed face for seven element types. Each class adds Add, Insert, Remove and an
 * indexer that take or return its element type and forward to the base list, casting on read. The
 * untyped members inherited from ArrayList stay callable, such as Add(object). So a list can hold
 * entries of other types, and the typed getter only checks an entry when it reads it.
 */
using System;
using System.ComponentModel;

namespace PririRa.DataLayer.Analysis.GT_1_0 {
    //----------------------------------------------------CSequenceCollection
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CSequenceCollection : System.Collections.ArrayList {
        /// <summary>
        /// Returns the same instance it stored, so a caller can add an element and keep configuring
        /// it in one expression. A null argument becomes a null entry, because ArrayList accepts
        /// null.
        /// </summary>
        public CSequence Add(CSequence obj) {
            base.Add(obj);
            return obj;
        }
        /// <summary>
        /// Builds a default-constructed CSequence, appends it and hands it back to be filled in.
        /// For example, calling this on an empty list leaves Count at 1 and the new item at index
        /// 0.
        /// </summary>
        public CSequence Add() {
            return Add(new CSequence());
        }
        /// <summary>
        /// Shifts the item at index and every later item up by one. An index equal to Count
        /// appends. Any index outside 0..Count throws ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        public void Insert(int index, CSequence obj) {
            base.Insert(index, obj);
        }
        /// <summary>
        /// Removes only the first entry that Equals reports as matching obj. If nothing matches,
        /// the list stays unchanged and no exception is thrown.
        /// </summary>
        public void Remove(CSequence obj) {
            base.Remove(obj);
        }
        /// <summary>
        /// The new keyword hides the object-typed indexer only when the variable's static type is
        /// this class. Code holding an ArrayList reference still reaches the untyped indexer. The
        /// getter's cast throws InvalidCastException for an entry of another type, while a null
        /// entry reads back as null.
        /// </summary>
        public new CSequence this[int index]
        {
            get { return (CSequence)base[index]; }
            set { base[index] = value; }
        }
    }

    //----------------------------------------------------CAlleleSetupCollection
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CAlleleSetupCollection : System.Collections.ArrayList {
        public CAlleleSetup Add(CAlleleSetup obj) {
            base.Add(obj);
            return obj;
        }
        /// <summary>
        /// Works the same way as the parameterless Add above, but for CAlleleSetup.
        /// </summary>
        public CAlleleSetup Add() {
            return Add(new CAlleleSetup());
        }
        public void Insert(int index, CAlleleSetup obj) {
            base.Insert(index, obj);
        }
        public void Remove(CAlleleSetup obj) {
            base.Remove(obj);
        }
        public new CAlleleSetup this[int index]
        {
            get { return (CAlleleSetup)base[index]; }
            set { base[index] = value; }
        }
    }

    //----------------------------------------------------CWarningCollection
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWarningCollection : System.Collections.ArrayList {
        public CWarning Add(CWarning obj) {
            base.Add(obj);
            return obj;
        }
        public CWarning Add() {
            return Add(new CWarning());
        }
        public void Insert(int index, CWarning obj) {
            base.Insert(index, obj);
        }
        public void Remove(CWarning obj) {
            base.Remove(obj);
        }
        /// <summary>
        /// Has the same cast rule as the other typed indexers. Writing through this setter accepts
        /// only CWarning or null.
        /// </summary>
        public new CWarning this[int index]
        {
            get { return (CWarning)base[index]; }
            set { base[index] = value; }
        }
    }

    //----------------------------------------------------CRegionCollection
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRegionCollection : System.Collections.ArrayList {
        public CRegion Add(CRegion obj) {
            base.Add(obj);
            return obj;
        }
        public CRegion Add() {
            return Add(new CRegion());
        }
        public void Insert(int index, CRegion obj) {
            base.Insert(index, obj);
        }
        public void Remove(CRegion obj) {
            base.Remove(obj);
        }
        /// <summary>
        /// Has the same cast rule as the other typed indexers. Writing through this setter accepts
        /// only CRegion or null.
        /// </summary>
        public new CRegion this[int index]
        {
            get { return (CRegion)base[index]; }
            set { base[index] = value; }
        }
    }

    //----------------------------------------------------CPolymorphismSetupCollection
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CPolymorphismSetupCollection : System.Collections.ArrayList {
        public CPolymorphismSetup Add(CPolymorphismSetup obj) {
            base.Add(obj);
            return obj;
        }
        public CPolymorphismSetup Add() {
            return Add(new CPolymorphismSetup());
        }
        public void Insert(int index, CPolymorphismSetup obj) {
            base.Insert(index, obj);
        }
        public void Remove(CPolymorphismSetup obj) {
            base.Remove(obj);
        }
        public new CPolymorphismSetup this[int index]
        {
            get { return (CPolymorphismSetup)base[index]; }
            set { base[index] = value; }
        }
    }

    //----------------------------------------------------CPolymorphismResultCollection
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CPolymorphismResultCollection : System.Collections.ArrayList {
        public CPolymorphismResult Add(CPolymorphismResult obj) {
            base.Add(obj);
            return obj;
        }
        /// <summary>
        /// Creates and appends a default CPolymorphismResult, then returns it.
        /// </summary>
        public CPolymorphismResult Add() {
            return Add(new CPolymorphismResult());
        }
        public void Insert(int index, CPolymorphismResult obj) {
            base.Insert(index, obj);
        }
        public void Remove(CPolymorphismResult obj) {
            base.Remove(obj);
        }
        public new CPolymorphismResult this[int index]
        {
            get { return (CPolymorphismResult)base[index]; }
            set { base[index] = value; }
        }
    }

    //----------------------------------------------------CVariableRegionCollection
    [Serializable()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CVariableRegionCollection : System.Collections.ArrayList {
        public CVariableRegion Add(CVariableRegion obj) {
            base.Add(obj);
            return obj;
        }
        public CVariableRegion Add() {
            return Add(new CVariableRegion());
        }
        public void Insert(int index, CVariableRegion obj) {
            base.Insert(index, obj);
        }
        public void Remove(CVariableRegion obj) {
            base.Remove(obj);
        }
        /// <summary>
        /// Has the same cast rule as the other typed indexers. Writing through this setter accepts
        /// only CVariableRegion or null.
        /// </summary>
        public new CVariableRegion this[int index]
        {
            get { return (CVariableRegion)base[index]; }
            set { base[index] = value; }
        }
    }
}
