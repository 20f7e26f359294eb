/*
 * Holds the instrument's reply to a status request: its connection and running state, its cover
 * state, and whether a run exists. The 9-byte body after the header is two Int32 enum values and
 * one bool byte. The (header, buffer, offset) constructor parses only the body. Load reads header
 * plus body, and Save writes them in the same order.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
    public class InstrumentStatusReply : Header
    {
        /// <summary>
        /// 4 (status) + 4 (cover) + 1 (bool) = 9 body bytes.
        /// </summary>
        const int SIZE = 9;

        /// <summary>
        /// Sent as Int32 with implicit values 0 to 3, so the member order is the wire encoding.
        /// </summary>
        public enum InstrumentStatus
        {
            NOT_CONNECTED_AND_NOT_RUNNING,
            NOT_CONNECTED_AND_RUNNING,
            CONNECTED_AND_NOT_RUNNING,
            CONNECTED_AND_RUNNING
        }

        public enum CoverStatus
        {
            OPENED,
            CLOSED,
            BETWEEN,
            FAILED
        }

        InstrumentStatus _status;
        /// <summary>
        /// Cover reads FAILED until a body is parsed or Cover is set. Status defaults to the 0
        /// member, NOT_CONNECTED_AND_NOT_RUNNING.
        /// </summary>
        CoverStatus _cover = CoverStatus.FAILED;
        Boolean _does_run_exist;


        public InstrumentStatusReply() 
        {
            Size = SIZE;
            MessageType = MessageTypeID.InstrumentStatusReplyID;
        }

        public InstrumentStatusReply(Header header, byte[] buffer, int offset) : base(header)
        {
            int index = offset;

            _status = (InstrumentStatus)BitConverter.ToInt32(buffer,index);
            index += 4;

            _cover = (CoverStatus)BitConverter.ToInt32(buffer, index);
            index += 4;

            // BitConverter.ToBoolean treats any non-zero byte as true.
            _does_run_exist = BitConverter.ToBoolean(buffer,index);
            index += 1;
        }

        public override int Load( byte[] buffer, int offset )
        {
            int index = offset;

            index += base.Load( buffer, index );

            _status = (InstrumentStatus)BitConverter.ToInt32( buffer, index );
            index += 4;

            _cover = (CoverStatus)BitConverter.ToInt32( buffer, index );
            index += 4;

            _does_run_exist = BitConverter.ToBoolean( buffer, index );
            index += 1;

            // Returns 54 + 9 = 63 bytes consumed.
            return index- offset;
        }

        public override int Save(byte[] buffer, int offset)
        {
            int index = offset;

            index += base.Save(buffer, index);
            index += SaveVariable((int)_status, buffer, index);
            index += SaveVariable((int)_cover, buffer, index);
            // The bool overload writes a single byte, matching the 1 byte that Load reads.
            index += SaveVariable(_does_run_exist, buffer, index);
            return index - offset;
        }

        public InstrumentStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public CoverStatus Cover
        {
            get { return _cover; }
            set { _cover = value; }
        }

        public Boolean DoesRunExist
        {
            get { return _does_run_exist; }
            set { _does_run_exist = value; }
        }

    }
}
