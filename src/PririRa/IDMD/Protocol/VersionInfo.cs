/*
 * Carries the instrument's serial number and software information in the version reply body. The
 * serial number takes a fixed 40-byte field, and the software text follows as a 4-byte length and
 * then its characters, one byte each. Load checks that declared length against the bytes left in
 * the buffer before copying. The setters keep Size equal to 40 + 4 + the software text length.
 */
using System;
using System.Text;
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.IDMD.Protocol
{
    /// <summary>This class provides interface to the data and methods necessary for Instrument Version Reply </summary>

    public class VersionInfo : Header
    {
        public const int MAX_SERIAL_NUMBER_LENGTH = 40;

        private string _SerialNumber;
        private string _SoftwareInfo;

        public VersionInfo()
        {
            _SerialNumber = "";
            _SoftwareInfo = "";
            MessageType = MessageTypeID.VersionInfoID;
            // Both strings are set first because UpdateSize reads _SoftwareInfo.Length.
            UpdateSize();
        }

        public override int Load(byte[] buffer, int offset)
        {
            int ptr;
            ptr = offset;
            ptr += base.Load(buffer, ptr);

            StringBuilder sb = new StringBuilder();
            for(int i = 0; i< MAX_SERIAL_NUMBER_LENGTH; i++)
            {
                // Zero bytes are dropped wherever they appear in the 40-byte field, so padding
                // never reaches the string. Every other byte becomes one char.
                if(buffer[ptr+i]>0)
                    sb.Append((char)buffer[ptr+i]);
            }
            _SerialNumber = sb.ToString();

            // Always moves the full 40 bytes, however short the serial number was.
            ptr+= MAX_SERIAL_NUMBER_LENGTH;

            uint length = BitConverter.ToUInt32(buffer,ptr);
            ptr+= sizeof(uint);

            // Rejects a declared length larger than the bytes left after the prefix, for example
            // 50 when only 20 remain, by throwing ArgumentOutOfRangeException before any copying.
            if (length > (uint)(buffer.Length - ptr))
            {
                throw new ArgumentOutOfRangeException("buffer", "Software information length exceeds the message buffer.");
            }

            StringBuilder swVersion = new StringBuilder((Int32)length);
            for (uint i = 0; i < length; i++)
            {
                swVersion.Append((char)buffer[ptr++]);
            }
            _SoftwareInfo = swVersion.ToString();

            return ptr - offset;

        }

        public override int Save(byte[] buffer, int offset)
        {
            int ptr;
            ptr = offset;
            ptr += base.Save(buffer, ptr);
            ptr += SaveVariable(_SerialNumber.ToCharArray(), buffer, ptr, MAX_SERIAL_NUMBER_LENGTH);
            ptr += SaveString(_SoftwareInfo, buffer, ptr);
            return ptr - offset;
        }

        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }

            set
            {
                _SerialNumber = value;
                // The serial field has a fixed width, so this only recomputes the same total.
                UpdateSize();
            }
        }

        public string SoftwareInfo
        {
            get
            {
                return _SoftwareInfo;
            }

            set
            {
                _SoftwareInfo = value;
                UpdateSize();
            }
        }

        private void UpdateSize()
        {
            // For example, a 5-character software text gives 40 + 4 + 5 = 49.
            Size = (uint)(MAX_SERIAL_NUMBER_LENGTH + sizeof(uint) + (_SoftwareInfo.Length));
        }
    }
}
