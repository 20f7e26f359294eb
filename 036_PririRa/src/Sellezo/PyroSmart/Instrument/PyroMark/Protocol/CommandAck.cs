/*
 * Carries the acknowledgement for a process command. On the wire it is the 54-byte header followed
 * by an 8-byte body: a 4-byte command id and a 4-byte status code. The (header, buffer, offset)
 * constructor parses only the body, after the header has been read elsewhere. Load reads header
 * and body in one pass. Save writes them in the same order, so a saved acknowledgement loads back
 * unchanged.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
    public class CommandAck : Header
    {
        Header.ErrorID _command_status;
        /// <summary>
        /// Stays notdefined until a body is parsed or CommandId is set.
        /// </summary>
        ProcessCmd.CmdID _command_id = ProcessCmd.CmdID.notdefined;

        public CommandAck()
        {
            MessageType = MessageTypeID.CommandAckID;
            // Size counts body bytes only: 4 for the command id plus 4 for the status.
            Size = 8;
        }

        /// <summary>
        /// The header fields are copied from the header that was already parsed, and offset must
        /// point at the first body byte, just past those 54 header bytes.
        /// </summary>
        public CommandAck(Header header, byte[] buffer, int offset) : base(header)
        {
            int index = offset;

            // The id is read as UInt32 and then cast to int, so a value above int.MaxValue becomes
            // a negative enum value; Save casts it back the same way, so the bits are kept.
            _command_id = (ProcessCmd.CmdID)((int)BitConverter.ToUInt32(buffer, index));
            index += 4;

            _command_status = (ErrorID)BitConverter.ToInt32(buffer, index);
        }

        public override int Load( byte[] buffer, int offset )
        {
            int index = offset;

            index += base.Load( buffer, index );

            _command_id = (ProcessCmd.CmdID)((int)BitConverter.ToUInt32(buffer, index));
            index += 4;

            _command_status = (ErrorID)BitConverter.ToInt32(buffer, index);
            index += 4;
            // Returns the number of bytes consumed, not the end position: 54 + 4 + 4 = 62.
            return index- offset;
        }

        public override int Save(byte[] buffer, int offset)
        {
            int index = offset;

            index += base.Save( buffer, index );
            index += SaveVariable((uint)(int)_command_id, buffer, index);
            index += SaveVariable((int)_command_status, buffer, index);
            return index- offset;
        }

        public ProcessCmd.CmdID CommandId
        {
            get { return _command_id; }
            set { _command_id = value; }
        }

        public Header.ErrorID CommandStatus
        {
            get { return _command_status; }
            set { _command_status = value; }
        }

    }
}
