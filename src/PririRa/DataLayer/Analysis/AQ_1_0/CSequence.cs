/*
 * Eight typed list wrappers over the non-generic ArrayList, one per element class, each with the
 * same five members. The typed Add, Insert, Remove and indexer cast or pass through to the
 * ArrayList base, so callers work with the element type instead of object. The typing holds only
 * through these members: code that holds one of these lists as an ArrayList or IList can still
 * store objects of any type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PririRa.DataLayer.Analysis.AQ_1_0 {
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWarningCollection : ArrayList
	{
		/// <summary>
		/// base.Add appends at index Count, and the item is handed back so a caller can add and
		/// keep a reference in one expression.
		/// </summary>
		public CWarning Add(CWarning obj) { base.Add(obj); return obj; }
		/// <summary>
		/// Builds the element with its public parameterless constructor, then goes through the
		/// typed Add, so both overloads append the same way.
		/// </summary>
		public CWarning Add() { return Add(new CWarning()); }
		/// <summary>
		/// ArrayList.Insert accepts indexes from 0 to Count inclusive; Count appends, and anything
		/// outside that range throws ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, CWarning obj) { base.Insert(index, obj); }
		/// <summary>
		/// Removes only the first element that Equals the argument; if no element matches, the list
		/// is left unchanged.
		/// </summary>
		public void Remove(CWarning obj) { base.Remove(obj); }
		/// <summary>
		/// Hides the object indexer rather than overriding it. A stored null reads back as null,
		/// but an element of another type, added through an ArrayList reference, throws
		/// InvalidCastException here.
		/// </summary>
		new public CWarning this[int index]
		{
			get { return (CWarning)(base[index]); }
			set { base[index] = value; }
		}
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CAlleleResultCollection : ArrayList
	{
		/// <summary>
		/// Returns the same reference it stores, so a default item from Add() can be filled in
		/// afterwards.
		/// </summary>
		public CAlleleResult Add(CAlleleResult obj) { base.Add(obj); return obj; }
		public CAlleleResult Add() { return Add(new CAlleleResult()); }
		public void Insert(int index, CAlleleResult obj) { base.Insert(index, obj); }
		public void Remove(CAlleleResult obj) { base.Remove(obj); }
		new public CAlleleResult this[int index]
		{
			get { return (CAlleleResult)(base[index]); }
			set { base[index] = value; }
		}
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSequenceCollection : ArrayList
	{
		public CSequence Add(CSequence obj) { base.Add(obj); return obj; }
		public CSequence Add() { return Add(new CSequence()); }
		public void Insert(int index, CSequence obj) { base.Insert(index, obj); }
		/// <summary>
		/// For a list [a, b, a], Remove(a) leaves [b, a], because only the first match goes.
		/// </summary>
		public void Remove(CSequence obj) { base.Remove(obj); }
		new public CSequence this[int index]
		{
			get { return (CSequence)(base[index]); }
			set { base[index] = value; }
		}
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CVariableRegionCollection : ArrayList
	{
		public CVariableRegion Add(CVariableRegion obj) { base.Add(obj); return obj; }
		public CVariableRegion Add() { return Add(new CVariableRegion()); }
		public void Insert(int index, CVariableRegion obj) { base.Insert(index, obj); }
		public void Remove(CVariableRegion obj) { base.Remove(obj); }
		new public CVariableRegion this[int index]
		{
			get { return (CVariableRegion)(base[index]); }
			set { base[index] = value; }
		}
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CRegionCollection : ArrayList
	{
		public CRegion Add(CRegion obj) { base.Add(obj); return obj; }
		public CRegion Add() { return Add(new CRegion()); }
		/// <summary>
		/// With Count 3, Insert(3, x) appends, while Insert(4, x) throws.
		/// </summary>
		public void Insert(int index, CRegion obj) { base.Insert(index, obj); }
		public void Remove(CRegion obj) { base.Remove(obj); }
		new public CRegion this[int index]
		{
			get { return (CRegion)(base[index]); }
			set { base[index] = value; }
		}
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPolymorphismSetupCollection : ArrayList
	{
		public CPolymorphismSetup Add(CPolymorphismSetup obj) { base.Add(obj); return obj; }
		public CPolymorphismSetup Add() { return Add(new CPolymorphismSetup()); }
		public void Insert(int index, CPolymorphismSetup obj) { base.Insert(index, obj); }
		public void Remove(CPolymorphismSetup obj) { base.Remove(obj); }
		new public CPolymorphismSetup this[int index]
		{
			get { return (CPolymorphismSetup)(base[index]); }
			set { base[index] = value; }
		}
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CAlleleSetupCollection : ArrayList
	{
		public CAlleleSetup Add(CAlleleSetup obj) { base.Add(obj); return obj; }
		public CAlleleSetup Add() { return Add(new CAlleleSetup()); }
		public void Insert(int index, CAlleleSetup obj) { base.Insert(index, obj); }
		public void Remove(CAlleleSetup obj) { base.Remove(obj); }
		new public CAlleleSetup this[int index]
		{
			get { return (CAlleleSetup)(base[index]); }
			set { base[index] = value; }
		}
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPolymorphismResultCollection : ArrayList
	{
		public CPolymorphismResult Add(CPolymorphismResult obj) { base.Add(obj); return obj; }
		public CPolymorphismResult Add() { return Add(new CPolymorphismResult()); }
		public void Insert(int index, CPolymorphismResult obj) { base.Insert(index, obj); }
		public void Remove(CPolymorphismResult obj) { base.Remove(obj); }
		new public CPolymorphismResult this[int index]
		{
			// The cast runs on every read, so a wrongly typed element fails when it is read, not
			// when it is stored.
			get { return (CPolymorphismResult)(base[index]); }
			set { base[index] = value; }
		}
	}
}
