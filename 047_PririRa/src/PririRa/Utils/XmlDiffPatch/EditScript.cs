namespace PririRa.Utils.XmlDiffPatch
{
	/// <summary>
	/// This class represents an edit script defined as a linked list containing
	/// all script operations.
	/// </summary>
	internal abstract class EditScript
	{
        /// <summary>
        /// Next is the same link that GetNext returns, and null ends the list.
        /// </summary>
        internal EditScript Next;
		internal EditScript(EditScript next)
		{
			this.Next = next;
		}

		internal EditScript GetNext()
		{
			return this.Next;
		}

		internal abstract EditScriptOperation Operation
		{get;}
		
		/// <summary>
		/// Returns an script that represents the closure of the current one.
		/// A script can be open or closed based on how the "match" operator
		/// is used at the end to support incremental scripts. For instance
		/// any script that has any "delete" or "insert" operators is not closed.
		/// While a script that ends with "match" is closed but it can be open by 
		/// removing all "match" operators at the end.
		/// </summary>
		internal virtual EditScript GetClosedScript(int currentSourceIndex, int currentTargetIndex)
		{
			// The base class treats every script as already closed and returns itself. Subclasses
			// may override this.
			return this;
		}
	}

	#region EditScriptEmpty

	/// <summary>
	/// This is the terminal node, with no successor and an Operation of None.
	/// </summary>
	internal class EditScriptEmpty : EditScript
	{
		internal EditScriptEmpty():base(null)
		{}
	
		internal override EditScriptOperation Operation
		{
			get{return EditScriptOperation.None;}
		}
	}

	#endregion
}
