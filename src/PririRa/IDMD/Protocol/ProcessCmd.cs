/*
 * Represents a command to the instrument as a single 32-bit command code after the shared header.
 * Load reads the header and then the code, the header-taking constructor reads only the code, and
 * Save writes both, each returning the bytes it advanced.
 */
using System;
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    public class ProcessCmd : Header
    {
        /// <summary>
        /// Codes are implicit from 0: pause is 0 through synch_reset_robot at 10 (stop is 2,
        /// skip_run is 7), and notdefined is pinned at 99. Reordering entries changes the wire
        /// values, and CommandAck uses the same codes.
        /// </summary>
        public enum CmdID {
            pause,
            resume,
            stop,
            shutdown,
            open_cover,
            close_cover,

            stop_multi_run,
            skip_run,

            // synchronization commands
            synch_open_cover,
            synch_close_cover,
            synch_reset_robot,
            notdefined = 99
        };


        private CmdID _Cmd;

        public ProcessCmd()
        {
            // A new command reports notdefined until Command is set.
            _Cmd = CmdID.notdefined;

            MessageType = MessageTypeID.ProcessCmdID;

            // The body is only the 4-byte code.
            Size = sizeof(uint);

        }

        public ProcessCmd(Header header, byte[] buffer, int offset)
            : base(header)
        {
            _Cmd = CmdID.notdefined;

            int ptr = offset;
            _Cmd = (CmdID)BitConverter.ToInt32(buffer, ptr);
            ptr += sizeof(uint);

        }

        public override int Load(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Load(buffer, ptr);

            _Cmd = (CmdID)BitConverter.ToInt32(buffer, ptr);
            ptr += sizeof(uint);

            return ptr - offset;
        }

        public override int Save(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += base.Save(buffer, ptr);

            ptr += SaveVariable((int)_Cmd, buffer, ptr);

            return ptr - offset;
        }


        public CmdID Command
        {
            get
            {
                return _Cmd;
            }
            set
            {
                _Cmd = value;
            }
        }


    }
}
