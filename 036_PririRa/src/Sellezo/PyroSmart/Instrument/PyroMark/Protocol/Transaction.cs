/*
 * Wraps a message with a 32-bit transaction number written in front of it. Load reads the number
 * and then lets the held Header, or a subclass of it, load itself, and Save writes the two in the
 * same order. HeaderSize adds those 4 bytes to Header.HeaderSize.
 */
using System;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for Transaction.
	/// </summary>
	public class Transaction
	{

		private Header _header;				/** This is the message payload*/
		private uint _trans_no;		/** If a transaction number, 0 = none*/

		/// <summary>
		/// The default holds a bare Header, so Load then reads only what Header.Load reads; pass a
		/// subclass to parse a body.
		/// </summary>
		public Transaction()
		{
			_header = new Header();	
		}
			
		public Transaction(Header header)
		{
			_header = header;
		}

		public int Load(byte[] buffer, int offset)
		{
			int current_offset = offset;
			_trans_no = BitConverter.ToUInt32(buffer,current_offset);
			current_offset += 4;
			current_offset += _header.Load(buffer,current_offset);
			return current_offset - offset;
		}

		public int Save(byte[] buffer, int offset)
		{

			int current_offset = offset;

			current_offset += Header.SaveVariable(_trans_no, buffer, current_offset);
			current_offset += _header.Save(buffer, current_offset);

			return current_offset - offset;
		
		}

		public static int HeaderSize
		{
			get {return 4 + Header.HeaderSize; }
		}

		public uint TransactionNumber
		{
			get { return _trans_no; }
			set { _trans_no = value; }
		}
		
		public Header Message
		{
			get {return _header;}
		}
	}
}
