/*
 * Wraps one message with a 32-bit transaction number that comes before it on the wire. Load reads
 * the number and then lets the wrapped message read itself, so the message object given to the
 * constructor decides how much of the buffer is parsed. Save writes the number and the message in
 * the same order.
 */
using System;
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    public class Transaction
    {
        private Header _Message;
        private uint _TransactionNumber;


        public Transaction()
        {
            // With no message given, only the common header part is parsed after the number.
            _Message = new Header();
        }

        public Transaction(Header header)
        {
            _Message = header;
        }

        public int Load(byte[] buffer, int offset)
        {
            int ptr = offset;
            _TransactionNumber = BitConverter.ToUInt32(buffer, ptr);
            ptr += sizeof(uint);
            ptr += _Message.Load(buffer, ptr);
            return ptr - offset;
        }

        public int Save(byte[] buffer, int offset)
        {
            int ptr = offset;
            ptr += Header.SaveVariable(_TransactionNumber, buffer, ptr);
            ptr += _Message.Save(buffer, ptr);
            return ptr - offset;
        }

        /// <summary>
        /// The fixed prefix length: the 4-byte number plus the shared header, before any message
        /// body.
        /// </summary>
        static public int HeaderSize { get { return sizeof(uint) + Header.HeaderSize; } }

        public uint TransactionNumber
        {
            get
            {
                return _TransactionNumber;
            }
            set
            {
                _TransactionNumber = value;
            }
        }

        /// <summary>
        /// Read-only, so the wrapped message is fixed at construction and cannot be swapped.
        /// </summary>
        public Header Message
        {
            get
            {
                return _Message;
            }
        }

    }
}
