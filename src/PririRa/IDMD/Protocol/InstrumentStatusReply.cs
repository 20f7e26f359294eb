/*
 * Carries the instrument's connection and run state, its cover position and a run-exists flag as a
 * message body after the shared header. The body is a 4-byte status, then a 4-byte cover value,
 * then a 1-byte flag. Load first reads the header through the base class and then reads these
 * three fields. The constructor that takes an already parsed header reads only the body. Save
 * writes the header and then the fields in the same order, and each method returns how many bytes
 * it moved past offset.
 */
using System;
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    /// <summary>This class provides interface to the data and methods necessary for status replies</summary>

    public class InstrumentStatusReply : Header
    {
        /// <summary>
        /// On the wire these are 32-bit ints in declaration order, 0 to 3. The first word of each
        /// name gives the connection state and the rest tells whether a run is active.
        /// </summary>
        public enum InstrumentStatus
        {
            NOT_CONNECTED_AND_NOT_RUNNING,
            NOT_CONNECTED_AND_RUNNING,
            CONNECTED_AND_NOT_RUNNING,
            CONNECTED_AND_RUNNING,
            // A run is going on and a client is attached to it, so a stop must go to the instrument.
            Busy = CONNECTED_AND_RUNNING
        };

        /// <summary>
        /// Sent as a 32-bit int: OPENED is 0, CLOSED 1, BETWEEN 2 and FAILED 3.
        /// </summary>
        public enum CoverStatus
        {
            OPENED,
            CLOSED,
            BETWEEN,
            FAILED
        };

        private InstrumentStatus _Status;
        private CoverStatus _Cover;
        private bool _DoesRunExist;

        public InstrumentStatusReply()
        {
            // Cover starts as FAILED until a value is set or parsed, so an unfilled reply does not
            // report a real cover position.
            this._Cover = CoverStatus.FAILED;
            // The body is 4 + 4 + 1 = 9 bytes, matching the status, cover and flag fields that
            // Load reads after the header.
            this.Size = sizeof(uint) + sizeof(uint) + sizeof(byte);
            this.MessageType = MessageTypeID.InstrumentStatusReplyID;
        }

        /// <summary>
        /// For a header that has already been read from the stream. The offset must point at the
        /// first body byte, not at the header.
        /// </summary>
        public InstrumentStatusReply( Header header, byte[] buffer, int offset )
          : base(header)
        {
            this._Cover = CoverStatus.FAILED;
            int ptr = offset;
            _Status = (InstrumentStatus)BitConverter.ToInt32( buffer, ptr );
            ptr += sizeof(uint);
            _Cover = (CoverStatus)BitConverter.ToInt32( buffer, ptr );
            ptr += sizeof(uint);
            _DoesRunExist = BitConverter.ToBoolean( buffer, ptr );
            ptr += sizeof(byte);
        }

        public override int Load( byte[] buffer, int offset )
        {
            int ptr = offset;
            ptr += base.Load( buffer, ptr );

            _Status = (InstrumentStatus)BitConverter.ToInt32( buffer, ptr );
            ptr += sizeof(uint);
            _Cover = (CoverStatus)BitConverter.ToInt32( buffer, ptr );
            ptr += sizeof(uint);
            _DoesRunExist = BitConverter.ToBoolean( buffer, ptr );
            ptr += sizeof(byte);

            return ptr - offset;
        }

        public override int Save( byte[] buffer, int offset )
        {
            int ptr = offset;
            ptr += base.Save( buffer, ptr );

            ptr += SaveVariable( (int)_Status, buffer, ptr );
            ptr += SaveVariable( (int)_Cover, buffer, ptr );
            ptr += SaveVariable( _DoesRunExist, buffer, ptr );

            return ptr - offset;
        }

        public InstrumentStatus Status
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

        public CoverStatus Cover
        {
            get
            {
                return _Cover;
            }
            set
            {
                _Cover = value;
            }
        }

        public bool DoesRunExist
        {
            get
            {
                return _DoesRunExist;
            }
            set
            {
                _DoesRunExist = value;
            }
        }
    }
}
