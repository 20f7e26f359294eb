/*
 * Event carrying a state name as a length-prefixed string. Size is set to 4 plus the name's
 * character count at construction and whenever StateName is set. Load, the (header, buffer,
 * offset) constructor and Save each handle just that one string.
 */
namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for StateChangeEvent.
	/// </summary>
	public class StateChangeEvent : Header
	{
		public StateChangeEvent()
		{
			MessageType = MessageTypeID.StateChangeID;
			Size = (uint) (4 + _state_name.Length);
		}

		public StateChangeEvent(Header header, byte[] buffer, int offset):base(header)
		{
			int current_offset = offset;

			_state_name = LoadString(buffer,current_offset);
			// Steps by 4 plus the character count; for example, a four-letter name moves the
			// offset 8 bytes.
			current_offset += 4 + _state_name.Length;
		}

		public override int Load(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Load(buffer,offset);
			
			_state_name = LoadString(buffer,current_offset);
			current_offset += 4 + _state_name.Length;
			
			return current_offset - offset;
		}

		public override int Save(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Save(buffer,offset);

			current_offset += SaveString(_state_name,buffer,current_offset);			

			return current_offset - offset;
		}

		public string StateName
		{
			get { return _state_name; }
			set { _state_name = value; Size = (uint) (4 + _state_name.Length);}
		}

		private string _state_name = "";
	}
}
