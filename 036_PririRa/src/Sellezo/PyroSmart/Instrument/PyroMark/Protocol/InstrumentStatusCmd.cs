/*
 * Command message whose body is two one-byte flags, restore-backup mode and then report-lid
 * status. Load reads them after the header and Save writes them in the same order, which matches
 * the fixed Size of 2.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for InstrumentStatusCmd.
	/// </summary>
	public class InstrumentStatusCmd : Header
	{
		private bool _set_restorebackup_mode;
		private bool _report_lid_status;

		public InstrumentStatusCmd()
		{
			// The body size is fixed: two one-byte booleans.
			Size =2; 
			MessageType = Header.MessageTypeID.InstrumentStatusCmdID;
		}

		
		public override int Load(byte[] buffer, int offset)
		{
			int currentOffset = offset + base.Load(buffer, offset);

			// Each flag takes one byte, and the post-increment moves the offset on to the next
			// flag.
			_set_restorebackup_mode = BitConverter.ToBoolean(buffer, currentOffset++);
			_report_lid_status = BitConverter.ToBoolean(buffer, currentOffset++);

			return currentOffset - offset;
		}

		public override int Save(byte[] buffer, int offset)
		{
			int currentOffset = offset + base.Save(buffer,offset);

			currentOffset+=SaveVariable(_set_restorebackup_mode,buffer,currentOffset); 
			currentOffset+=SaveVariable(_report_lid_status,buffer,currentOffset); 

			return currentOffset - offset;
		}


		public bool RestoreBackupMode 
		{
			get { return _set_restorebackup_mode; }
			set { _set_restorebackup_mode = value; }
		}

		public bool ReportLidStatus 
		{
			get { return _report_lid_status; }
			set { _report_lid_status = value; }
		}
	}
}
