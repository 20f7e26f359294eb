/*
 * Holds an in-range or out-of-range regulation event; the constructor's type argument picks which
 * one. The body is a length-prefixed info text followed by a 4-byte float value. Size follows the
 * text: setting InfoMessage recomputes it as 4 + text length + 4.
 */
using System;
using System.Text;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
    public class RegulationRangeEvent : Header
    {
        private float _value;
        private string _info_message = "";

        public RegulationRangeEvent(Header.MessageTypeID type) 
        {
            MessageType = type;
            // 8 is the body size for an empty info text: a 4-byte zero length plus the 4-byte
            // float.
            Size = 8;
        }

        public RegulationRangeEvent( Header header, byte[] buffer, int offset )
            : base( header )
        {
            int index = offset;

            _info_message = LoadString( buffer, index );
            // Advances past the 4-byte prefix and one byte per char, mirroring SaveString.
            index += (4 + this._info_message.Length);

            _value = BitConverter.ToSingle( buffer, index );
        }

        public override int Load(byte[] buffer, int offset)
        {
            int index = offset;

            index += base.Load( buffer, index );

            _info_message = LoadString( buffer, index );
            index += ( 4 + this._info_message.Length );

            _value = BitConverter.ToSingle( buffer, index);
            index += 4;

            // For example, an info text "low" gives 54 + 4 + 3 + 4 = 65 bytes consumed.
            return index- offset;
        }


        public override int Save(byte[] buffer, int offset)
        {
            int index = offset;

            index += base.Save( buffer, index );

            index += SaveString(_info_message, buffer, index);
            index += SaveVariable(_value, buffer, index);

            return index - offset;
        }

        public string InfoMessage
        {
            get {  return _info_message; }
            set 
            { 
                _info_message = value;
                // Keeps Size matched to the new text. A null value throws here because UpdateSize
                // reads its Length.
                UpdateSize();
            }
        }

        public float Value
        {
            get { return _value; }
            // Does not touch Size, because the float always takes 4 bytes.
            set {  _value = value; }
        }

        private void UpdateSize()
        {
            // For example, InfoMessage "high" gives 4 + 4 + 4 = 12. GetBytes on a float always
            // returns 4 bytes.
            Size = ( uint )( ( 4 + this._info_message.Length ) + BitConverter.GetBytes( _value ).Length );
        }
    }
}
