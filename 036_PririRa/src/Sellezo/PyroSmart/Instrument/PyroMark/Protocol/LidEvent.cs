/*
 * Event message whose body is three one-byte flags: reagent chamber lid, robot top lid and
 * stacker. The (header, buffer, offset) constructor and Load read them in that order; the
 * constructor starts at the body and Load starts after the header. Save writes the same order, so
 * the fixed Size of 3 holds.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for LidEvent.
	/// </summary>
	public class LidEvent : Header
	{
		private bool _chamberLidOpenFlag;
		private bool _robotTopLidOpenFlag;
		private bool _stackerOpen;
		
		public LidEvent()
		{
			MessageType = MessageTypeID.LidEventID;
			Size = 3;
		}

		/// <summary>
		/// Reuses a header parsed elsewhere and reads only the three body bytes, so offset must
		/// already point past the header.
		/// </summary>
		public LidEvent(Header header, byte[] buffer, int offset):base(header)
		{
			int current_offset = offset;

			_chamberLidOpenFlag= BitConverter.ToBoolean(buffer, current_offset++);
			_robotTopLidOpenFlag= BitConverter.ToBoolean(buffer, current_offset++);
			_stackerOpen = BitConverter.ToBoolean(buffer, current_offset++);
		}

		public override int Load(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Load(buffer, offset);

			_chamberLidOpenFlag= BitConverter.ToBoolean(buffer, current_offset++);
			_robotTopLidOpenFlag= BitConverter.ToBoolean(buffer, current_offset++);
			_stackerOpen = BitConverter.ToBoolean(buffer, current_offset++);

			return current_offset - offset;
		}

		public override int Save(byte[] buffer, int offset)
		{
			// The field order here must match Load and the constructor, or a saved message reads
			// back with its flags swapped.
			int current_offset = offset + base.Save(buffer, offset);

			current_offset += SaveVariable(_chamberLidOpenFlag, buffer, current_offset);
			current_offset += SaveVariable(_robotTopLidOpenFlag, buffer, current_offset);
			current_offset += SaveVariable(_stackerOpen, buffer, current_offset);

			return current_offset - offset;
		}

		public bool ReagentChamberLidOpen
		{
			get { return _chamberLidOpenFlag; }
			set { _chamberLidOpenFlag = value; }
		}

		public bool RobotLidOpen
		{
			get { return _robotTopLidOpenFlag; }
			set { _robotTopLidOpenFlag = value; }
		}

		public bool StackerOpen
		{
			get { return _stackerOpen; }
			set { _stackerOpen = value; }
		}
	}
}
