/*
 * A camera event carrying a picture as a list of Single values, laid out after the header as a
 * UInt32 count followed by four bytes per value. The header-plus-payload constructor and Load both
 * check the count against the remaining buffer before reading values, and Save writes the count
 * from the list. Size is not stored on its own: reading or setting Size, assigning Picture and
 * calling Save all recompute it from the list.
 */
using PririRa.Instrument.IDMD.Protocol;

namespace PririRa.Instrument.IDMD.Protocol
{
    using System;

    public class CameraEvent : Header
    {
        private System.Collections.ArrayList _picture;

        public CameraEvent()
        {
            // The list must exist before Size is assigned, because the Size setter discards its
            // value and recomputes from the list, which gives 4 for an empty list.
            this._picture = new System.Collections.ArrayList();
            this.MessageType = Header.MessageTypeID.CameraEventID;
            this.Size = (UInt32)sizeof(UInt32);
        }

        public CameraEvent(Header header, Byte[] buffer, int offset) : base(header)
        {
            this._picture = new System.Collections.ArrayList();
            int position = offset;

            UInt32 num_datapoints = BitConverter.ToUInt32(buffer, position);
            position += sizeof(UInt32);
            // Rejects a count larger than the remaining bytes can hold before the loop reads any
            // value.
            CheckDatapointCount(num_datapoints, buffer, position);

            for (int i = 0; i < num_datapoints; i++)
            {
                Single value = BitConverter.ToSingle(buffer, position);
                this._picture.Add(value);
                position += sizeof(Single);
            }
        }

        public override int Load(Byte[] buffer, int offset)
        {
            int position = offset;
            position += base.Load(buffer, offset);
            
            // A fresh list replaces any earlier picture, so repeated loads do not append to old
            // data.
            this._picture = new System.Collections.ArrayList();

            UInt32 num_datapoints = BitConverter.ToUInt32(buffer, position);
            position += sizeof(UInt32);
            CheckDatapointCount(num_datapoints, buffer, position);

            for (int i = 0; i < num_datapoints; i++)
            {
                Single value = BitConverter.ToSingle(buffer, position);
                this._picture.Add(value);
                position += sizeof(Single);
            }

            return position - offset;
        }

        public override int Save(Byte[] buffer, int offset)
        {
            // Brings base.Size in line with the current list before base.Save runs, covering
            // values added through Picture after it was assigned.
            this.UpdateSize();
            int position = offset;
            position += base.Save(buffer, position);

            position += Header.SaveVariable((UInt32)(this._picture == null ? 0 : this._picture.Count), buffer, position);

            // Each element is unboxed as Single, so the list must hold only Single values or the
            // loop throws. A null list is written as an empty one.
            foreach (Single value in (this._picture ?? new System.Collections.ArrayList()))
            {
                position += Header.SaveVariable(value, buffer, position);
            }

            return position - offset;
        }

        public System.Collections.ArrayList Picture
        {
            get
            {
                return this._picture;
            }
            set
            {
                this._picture = value;
                this.UpdateSize();
            }
        }

        public override UInt32 Size
        {
            get
            {
                this.UpdateSize();
                return base.Size;
            }
            set
            {
                // The assigned value is ignored; the size is always derived from the list.
                this.UpdateSize();
            }
        }

        private static void CheckDatapointCount(UInt32 num_datapoints, Byte[] buffer, int position)
        {
            // Counts whole four-byte values left after position, in long arithmetic. A 20-byte
            // buffer at position 8 holds 12 / 4 = 3 values, so a count of 4 throws; at or past the
            // end the result is zero or less, so only a count of zero can pass.
            long available = ((long)buffer.Length - position) / sizeof(Single);
            if (available < 0 || num_datapoints > available)
            {
                throw new ArgumentOutOfRangeException("buffer", "The number of data points exceeds the buffer length.");
            }
        }

        private void UpdateSize()
        {
            if (this._picture != null)
            {
                // Four bytes of count plus four per value: 5 values give 4 + 20 = 24.
                base.Size = (UInt32)(sizeof(UInt32) + 4 * this._picture.Count);
            }
            else
            {
                base.Size = (UInt32)sizeof(UInt32);
            }
        }
    }
}
