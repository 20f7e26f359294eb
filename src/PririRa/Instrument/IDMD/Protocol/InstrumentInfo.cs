/*
 * Holds the identity an instrument reports: name, type, protocol version and software version,
 * read and written as four consecutive length-prefixed strings through the string helpers on
 * Header. Load also resolves the name through DNS and keeps the first address as Url, which Save
 * does not write and Size does not count. Load and Save each return the number of bytes they moved
 * past offset.
 */
namespace PririRa.Instrument.IDMD.Protocol
{
    using System;

    using PririRa.IDMD.Protocol;
    public class InstrumentInfo
    {
        private String _instrument_name;
        private String _url;
        private String _instrument_type;
        private String _protocol_version;
        private String _software_version;

        public InstrumentInfo()
        {
            this._instrument_name = "";
            this._url = "";
            this._instrument_type = "";
            this._protocol_version = "";
            this._software_version = "";
        }

        public InstrumentInfo(Byte[] buffer, int offset)
        {
            this._instrument_name = "";
            this._url = "";
            this._instrument_type = "";
            this._protocol_version = "";
            this._software_version = "";
            // Load runs its DNS lookup here as well, so building from a buffer can block on name
            // resolution.
            Load(buffer, offset);
        }

        public int Load(Byte[] buffer, int offset)
        {
            int position = offset;

            this._instrument_name = Header.LoadString(buffer, position);
            // The stride of four plus the character count assumes a four-byte length prefix and
            // one byte per character, the same arithmetic Size uses; a name of "lab1" advances
            // eight bytes.
            position += 4 + this._instrument_name.Length;

            this._instrument_type = Header.LoadString(buffer, position);
            position += 4 + this._instrument_type.Length;

            this._protocol_version = Header.LoadString(buffer, position);
            position += 4 + this._protocol_version.Length;

            this._software_version = Header.LoadString(buffer, position);
            position += 4 + this._software_version.Length;

            // Url is not carried on the wire; it is derived from the instrument name by a DNS
            // lookup, which blocks; if the name cannot be resolved the Url is left empty.
            System.Net.IPHostEntry host = null;
            try
            {
                host = System.Net.Dns.GetHostEntry(this._instrument_name.ToString());
            }
            catch (System.Net.Sockets.SocketException)
            {
            }
            catch (ArgumentException)
            {
            }
            System.Net.IPAddress myIP;
            // Cleared on every load so an address from an earlier call does not survive a failed
            // lookup.
            this._url = "";
            if (host != null && host.AddressList.Length > 0)
            {
                // Only the first resolved address is kept; which comes first is up to the
                // resolver, and it may be IPv4 or IPv6.
                myIP = host.AddressList[0];
                this._url = myIP.ToString();
            }

            return position - offset;
        }

        public int Save(Byte[] buffer, int offset)
        {
            int position = offset;

            // Same field order as Load. Url is left out, so loading these bytes again derives it
            // from the name.
            position += Header.SaveString(this._instrument_name, buffer, position);
            position += Header.SaveString(this._instrument_type, buffer, position);
            position += Header.SaveString(_protocol_version, buffer, position);
            position += Header.SaveString(this._software_version, buffer, position);

            return position - offset;
        }

        public Int32 Size
        {
            get
            {
                // Sixteen bytes of prefixes plus the four string lengths in characters, matching
                // the stride in Load; lengths 4, 3, 1 and 5 give 16 + 13 = 29.
                return 4 * sizeof(Int32) + this._instrument_name.Length + this._instrument_type.Length + this._protocol_version.Length + this._software_version.Length;
            }
        }

        public String InstrumentName
        {
            get
            {
                return this._instrument_name;
            }
            set
            {
                this._instrument_name = value;
            }
        }

        public String InstrumentType
        {
            get
            {
                return this._instrument_type;
            }
            set
            {
                this._instrument_type = value;
            }
        }

        public String ProtocolVersion
        {
            get
            {
                return this._protocol_version;
            }
            set
            {
                this._protocol_version = value;
            }
        }

        public String SoftwareVersion
        {
            get
            {
                return this._software_version;
            }
            set
            {
                this._software_version = value;
            }
        }

        public String Url
        {
            get
            {
                return this._url;
            }
            set
            {
                // Setting Url changes only this object; Save does not write it.
                this._url = value;
            }
        }
    }
}
