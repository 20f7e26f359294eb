/*
 * Message whose body is one 32-bit transaction number. Load reads it after the header, the
 * (header, buffer, offset) constructor reads it at offset with the header already parsed, and Save
 * writes it, matching the fixed Size of 4.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for RestoreBackup.
	/// </summary>
	public class RestoreBackup : Header
	{
		private uint _transaction_number;

		public RestoreBackup()
		{
			MessageType = MessageTypeID.RestoreBackupID;
			Size = 4;
		}

		/// <summary>
		/// Nothing is returned here, so the caller must already know that the body is 4 bytes long.
		/// </summary>
		public RestoreBackup(Header header, byte[] buffer, int offset):base(header)
		{
			int current_offset = offset;
			_transaction_number = BitConverter.ToUInt32(buffer,current_offset);
		}
		
		public override int Load(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Load(buffer,offset);
			_transaction_number = BitConverter.ToUInt32(buffer,current_offset);
			current_offset += 4;
			return current_offset - offset;
		}

		public override int Save(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Save(buffer,offset);
			current_offset += SaveVariable(_transaction_number,buffer,current_offset);
			return current_offset - offset;
		}

		public uint TransactionNumber
		{
			get { return _transaction_number; }
			set { _transaction_number = value; }
		}
	}
}
