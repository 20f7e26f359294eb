/*
 * Signals the end of a test dispensation with one 32-bit status after the shared header. Load and
 * Save handle the header and then the status, and each returns the bytes it consumed; the
 * header-taking constructor parses only the status.
 */
using System;

namespace PririRa.Instrument.IDMD.Protocol
{
    public class EndOfTestDispensationEvent : Header
    {
        /// <summary>
        /// On the wire NORMAL is 0 and ABORTED is 1.
        /// </summary>
        public enum STATUS_TYPE
        {
            NORMAL,
            ABORTED
        };
        private STATUS_TYPE _Status;

        /// <summary>
        /// _Status keeps its default of NORMAL until it is set or parsed.
        /// </summary>
        public EndOfTestDispensationEvent()
        {
            MessageType = MessageTypeID.EndOfTestDispensationEventID;
            // The body is the 4-byte status alone.
            Size = sizeof(int);
        }

        public EndOfTestDispensationEvent(Header header, byte[] buffer, int offset)
            : base(header)
        {
            int ptr = offset;
            _Status = (STATUS_TYPE)BitConverter.ToInt32(buffer, ptr++);
            ptr += sizeof(int);
        }

        public override int Load(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Load(buffer, offset);
            _Status = (STATUS_TYPE)BitConverter.ToInt32(buffer, ptr);
            ptr += sizeof(int);
            return ptr - offset;
        }

        public override int Save(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Save(buffer, offset);
            ptr += SaveVariable((int)_Status, buffer, ptr);
            return ptr - offset;
        }

        public STATUS_TYPE Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }
    }
}
