/*
 * Acknowledges a process command by echoing its command code and an ErrorID result after the
 * shared header. The body is 4 bytes of code, read and written as unsigned, and then 4 bytes of
 * status, read and written as signed. Load reads the header first, the header-taking constructor
 * reads only the body, and Save writes in the same order.
 */
using System;
using PririRa.IDMD.Protocol;

namespace PririRa.Instrument.IDMD.Protocol
{
    public class CommandAck : Header
    {
        /// <summary>
        /// Uses ProcessCmd's codes so an acknowledgement can name the command it answers.
        /// </summary>
        private ProcessCmd.CmdID _Id;
        private ErrorID _Status;

        public CommandAck()
        {
            _Id = ProcessCmd.CmdID.notdefined;

            MessageType = MessageTypeID.CommandAckID;
            // 8 bytes: the 4-byte command code plus the 4-byte status.
            this.Size = 8;
        }

        public CommandAck(Header header, byte[] buffer, int offset)
            : base(header)
        {
            _Id = ProcessCmd.CmdID.notdefined;

            int ptr = offset;
            // Read as unsigned and cast, matching how Save writes it. Here the offset is expected
            // at the start of the body.
            _Id = (ProcessCmd.CmdID)BitConverter.ToUInt32(buffer, ptr);
            ptr += sizeof(uint);
            _Status = (ErrorID)BitConverter.ToInt32(buffer, ptr);

        }

        public override int Load(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Load(buffer, ptr);

            _Id = (ProcessCmd.CmdID)BitConverter.ToUInt32(buffer, ptr);
            ptr += sizeof(uint);
            _Status = (ErrorID)BitConverter.ToInt32(buffer, ptr);
            ptr += sizeof(int);

            return ptr - offset;
        }

        public override int Save(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Save(buffer, ptr);
            ptr += SaveVariable((uint)_Id, buffer, ptr);
            ptr += SaveVariable((int)_Status, buffer, ptr);
            return ptr - offset;
        }

        public ProcessCmd.CmdID CommandId
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        public ErrorID CommandStatus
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
