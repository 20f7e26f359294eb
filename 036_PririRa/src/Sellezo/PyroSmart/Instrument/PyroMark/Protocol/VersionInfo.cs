/*
 * Carries the instrument's serial number and software version. The body is a fixed 40-byte,
 * null-padded serial field followed by a length-prefixed version string. The parsing constructor
 * and Load read that same layout, and Save writes it with the fixed-width and SaveString helpers.
 * Size is kept at 40 + 4 + version length by UpdateSize, which the default constructor and both
 * setters call.
 */
using System;
using System.Text;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
    public class VersionInfo : Header
    {
        /// <summary>
        /// The serial field is always exactly 40 bytes on the wire. Save truncates longer values,
        /// and reading drops every zero byte.
        /// </summary>
        public const int MAX_SERIAL_NUMBER_LENGTH = 40;

        private string _serial_number = "";
        private string _version_info = "";

        public VersionInfo()
        {
            MessageType = MessageTypeID.VersionInfoID;
            // A new instance starts with Size 44: 40 serial bytes plus a 4-byte prefix for an
            // empty version string.
            UpdateSize();
        }

        public VersionInfo( Header header, byte[] buffer, int offset )
            : base( header )
        {
            int index = offset;
            StringBuilder inputString = new StringBuilder();
            int versionSize;
	        // Zero bytes are skipped anywhere in the 40, and each remaining byte becomes one char.
	        for(int i = 0; i < MAX_SERIAL_NUMBER_LENGTH; i++)
	        {
		        // Read the chars and skip unused chars
		        if(buffer[index+i] > 0)
		        {
                    inputString.Append((char)buffer[index+i]);
                }
	        }
            _serial_number = inputString.ToString();

            index += MAX_SERIAL_NUMBER_LENGTH;

            // The length is read as UInt32 and then cast to int, so a value above int.MaxValue
            // turns negative and is rejected by the check below.
            versionSize = (int)BitConverter.ToUInt32(buffer, index);
            index += 4;

            // A length larger than the bytes left after the prefix throws
            // ArgumentOutOfRangeException instead of reading past the buffer.
            if (versionSize < 0 || versionSize > buffer.Length - index)
            {
                throw new ArgumentOutOfRangeException("buffer");
            }

            inputString = new StringBuilder(versionSize);
            for(int j = 0; j < versionSize; j++)
	        {
		        inputString.Append((char)buffer[index++]);
            }
            _version_info = inputString.ToString();

            index += versionSize;
        }

        public override int Load( byte[] buffer, int offset )
        {
            int index = offset;
            StringBuilder inputString = new StringBuilder();
            int versionSize;

            index += base.Load( buffer, index );

	        for(int i = 0; i < MAX_SERIAL_NUMBER_LENGTH; i++)
	        {
		        // Read the chars and skip unused chars
		        if(buffer[index+i] > 0)
		        {
			        inputString.Append((char)buffer[index+i]);
		        }
	        }
            _serial_number = inputString.ToString();

            index += MAX_SERIAL_NUMBER_LENGTH;

            // The same layout rules apply as in the parsing constructor, just after base.Load has
            // consumed the 54 header bytes.
            versionSize = (int)BitConverter.ToUInt32(buffer, index);
            index += 4;

            if (versionSize < 0 || versionSize > buffer.Length - index)
            {
                throw new ArgumentOutOfRangeException("buffer");
            }

            inputString = new StringBuilder(versionSize);
            for(int j = 0; j < versionSize; j++)
	        {
		        inputString.Append((char)buffer[index++]);
            }
            _version_info = inputString.ToString();

            // For example, version "1.2" gives 54 + 40 + 4 + 3 = 101 bytes consumed.
            return index - offset;
        }

        public override int Save( byte[] buffer, int offset )
        {
            int index = offset;

            index += base.Save( buffer, index );

	        // Fill the serial string with null bytes (\0) so all bytes are known in c++.
            index += SaveVariable( _serial_number.ToCharArray(), buffer, index, MAX_SERIAL_NUMBER_LENGTH );

            index += SaveString( _version_info, buffer, index );

            return index - offset;
        }

        public string SerialNumber
        {
            get { return _serial_number; }
            set
            {
                _serial_number = value;
                // The serial field is fixed width, so this recomputation yields the same Size as
                // before.
                UpdateSize();
            }
        }
        
        public string SoftwareInfo
        {
            get { return _version_info; }
            set 
            { 
                _version_info = value;
                // A null version string throws here because UpdateSize reads its Length.
                UpdateSize();
            }
        }

        private void UpdateSize()
        {
            // Size excludes the header. For example, SoftwareInfo "2.0.1" gives 40 + 4 + 5 = 49.
            Size = (uint)(MAX_SERIAL_NUMBER_LENGTH + sizeof(Int32) + _version_info.Length);
        }
    }
}
