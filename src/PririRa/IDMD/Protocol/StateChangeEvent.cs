/*
 * Announces a named state as a single length-prefixed string after the shared header. Both parse
 * paths advance 4 bytes plus one per character. The StateName setter recomputes Size the same way,
 * so Size matches what Save writes.
 */
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    public class StateChangeEvent : Header
    {
        private string _State;

        public StateChangeEvent()
        {
            _State = "";
            MessageType = MessageTypeID.StateChangeID;
            // With the empty name this is 4, just the length prefix.
            Size = (uint)(sizeof(uint) + _State.Length);
        }

        public StateChangeEvent(Header header, byte[] buffer, int offset)
          : base(header)
        {
            _State = "";

            int ptr = offset;
            _State = LoadString(buffer, ptr);
            ptr += sizeof(uint) + _State.Length;
        }

        public override int Load(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Load(buffer, ptr);
            _State =  LoadString(buffer, ptr);
            ptr += sizeof(uint) + _State.Length;
            return ptr - offset;
        }

        public override int Save(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Save(buffer, ptr);
            ptr += SaveString(_State, buffer, ptr);
            return ptr - offset;
        }

        public string StateName
        {
            get
            {
                return _State;
            }

            set
            {
                _State = value;
                // For example, a 4-character name gives 4 + 4 = 8.
                Size = (uint)(sizeof(uint) + _State.Length);
            }
        }
    }
}
