/*
 * Command message carrying one CmdID as a 32-bit integer after the header. Load casts the integer
 * it reads back to CmdID and Save writes its integer value, giving the fixed Size of 4.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for ProcessCmd.
	/// </summary>
	public class ProcessCmd : Header
	{	
		public ProcessCmd()
		{
			MessageType = MessageTypeID.ProcessCmdID;
			Size = 4;
		}

		public override int Load(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Load(buffer,offset);
			_command = (CmdID)BitConverter.ToInt32(buffer,current_offset);
			current_offset += 4;
			return current_offset - offset;
		}

		public override int Save(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Save(buffer,offset);
			current_offset += SaveVariable((int)_command,buffer,current_offset);
			return current_offset - offset;
		}

		public CmdID Command
		{
			get { return _command; }
			set { _command = value; }
		}

		private CmdID _command = CmdID.notdefined;	

		/// <summary>
		/// Wire values are positional, from pause at 0 to synch_reset_robot at 10, so reordering
		/// members changes what is sent; notdefined is 99.
		/// </summary>
		public enum CmdID 
		{
			pause,
			resume,
			stop,
			shutdown,
			open_cover,
			close_cover,
			stop_multi_run,
			skip_run,
			synch_open_cover,
			synch_close_cover,
			synch_reset_robot,
			notdefined = 99			
		}
	}
}
