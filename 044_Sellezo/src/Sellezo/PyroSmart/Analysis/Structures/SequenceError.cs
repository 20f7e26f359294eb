/*
 * SequenceError pairs a message with the SequenceArea it concerns, and both can be replaced later.
 */
namespace Sellezo.PyroSmart.Analysis.Structures
{
	public class SequenceError
	{
		private SequenceArea m_sequenceArea;
		private string m_message;
		/// <summary>
		/// Uses an empty message when only the area is given.
		/// </summary>
		public SequenceError(SequenceArea sequenceArea) : this(string.Empty, sequenceArea)
		{}

		public SequenceError(string message, SequenceArea sequenceArea)
		{
			m_message = message;
			m_sequenceArea = sequenceArea;
		}

		#region Properties
		public SequenceArea SequenceArea
		{
			get{return m_sequenceArea;}
			set{m_sequenceArea = value;}
		}

		public string Message
		{
			get{return m_message;}
			set{m_message = value;}
		}
		#endregion
	}
}
