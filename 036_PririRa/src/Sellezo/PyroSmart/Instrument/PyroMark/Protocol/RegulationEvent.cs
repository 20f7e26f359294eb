/*
 * Event carrying one 32-bit float after the header, for whatever message type is passed to the
 * constructor. Load and the (header, buffer, offset) constructor read the float, Save writes it,
 * and Size is fixed at 4.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for RegulationEvent.
	/// </summary>
	public class RegulationEvent : Header
	{
		public RegulationEvent(MessageTypeID type)
		{
			MessageType = type;
			Size = 4;
		}

		/// <summary>
		/// Offset must point at the float itself, because the header is copied rather than read.
		/// </summary>
		public RegulationEvent(Header header, byte[] buffer, int offset):base(header)
		{
			int current_offset = offset;
			_value = BitConverter.ToSingle(buffer,current_offset);
			current_offset +=4;
		}
	
		public override int Load(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Load(buffer,offset);
			_value = BitConverter.ToSingle(buffer,current_offset);
			current_offset +=4;
			return current_offset - offset;
		}

		public override int Save(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Save(buffer,offset);
			current_offset += SaveVariable(_value, buffer, current_offset);
			return current_offset - offset;
		}

		public float Value { get { return _value; } set { _value = value; } }

		private float _value;
	}
}
