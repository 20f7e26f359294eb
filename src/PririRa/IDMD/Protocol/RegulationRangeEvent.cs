/*
 * Reports a regulated float value together with a text message, under whatever message type the
 * caller passes in. The body is a length-prefixed string followed by a 4-byte float. Load and the
 * header-taking constructor skip the string as 4 bytes plus one per character before reading the
 * float. The InfoMessage setter keeps Size tracking the text, and Save writes header, string and
 * float in that order.
 */
using System;
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    public class RegulationRangeEvent : Header
    {
        private string _InfoMessage;
        private float _Value;

        public RegulationRangeEvent(MessageTypeID type)
        {
            _InfoMessage = "";
            MessageType = type;
            // Starts at 4 + 4 = 8: the empty string's length prefix plus the float.
            Size = sizeof(uint) + sizeof(float);
        }

        public RegulationRangeEvent(Header header, byte[] buffer, int offset)
          : base(header)
        {
            _InfoMessage = "";

            int ptr = offset;
            _InfoMessage = LoadString(buffer, ptr);
            ptr += sizeof(uint) + _InfoMessage.Length;
            _Value = BitConverter.ToSingle(buffer, ptr);
        }

        public override int Load(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Load(buffer, ptr);
            _InfoMessage = LoadString(buffer, ptr);
            // Skips the 4-byte prefix and the characters, so the float is read right after the
            // text. For example, a 5-character message moves the pointer 4 + 5 = 9 bytes.
            ptr += sizeof(uint) + _InfoMessage.Length;
            _Value = BitConverter.ToSingle(buffer, ptr);
            ptr += sizeof(float);
            return ptr - offset;
        }

        public override int Save(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Save(buffer, ptr);
            ptr += SaveString(_InfoMessage, buffer, ptr);            
            ptr += SaveVariable(_Value, buffer, ptr);
            return ptr - offset;
        }

        public string InfoMessage
        {
            get
            {
                return _InfoMessage;
            }
            set
            {
                _InfoMessage = value;
                // Size depends on the text length, so it is recomputed on every assignment through
                // this property.
                UpdateSize();
            }
        }

        public float Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        private void UpdateSize()
        {
            // For example, a 5-character message gives 4 + 4 + 5 = 13.
            Size = (uint)(sizeof(uint) +sizeof(float)+ _InfoMessage.Length);
        }
    }
}
