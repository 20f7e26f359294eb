namespace PririRa.Instrument.IDMD.Protocol
{
	using System;

	/// <summary>
	/// A structure that models the start of a dispensing event (i.e. start of either tip test or dispensing on the run).
	/// </summary>
	public class DispenseEvent: Header
	{
		#region Variables
		/// <summary>
		/// Wire payload after the header is 1 reagent byte followed by a 4-byte well number, 5
		/// bytes in total. This matches the Size value set in the constructor.
		/// </summary>
		private char reagent;
		private Int32 well;
		#endregion Variables

		#region Public Type Functions
		/// <summary>
		/// DispenseEvent (Constructor)
		/// </summary>
		public DispenseEvent() : base()
		{
			this.reagent = ' ';
			// A well of -1 and a reagent of ' ' are the defaults until the event is loaded.
			this.well = -1;
			this.MessageType = MessageTypeID.DispenseEventID;
			this.Size = 5;
		}

		/// <summary>
		/// DispenseEvent (Constructor)
		/// </summary>
        /// <param name="header">Message header.</param>
		/// <param name="buffer">Serialized message, byte data array, to be loaded.</param>
		/// <param name="offset">Offset into buffer.</param>
		public DispenseEvent(Header header, byte[] buffer, int offset) : base(header)
		{
			this.reagent = ' ';
			this.well = -1;
			// The buffer holds only the payload here; the header was already parsed into the
			// header argument. The offset must point just past the header.
			Int32 pos = offset;
			this.reagent = (char)buffer[pos];
			pos++;
			this.well = BitConverter.ToInt32(buffer, pos);
			pos += 4;
		}

		/// <summary>
		/// Reads a structure from the supplied byte array into this object.
		/// This structure of the byte array is: Header plus DispenseEvent, fixed size.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		override public int Load(Byte[] buffer, int offset)
		{
            int pos = offset;

			pos += base.Load(buffer, pos);

			// The reagent occupies one byte, so only the low byte of the char is kept on Save.
			this.reagent = (char)buffer[pos];
			pos++;
			this.well = BitConverter.ToInt32(buffer, pos);
			pos += 4;

			return (pos - offset);
		}

		/// <summary>
		/// Saves the object into the supplied byte array.
		/// This structure of byte array representing the object is: Header plus DispenseEvent, fixed size.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		override public int Save(Byte[] buffer, int offset)
		{
            int pos = offset;

			pos += base.Save(buffer, pos);

			// The write order must match Load and the parsing constructor: reagent first, then
			// well.
			buffer[pos++] = (byte)this.reagent;
			pos += Header.SaveVariable(this.well, buffer, pos);

			return (pos - offset);
		}
		#endregion Public Type Functions

		#region Public Type Properties
		/// <summary>
		/// This field holds info on what reagent is to be dispensed. Can be 1 = A, 2 = C, 3 = G or 4 = T.
		/// </summary>
		public char Reagent
		{
			get { return this.reagent; }
			set { this.reagent = value;	}
		}

		/// <summary>
		/// This field holds info on what well the dispensing is on.
		/// </summary>
		public Int32 Well
		{
			get { return this.well; }
			set { this.well = value; }
		}

		#endregion Public Type Properties
	}
}
