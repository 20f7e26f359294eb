/*
 * Carries a camera event body: a 32-bit count followed by that many 32-bit floats, kept in an
 * ArrayList. Load and the (header, buffer, offset) constructor read this body and Save writes the
 * header and then the same layout. Size is recomputed from the list whenever Size is read or set
 * or the list is replaced, so it stays 4 + 4 × count.
 */
using System;
using System.Collections;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
	/// <summary>
	/// Summary description for CameraEvent.
	/// </summary>
	public class CameraEvent : Header
	{
		public CameraEvent()
		{
			MessageType = MessageTypeID.CameraEventID;
			Size = 4;
		}

		/// <summary>
		/// Takes a header that was already parsed and reads only the body, so offset must point
		/// just past the header bytes.
		/// </summary>
		public CameraEvent(Header header, byte[] buffer, int offset):base(header)
		{
			int current_offset = offset;
			
			uint picture_array_count = BitConverter.ToUInt32(buffer,current_offset);
			current_offset += 4;
			
			for (int i = 0; i < (int)picture_array_count; ++i)
			{
				float pic = BitConverter.ToSingle(buffer,current_offset);
				_picture.Add(pic);
				current_offset +=4;
			}
		}

		public override int Load(byte[] buffer, int offset)
		{
			int current_offset = offset + base.Load(buffer,offset);
			_picture = new ArrayList(); // Clear picture array
			
			uint count = BitConverter.ToUInt32(buffer,current_offset);
			current_offset += 4;
			
			// A count above int.MaxValue turns negative after the cast, so the loop reads nothing.
			for (int i = 0; i < (int) count; ++i)
			{
				float position = BitConverter.ToSingle(buffer,current_offset);
				_picture.Add(position);
				current_offset +=4;
			}

			return current_offset - offset;
		}

		public override int Save(byte[] buffer, int offset)
		{
			UpdateSize();
			int current_offset = offset + base.Save(buffer,offset);

			current_offset += SaveVariable((uint)(_picture == null ? 0 : _picture.Count),buffer,current_offset);
			foreach (float pos in (_picture ?? new ArrayList()))
			{
				current_offset += SaveVariable(pos, buffer, current_offset);
			}
			return current_offset - offset;
		}

		public ArrayList Picture
		{
			get { return _picture; }
			set 
			{ 
				_picture = value; 
				UpdateSize(); 
			}
		}

		/// <summary>
		/// An assigned value is discarded and both accessors recompute the size from the list; for
		/// example, three pictures give 4 + 12 = 16.
		/// </summary>
		public override uint Size
		{
			get
			{
				UpdateSize();
				return base.Size;
			}
			set
			{
				UpdateSize();
			}
		}

		private void UpdateSize()
		{
			if (_picture != null)
			{
				base.Size = (uint) (4 + 4 * _picture.Count);
			}
			else
			{
				base.Size = 4;
			}
		}

		private ArrayList _picture = new ArrayList();               // picture array
	}
}
