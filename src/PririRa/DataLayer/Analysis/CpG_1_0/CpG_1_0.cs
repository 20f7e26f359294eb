/*
 * Eight ArrayList subclasses, one per element type, keep objects of that type in insertion order.
 * Each has the same members: typed Add, Insert and Remove forward to the base list, a
 * parameterless Add builds a default element and appends it, and a hiding indexer casts stored
 * items back. The wrappers share no state. The typed members sit beside the inherited untyped
 * ones, so code holding an ArrayList reference can still store any object.
 */
namespace PririRa.DataLayer.Analysis.CpG_1_0 {
    using System.Xml.Serialization;
    using System;
    using System.Collections;
    
    
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CWarningCollection: ArrayList {
		
		/// <remarks/>
		public CWarning Add(CWarning obj) {
			// The element is appended at index Count. ArrayList accepts a null argument, so null
			// is stored and also returned.
			base.Add(obj);
			// Returning the same reference lets a caller add an object and keep setting it up in
			// one expression.
			return obj;
		}
		
		public CWarning Add() {
			// The new element comes from the parameterless constructor and carries whatever
			// defaults it sets. In an empty collection it lands at index 0 and Count becomes 1.
			return this.Add(new CWarning());
		}
		
		/// <remarks/>
		public void Insert(int index, CWarning obj) {
			// ArrayList accepts an index from 0 through Count, where Count appends, and throws
			// ArgumentOutOfRangeException outside that range. Inserting at 0 into three items
			// shifts them to indexes 1 through 3.
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CWarning obj) {
			// Only the first element equal to obj by Equals is removed. A missing element is
			// ignored and raises no error.
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CWarning this[int index] {
			get {
				// The cast throws InvalidCastException if the slot holds another type, which only
				// the base ArrayList members can put there.
				return (CWarning)(base[index]);
			}
			set {
				// The slot is replaced in place and Count stays the same. An index below 0, or at
				// or past Count, throws ArgumentOutOfRangeException.
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CAlleleResultCollection: ArrayList {
		
		/// <remarks/>
		public CAlleleResult Add(CAlleleResult obj) {
			base.Add(obj);
			return obj;
		}
		
		public CAlleleResult Add() {
			return this.Add(new CAlleleResult());
		}
		
		/// <remarks/>
		public void Insert(int index, CAlleleResult obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CAlleleResult obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CAlleleResult this[int index] {
			get {
				// A stored null comes back as null, since casting null to a class type succeeds.
				return (CAlleleResult)(base[index]);
			}
			set {
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CSequenceCollection: ArrayList {
		
		/// <remarks/>
		public CSequence Add(CSequence obj) {
			base.Add(obj);
			return obj;
		}
		
		public CSequence Add() {
			return this.Add(new CSequence());
		}
		
		/// <remarks/>
		public void Insert(int index, CSequence obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CSequence obj) {
			// Removal shifts later elements down by one, so indexes kept from before the call may
			// now point at different items.
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CSequence this[int index] {
			get {
				return (CSequence)(base[index]);
			}
			set {
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CVariableRegionCollection: ArrayList {
		
		/// <remarks/>
		public CVariableRegion Add(CVariableRegion obj) {
			base.Add(obj);
			return obj;
		}
		
		public CVariableRegion Add() {
			return this.Add(new CVariableRegion());
		}
		
		/// <remarks/>
		public void Insert(int index, CVariableRegion obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CVariableRegion obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CVariableRegion this[int index] {
			get {
				return (CVariableRegion)(base[index]);
			}
			set {
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CRegionCollection: ArrayList {
		
		/// <remarks/>
		public CRegion Add(CRegion obj) {
			base.Add(obj);
			return obj;
		}
		
		public CRegion Add() {
			return this.Add(new CRegion());
		}
		
		/// <remarks/>
		public void Insert(int index, CRegion obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CRegion obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CRegion this[int index] {
			get {
				return (CRegion)(base[index]);
			}
			set {
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CPolymorphismSetupCollection: ArrayList {
		
		/// <remarks/>
		public CPolymorphismSetup Add(CPolymorphismSetup obj) {
			base.Add(obj);
			return obj;
		}
		
		public CPolymorphismSetup Add() {
			return this.Add(new CPolymorphismSetup());
		}
		
		/// <remarks/>
		public void Insert(int index, CPolymorphismSetup obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CPolymorphismSetup obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CPolymorphismSetup this[int index] {
			get {
				return (CPolymorphismSetup)(base[index]);
			}
			set {
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CAlleleSetupCollection: ArrayList {
		
		/// <remarks/>
		public CAlleleSetup Add(CAlleleSetup obj) {
			base.Add(obj);
			return obj;
		}
		
		public CAlleleSetup Add() {
			return this.Add(new CAlleleSetup());
		}
		
		/// <remarks/>
		public void Insert(int index, CAlleleSetup obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CAlleleSetup obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CAlleleSetup this[int index] {
			get {
				return (CAlleleSetup)(base[index]);
			}
			set {
				base[index] = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CPolymorphismResultCollection: ArrayList {
		
		/// <remarks/>
		public CPolymorphismResult Add(CPolymorphismResult obj) {
			base.Add(obj);
			return obj;
		}
		
		public CPolymorphismResult Add() {
			return this.Add(new CPolymorphismResult());
		}
		
		/// <remarks/>
		public void Insert(int index, CPolymorphismResult obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CPolymorphismResult obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CPolymorphismResult this[int index] {
			get {
				// Reading index 2 of a two-element list throws ArgumentOutOfRangeException before
				// any cast runs.
				return (CPolymorphismResult)(base[index]);
			}
			set {
				// This setter accepts only CPolymorphismResult or null, while the hidden base
				// indexer would accept any object.
				base[index] = value;
			}
		}
	}
}
