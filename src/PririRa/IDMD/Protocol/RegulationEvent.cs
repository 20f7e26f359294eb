/*
 * A regulation event holding one float value after the header. The caller passes the message type,
 * so the same class serves whichever type ID it is constructed with.
 */
namespace PririRa.IDMD.Protocol
{
    using PririRa.Instrument.IDMD.Protocol;
    using System;

    public class RegulationEvent : Header
    {
        private float _value;

        public RegulationEvent(MessageTypeID type)
        {
            base.MessageType = type;
            // Payload is the four bytes of a single-precision float.
            base.Size = 4;
        }

        public RegulationEvent(Header header, byte[] buffer, int offset) : base(header)
        {
            int num = offset;
            // Offset marks the payload start, since the header fields were taken from the header
            // argument; BitConverter reads in the machine's byte order.
            this._value = BitConverter.ToSingle(buffer, num);
            num += 4;
        }

        public override int Load(byte[] buffer, int offset)
        {
            int num = offset;
            num += base.Load(buffer, num);
            this._value = BitConverter.ToSingle(buffer, num);
            num += 4;
            return (num - offset);
        }

        public override int Save(byte[] buffer, int offset)
        {
            int num = offset;
            num += base.Save(buffer, num);
            num += Header.SaveVariable(this._value, buffer, num);
            return (num - offset);
        }

        public float Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
    }
}
