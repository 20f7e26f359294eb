using System;
using System.Linq;
using PririRa.Instrument.IDMD.Protocol;
using PririRa.Instrument.PyroMark.Protocol;
using PririRa.Instrument.PyroMark.Protocol.Properties;

namespace PririRa.Instrument.IDMD.Protocol
{
   /// <summary>
   /// Creates an error event 
   /// </summary>
   public class ErrorEvent : Header
   {
      private string errorMessage;
      private string errorType;
      private string file;
      private int line;
      private int errorcode;
      /// <summary>
      /// Class constructor
      /// </summary>
      public ErrorEvent()
      {
         // initialize all variables
         errorMessage = String.Empty;
         errorType = String.Empty;
         file = String.Empty;
         // A value of -1 marks that no line or error code has been set.
         line = -1;
         errorcode = -1;
         MessageType = MessageTypeID.ErrorEventID;
         // Size must be set here because the setters are not called by the constructor and the
         // empty strings still need their length prefixes counted.
         UpdateSize();
      }
      /// <summary>
      /// Creates the event from a header already read; offset points just past the header.
      /// </summary>
      public ErrorEvent(Header header, byte[] buffer, int offset) : base(header)
      {
         errorMessage = LoadString(buffer, offset);
         offset += 4 + errorMessage.Length;
         errorType = LoadString(buffer, offset);
         offset += 4 + errorType.Length;
         file = LoadString(buffer, offset);
         offset += 4 + file.Length;
         line = BitConverter.ToInt32(buffer, offset);
         errorcode = BitConverter.ToInt32(buffer, offset + 4);
      }
      /// <summary>
      /// Creates object from byte array
      /// </summary>
      /// <param name="buffer">Byte Array to load</param>
      /// <param name="offset">Starting point of input byte array</param>
      /// <returns>Number of bytes loaded within object</returns>
      public override int Load(byte[] buffer, int offset)
      {
         // bytecount is an absolute position in the buffer, so the result subtracts offset to give
         // only the bytes consumed.
         int bytecount = offset;
         bytecount += base.Load(buffer, offset);
         errorMessage = LoadString(buffer, bytecount);
         // Each string takes a 4-byte length prefix plus its characters, so this advance matches
         // UpdateSize only while each character takes one byte.
         bytecount += 4 + errorMessage.Length;
         errorType = LoadString(buffer, bytecount);
         bytecount += 4 + errorType.Length;
         file = LoadString(buffer, bytecount);
         bytecount += 4 + file.Length;
         line = BitConverter.ToInt32(buffer, bytecount);
         bytecount += 4;
         errorcode = BitConverter.ToInt32(buffer, bytecount);
         bytecount += 4;
         return bytecount - offset;
      }
      /// <summary>
      /// Stores the data within buffer
      /// </summary>
      /// <param name="buffer">Byte Array to save to</param>
      /// <param name="offset">Starting point of input byte array</param>
      /// <returns>Number of bytes within buffer</returns>
      public override int Save(byte[] buffer, int offset)
      {
         int bytecount = offset;
         bytecount += base.Save(buffer, offset);
         // Fields are written in the same order Load reads them: message, type, file, line, error
         // code. Changing either order breaks the other side.
         bytecount += SaveString(errorMessage, buffer, bytecount);
         bytecount += SaveString(errorType, buffer, bytecount);
         bytecount += SaveString(file, buffer, bytecount);
         bytecount += SaveVariable(line, buffer, bytecount);
         bytecount += SaveVariable(errorcode, buffer, bytecount);
         return bytecount - offset;
      }
      /// <summary>
      /// Error message text
      /// </summary>
      public string ErrorMessage
      {
         get
         {
            return errorMessage;
         }
         set
         {
            errorMessage = value;
            UpdateSize();
         }
      }
      /// <summary>
      /// Error type text
      /// </summary>
      public string ErrorType
      {
         get
         {
            return errorType;
         }
         set
         {
            errorType = value;
            UpdateSize();
         }
      }
      /// <summary>
      /// Error file text
      /// </summary>
      public string File
      {
         get
         {
            return file;
         }
         set
         {
            file = value;
            UpdateSize();
         }
      }
      /// <summary>
      /// Error line value
      /// </summary>
      public int Line
      {
         get
         {
            return line;
         }
         // Line and error code have a fixed width, so changing them does not update Size.
         set
         {
            line = value;
         }
      }
      /// <summary>
      /// Error code value
      /// </summary>
      public int Errorcode
      {
         get
         {
            return errorcode;
         }
         set
         {
            errorcode = value;
         }
      }
      /// <summary>
      /// Updates the variable Size for event message
      /// </summary>
      private void UpdateSize()
      {
         // Size counts only the body after the header: three 4-byte length prefixes plus the
         // string lengths, then line and error code. For example, "Err", "IO" and "x.c" give
         // 4+3+4+2+4+3+4+4 = 28.
         this.Size = (uint)(sizeof(int) + errorMessage.Length + sizeof(int) + errorType.Length + sizeof(int) + file.Length + sizeof(int) + sizeof(int));
      }
   }
}
