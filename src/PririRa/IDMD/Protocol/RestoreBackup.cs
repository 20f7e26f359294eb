/*
 * A restore-backup message whose payload is one 32-bit transaction number. Load, Save and the
 * header-plus-payload constructor all treat those four bytes as the whole body.
 */
using PririRa.Instrument.IDMD.Protocol;
using System;

namespace PririRa.IDMD.Protocol
{
    public class RestoreBackup : Header
    {
        private uint _transaction_number;

        public RestoreBackup()
        {
            MessageType = MessageTypeID.RestoreBackupID;
            // Two ushort sizes add to 2 + 2 = 4 bytes, the width of the UInt32 transaction number
            // that follows the header.
            Size = (uint)sizeof(ushort) + sizeof(ushort);
        }

        public RestoreBackup(Header header, Byte[] buffer, int offset) : base(header)
        {
            int position = offset;

            _transaction_number = BitConverter.ToUInt32(buffer, position);
        }

        public override int Load(Byte[] buffer, int offset)
        {
            int position = offset;
            position += base.Load(buffer, position);

            _transaction_number = BitConverter.ToUInt32(buffer, position);
            // Steps past the four bytes just read, the same width as sizeof(ushort) twice, so the
            // return value is the header length plus four.
            position += (sizeof(ushort) + sizeof(ushort));
            return position - offset;
        }

        public override int Save(Byte[] buffer, int offset)
        {
            int position = offset;
            position += base.Save(buffer, position);

            position += SaveVariable(_transaction_number, buffer, position);
            return position - offset;
        }

        public UInt32 TransactionNumber
        {
            get
            {
                return _transaction_number;
            }
            set
            {
                _transaction_number = value;
            }
        }
    }
}
