namespace PririRa.Instrument.IDMD.Protocol
{
	using System;
	using System.Text;

	using global::PririRa.Instrument.PyroMark.Protocol.Properties;


	
	/// <summary>
	/// Common 54-byte message header that every instrument message starts with. It also holds the
	/// shared little helpers for writing values into, and reading them from, a byte buffer.
	/// </summary>
	public class Header
	{
		#region Public Enums
		//The following parameters sets the possible message types.
		public enum MessageTypeID
		{
			/// <summary>
			/// The numeric values are what goes on the wire in the 4-byte message type field.
			/// Renumbering an entry changes how existing messages are read.
			/// </summary>
			MsgID						= 0x0,
			ProcessCmdID				= 0x1
			,ProcessParamID				= 0x2
			,VersionInfoID				= 0x3
			,StateChangeID				= 0x4
			,MixerEventID				= 0x5
			,PressureEventID			= 0x6
			,RestoreBackupID			= 0x7
			,ErrorEventID				= 0x8
			,BlockTempEventID			= 0x9
			,EnvironmentTempEventID		= 0xA
			,PeltierTempEventID			= 0xB
			,PressureOutOfRangeEventID  = 0xC
			,BlockTempOutOfRangeEventID	= 0xD
			,MixerOutOfRangeEventID		= 0xE
			,LidEventID					= 0xF
			,CameraEventID				= 0x10
			,DispenseEventID			= 0x11
			,EndRestoreBackupEventID	= 0x12
			,ServiceCmdID				= 0x13
			,EndOfRunEventID			= 0x14
			,PictureMsgID				= 0x15
			,MultiRunCmdID				= 0x16
			,NewRunEventID				= 0x17
			,PressureInRangeEventID		= 0x18
			,BlockTempInRangeEventID	= 0x19
			,MixerInRangeEventID		= 0x1A
			,InstrumentStatusCmdID		= 0x1B
			,InstrumentStatusReplyID	= 0x1C
			,RobotServiceCmdID			= 0x1D
			,TestDispensationCmdID		= 0x1E
			,ContinueMultiRunCmdID		= 0x1F
			,EndOfMultiRunEventID		= 0x20
			,NewMultiRunEventID			= 0x21
			,EndOfTestDispensationEventID= 0x22
			,RobotStatusEventID			= 0x23
			,CommandAckID				= 0x24
			,MetaEventID				= 0x25
			,PingID						= 0x26
		}

		//The following parameters sets the possible error codes.
		public enum ErrorID
		{
			/// <summary>
			/// Codes are grouped by range: 10000s for the instrument, 20000s for the stacker,
			/// 30000s for the data side, and 40000s for mapped SQL errors. Codes travel as
			/// integers, so existing values must stay fixed.
			/// </summary>
			SUCCEDED 								= 0
			// Error 1 is defined here for storing legacy data. If this Error is received by the hand held
			// please add error 30009 too.
			,NONE									= 1
			
			// Software errors on the instrument
			,INVALID_INPUT							= 10000 
			,NULL_INPUT								= 10001 
			,INPUT_OUT_OF_RANGE						= 10002 
			,MEMORY_ALLOCATION_FAILED				= 10003 
			,INSTRUMENT_BUSY						= 10004 
			,INSTRUMENT_NO_SUCH_RUN					= 10005 
			,INSTRUMENT_HW_FAILURE					= 10006 
			,INSTRUMENT_FATAL_ERROR					= 10007 
			,INSTRUMENT_IS_RUNNING					= 10008 
			,INSTRUMENT_RUN_ID_MISSMATCH			= 10009 
			,INSTRUMENT_TIME_OUT					= 10010 
			,INSTRUMENT_CORRUPT_CONFIGURATION_FILE  = 10011 
			,INSTRUMENT_TO_MANY_WELLS               = 10012 
			,HW_FAILED_TO_REGULATE_PUMP             = 10013 
			,SW_FAILED_TO_REGULATE_PUMP             = 10014 
			,HW_FAILED_TO_REGULATE_PRESSURE_VALVE   = 10015 
			,HW_FAILED_TO_READ_PRESSURE_VALVE		= 10016
			,HW_FAILED_TO_READ_PRESSURE             = 10017 
			,SW_FAILED_TO_READ_PRESSURE             = 10018 
			,HW_FAILED_TO_REGULATE_BLOCK_TEMP		= 10019
			,HW_FAILED_TO_READ_BLOCK_TEMP			= 10020
			,HW_DISPENSATION_FAILED					= 10021
			,SW_DISPENSATION_FAILED					= 10022
			,HW_READ_DISPENSATION_STATUS			= 10023
			,HW_FAILED_TO_MOVE_XY_BOARD				= 10024
			,SW_FAILED_TO_MOVE_XY_BOARD				= 10025
			,HW_FAILED_TO_CHECK_LID					= 10026
			,HW_FAILED_TO_READ_COOLER_TEMP			= 10027
			,HW_FAILED_TO_REGULATE_COOLER_TEMP		= 10028
			,HW_FAILED_TO_REGULATE_MIXER_SPEED      = 10029 
			,HW_FAILED_TO_READ_MIXER_SPEED			= 10030
			,HW_FAILED_TO_READ_PICTURE				= 10031
			,HW_FAILED_TO_READ_CHAMBER_TEMP			= 10032
			,HW_FAILED_TO_READ_XY_MOTOR_STATUS		= 10033
			,HW_FAILED_TO_READ_HOME_STATUS			= 10034
			,HW_FAILED_TO_READ_XY_BOARD_POSITION	= 10035
			,HW_FAILED_TO_TURN_ON_SPEAKER			= 10036
			,HW_FAILED_TO_TURN_OFF_SPEAKER			= 10037
			,SW_FAILED_TO_MATCH_BARCODE				= 10038
			,INSTRUMENT_REGISTRY_ERROR				= 10039
			,INSTRUMENT_PROTOCOL_ERROR				= 10040
			,SW_NO_MIXER_OBJECT						= 10041
			,SW_NO_BLOCK_OBJECT						= 10042
			,SW_NO_PRESSURE_OBJECT					= 10043
			,HW_HEATING_BLOCK_ERROR					= 10044

			// ProStacker Errors
			,HW_FAILED_TO_SCAN_BARCODE				= 20000
			,HW_FAILED_TO_OPEN_COVER				= 20001
			,HW_FAILED_TO_CLOSE_COVER				= 20002
			,HW_FAILED_READ_COVER_STATUS			= 20003
			,HW_FAILED_TO_READ_ROB_MOTOR_ENCODER	= 20004
			,HW_FAILED_TO_SET_ROB_MOTOR_ENCODER		= 20005
			,HW_FAILED_TO_MOVE_ROB_MOTOR			= 20006
			,HW_FAILED_ROB_MOTOR_HOME_STATUS		= 20007
			,HW_FAILED_TO_READ_MAIN_FAN_SPEED		= 20008
			,HW_FAILED_TO_READ_ROB_FAN_SPEED		= 20009
			,HW_FAILED_TO_READ_ELBOX_FAN_SPEED		= 20010
			,HW_FAILED_TO_READ_STACKER_STATUS		= 20011
			,HW_FAILED_TO_READ_STACKER_TEMP			= 20012
			,HW_FAILED_TO_OPERATE_GRIPPER			= 20013
			,HW_FAILED_TO_READ_GRIPPER_STATUS		= 20014
			,SW_FAILED_TO_MOVE_LID_IS_OPEN			= 20015
			,SW_FAILED_NO_PLATES_IN_STACKER			= 20016
			,HW_FAILED_TO_READ_MOTOR_STATUS			= 20017
			,SW_FAILED_MOVE_TIMEOUT					= 20018
			,SW_FAILED_TO_GRAB_PLATE				= 20019
			,HW_FAILED_TO_READ_ROBOT_TOP_COVER_STATUS		= 20020
			,HW_FAILED_TO_INITIALIZE_ROBOT		    = 20021
			,HW_FAILED_TO_SET_CURRENT_LIMIT			= 20022
			,HW_FAILED_TO_OPERATE_BLOCK_LOCK     = 20023
			,SW_FAILED_WRONG_NUMBER_OF_PLATES_IN_STACKER  = 20024
			,SW_ROBOT_ARM_NOT_AT_EXPECTED_POSITION  = 20025
			,SW_GRIPPER_STATUS_NOT_AS_EXPECTED       = 20026
			,SW_COVER_STATUS_NOT_AS_EXPECTED        = 20027
			,SW_EMPTY_BARCODE        = 20028
			,SW_ENVIRONMENT_TEMP_TO_HIGH  = 20029

			// Database Errors
			,DS_MULTI_RUN_NOT_PREPARED				= 30000
			,DS_PLATE_RUN_ALREADY_ADDED				= 30001
			,DS_PLATE_RUN_ALREADY_RUN				= 30002
			,DS_UNABLE_TO_CONNECT_TO_INSTRUMENT		= 30003
			,DS_PLATE_RUN_BARCODES_NOT_UNIQUE		= 30004
			,DS_PLATE_RUN_EMPTY_BARCODE				= 30005
			,DS_PLATE_RUN_IN_BATCH					= 30006
			,DS_INSTRUMENT_CONNECTION_LOST			= 30007
			,DS_RESTORE_BATCH_ABORTED				= 30008
			,DS_FAILED_TO_TEST_DIPENSING_TIPS		= 30009
            ,INSTRUMENT_CORRUPT_LOG_FILE            = 30010

			,DS_FAILED_TO_LOCK_PLATERUN				= 30011
			,DS_FAILED_TO_LOCK_BATCHRUN				= 30012

			// SQL errors that are mapped to other strings in our software
			// so we need to give them unique id:s.
			,DB_INTEGRITY_CONSTRAINT_VIOLATED       = 40000 
            ,DB_UNIQUE_CONSTRAINT_VIOLATED          = 40001 
			// too many tables has been opened. This should be default string for cursor action failure.
            ,DB_INVALID_CURSER_STATE                = 40002 
		}
		#endregion

		#region Private Constants
		/// <summary>
		/// Fixed width, in bytes, of the run ID field. Load always consumes exactly this many
		/// bytes, and Save always writes exactly this many, padding or truncating as needed.
		/// </summary>
		private const int		DETAILED_ERR_SIZE			= 40; // Max number of chars for detailed error
		//// The size of a header. Details (8-bit aligned):
		////     version (W16) = 2bytes
		////     messageType (enum)  = 4bytes
		////     version (ui32)  = 4bytes
		////     timeStamp (ui32)  = 4bytes
		////     runId (char[40  ])  = 40bytes
		////     TOTAL:= 54
		////     TOTAL bits = 432
		private const int		MSG_HEADER_SIZE				= 2 + 4 + 4 + 4 + DETAILED_ERR_SIZE;
		#endregion

		#region Private Members
		/// <summary>
		/// Held as plain characters. Only the low byte of each char reaches the wire, so text
		/// outside single-byte range changes on a round trip.
		/// </summary>
		private string runID;
		private MessageTypeID msgType;
		private uint msgVersion;
		private ushort protVersion;
		private uint timestamp;
		#endregion

		#region Public Methods
		/// <summary>
		/// Header (Constructor)
		/// </summary>
		public Header()
		{
			// Defaults are 4 for the protocol version and an empty run ID. The empty run ID saves
			// as 40 zero bytes.
			this.runID = "";
			this.protVersion = 4;
		}

		/// <summary>
		/// Header (Copy constructor)
		/// </summary>
		/// <param name="obj">Object of type Header</param>
		public Header(Header obj)
		{
			// The first two assignments are overwritten at once by the copied values. The copy is
			// shallow; the string is shared, which is harmless because strings are immutable.
			this.runID = "";
			this.protVersion = 4;
			this.runID = obj.runID;
			this.protVersion = obj.protVersion;
			this.msgType = obj.msgType;
			this.msgVersion = obj.msgVersion;
			this.timestamp = obj.timestamp;
		}

		/// <summary>
		/// Reads a structure from the supplied byte array into this object from offset position.
		/// </summary>
		/// <param name="buffer">The buffer to load from.</param>
		/// <param name="offset">The byte position in the buffer to start.</param>
		/// <returns></returns>
		virtual public int Load(byte[] buffer, int offset)
		{
            // Fields are read in this order: version (2 bytes), type (4), message version (4),
            // timestamp (4), run ID (40). With offset 0, the run ID starts at byte 14. This order
            // must mirror Save.
            int pos;

            pos = offset;

            // BitConverter uses the host byte order, so both ends are assumed to share endianness.
            // A buffer shorter than offset + 54 throws while reading.
            this.protVersion = BitConverter.ToUInt16(buffer, pos);
            pos += System.Runtime.InteropServices.Marshal.SizeOf(this.protVersion);
			
            // Any 32-bit value is accepted here, including ones with no named MessageTypeID.
            // Callers that switch on the type fall through to their default case for such values.
            this.msgType = (MessageTypeID)BitConverter.ToInt32(buffer, pos);
            pos += 4; // We know this because this conversion function was made for 32bit values, and we want to keep with 32bit separation
			
            this.msgVersion = BitConverter.ToUInt32(buffer, pos);
            pos += 4; // We know this because this conversion function was made for 32bit values, and we want to keep with 32bit separation
			
            this.timestamp = BitConverter.ToUInt32(buffer, pos);
            pos += 4; // We know this because this conversion function was made for 32bit values, and we want to keep with 32bit separation
            
            StringBuilder sb = new StringBuilder();
            // Zero bytes are skipped rather than treated as a terminator. For example, the bytes
            // "AB\0C" load as "ABC", and a run ID of all zeroes loads as "".
            for (int i = 0; i < DETAILED_ERR_SIZE; i++)
            {
                if (buffer[pos+i] > 0)
                    sb.Append((char)buffer[pos+i]);
            }
            this.runID = sb.ToString();

            // Returns the fixed size (54) rather than the distance moved, so derived classes can
            // add it to their own position.
            return MSG_HEADER_SIZE;
		}

		/// <summary>
		/// Reads into the buffer argument the objects data (appended after the offset pos in the buffer)
		/// </summary>
		/// <param name="buffer">The buffer to save to.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		virtual public int Save(byte[] buffer, int offset)
		{
			// Writes the same field order that Load reads. The caller must supply at least offset
			// + 54 bytes of space.
			int pos = offset;

			pos += SaveVariable(protVersion, buffer, pos);
			pos += SaveVariable((int)msgType, buffer, pos);
			pos += SaveVariable(msgVersion, buffer, pos);
			pos += SaveVariable(timestamp, buffer, pos);
			// The run ID is cut to 40 characters or zero-padded up to 40. A longer ID is silently
			// shortened, for example 45 characters become the first 40.
			pos += SaveVariable(runID.ToCharArray(), buffer, pos, DETAILED_ERR_SIZE);

			// Always 54 when the base fields are written.
			return (pos - offset);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// This field holds a runID related to the message.
		/// </summary>
		public string RunId
		{
			set
			{
				this.runID = value;
			}
			get
			{
				return this.runID;
			}
		}

		/// <summary>
		/// Returns the version of the sent object. This property cannot be set.
		/// </summary>
		public ushort Version
		{
			get
			{
				return this.protVersion;
			}
		}

		/// <summary>
		/// This field holds information about what serialized class is stored in the data
		/// after the message header.
		/// </summary>
		public MessageTypeID MessageType
		{
			get
			{
				return this.msgType;
			}
			set
			{
				this.msgType = value;
			}
		}

		/// <summary>
		/// Read only. Returns the size of the header in bytes.
		/// </summary>
		public static int HeaderSize
		{
			get
			{
				return MSG_HEADER_SIZE;
			}
		}

		/// <summary>
		/// This property holds the protocol version.
		/// </summary>
		virtual public uint Size
		{
			// Despite its name, this is backed by the message version field that is written to the
			// header. DispenseEvent sets it to 5.
			get
			{
				return this.msgVersion;
			}
			set
			{
				this.msgVersion = value;
			}
		}

		/// <summary>
		/// This property holds the time stamp.
		/// </summary>
		public uint TimeStamp
		{
			get
			{
				return this.timestamp;
			}
			set
			{
				this.timestamp = value;
			}
		}
		#endregion

		#region Public Static Save Method Variations
		/// <summary>
		/// Use this method to save a boolean at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(bool val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			// Writes one byte, as BitConverter encodes a bool.
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save an integer at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(int val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			// Writes 4 bytes in host byte order. The same applies to the other numeric overloads,
			// with the size of their type.
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save an uint at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(uint val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save a short at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(short val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save a float at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(float val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save an unsigned short at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(ushort val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save a long at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(long val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save an unsigned long at position offset in the byte buffer 
		/// that was passed, using the current machines endian-ness (little or big indian)
		/// </summary>
		/// <param name="val">The value to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns></returns>
		static public int SaveVariable(ulong val, byte[] buffer, int offset)
		{
			//Copy val to buffer casting val to a byte array, with respect to endian
			byte[] arr = BitConverter.GetBytes(val);
			Array.Copy(arr, 0, buffer, offset, arr.Length);
			
			return arr.Length;
		}

		/// <summary>
		/// Use this method to save an array of chars at position offset in the byte buffer 
		/// that was passed. The text argument is padded with zeroes to align with the length argument.
		/// </summary>
		/// <param name="text">The text to be save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <param name="length">The length of the text to be written in the buffer.</param>
		/// <returns></returns>
		static public int SaveVariable(char[] text, byte[] buffer, int offset, int length)
		{
			//Clears the given string, i.e. copies it to a buffer containing all zeroes to prevent overflow marks.
			for (int i = 0; i < length; ++i)
				buffer[offset + i] = 0;

			//Copy val to buffer casting to byte, with respect to endian
			for (int i = 0, l = Math.Min(length, text.Length); i < l; ++i)
				buffer[offset + i] = (byte)text[i];

			// Always reports the full fixed length, even when the text is shorter, because the
			// rest of the field was zero-filled.
			return length;
		}

		
		/// <summary>
		/// Stores string in buffer. First store length of string  as integer then string buffer.
		/// </summary>
		/// <param name="val">The string to save.</param>
		/// <param name="buffer">The buffer to save in.</param>
		/// <param name="offset">The position in the buffer to start writing at.</param>
		/// <returns>Number of bytes written.</returns>
		static public int SaveString(string val, byte[] buffer, int offset)
		{
			// Layout is a 4-byte length followed by one byte per character, with no terminator.
			// For example, "AB" takes 6 bytes. Null is written as length 0, so it reads back as
			// "", not null.
			if (val != null)
			{
				int pos = offset;
				char [] carr = val.ToCharArray();
				pos += SaveVariable((uint)val.Length, buffer, pos);
				for (int i = 0; i < val.Length; i++)
					buffer[pos++] = (byte)carr[i];

				// Equal to pos - offset. Only the low byte of each char is stored.
				return (4+val.Length);
			}
			else
			{
				int pos = offset;
				pos += SaveVariable((uint)0, buffer, pos);
				return 4;
			}
		}

		#endregion


        #region Load/Save string helper methods
        /// <summary>
        /// Use this method to load a string from a byte array at position offset 
        /// using the current machines endian-ness (little or big indian)
        /// </summary>
        /// <remarks> 
        /// Reverses of SaveString()
        /// </remarks>
		/// <param name="buffer">The buffer to read from.</param>
		/// <param name="offset">The position in the buffer to start reading.</param>
        static public string LoadString(byte[] buffer, int offset)
        {
            int pos = offset;
            // The length is read as signed although SaveString writes it as unsigned. A length of
            // 2^31 or more shows up as negative here and is rejected.
            int n = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            // Rejects lengths that would read past the end of the buffer, before any bytes are
            // consumed. For example, with 10 bytes left, a length of 11 throws.
            if (n < 0 || n > buffer.Length - pos)
                throw new ArgumentOutOfRangeException("buffer");
            System.Text.StringBuilder buildStr = new System.Text.StringBuilder(n);
            for (int i = 0; i < n; ++i)
                buildStr.Append((char)(buffer[pos++]));

            return buildStr.ToString();
        }
        #endregion



        #region Error Strings
		/// <summary>
		/// Use this public function to decode an error from its error ID to a string.
		/// </summary>
		/// <param name="id">The ID enum of the error.</param>
		/// <returns>The string that corresponds with the error.</returns>
		public static String ErrorMsgFromId(ErrorID id)
        {
			ErrorID errorId = id;
			// Only three codes have their own text. Every other code, including SUCCEDED, maps to
			// the generic unknown-exception message.
			switch (errorId)
			{
				case ErrorID.INVALID_INPUT:
					return LocalizedUserMessages.InvalidErrorInput;
				case ErrorID.NULL_INPUT:
					return LocalizedUserMessages.InstrumentReceivedNullValue;
				case ErrorID.INSTRUMENT_BUSY:
					return LocalizedUserMessages.InstrumentIsBusy;
					
				default:
					return LocalizedUserMessages.UnknownException;
			}
		}
        #endregion Error Strings

        #region Parse Strings

        /// <summary>
        /// Use this function to parse a sent string. The string given needs to be of the form:
        /// &lt;long1&gt;;&lt;long2&gt;;&lt;long3&gt;. If it isn't formatted this way an error will be thrown.
        /// The three values then get sent back as 64-bit ints.
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="outValue1"></param>
        /// <param name="outValue2"></param>
        /// <param name="outValue3"></param>
        public static void ParseString(string txt, ref Int64 outValue1, ref Int64 outValue2, ref Int64 outValue3)
        {
            string separator = ";";
            // Splits on every ';', with empty parts kept. For example, "1;;3" gives three parts,
            // and the empty middle one then fails Int64.Parse. A null txt throws before the count
            // check.
            string[] outParse = txt.Split(separator.ToCharArray());

            if (outParse.Length != 3)
            {
                throw new System.ApplicationException(
                    LocalizedUserMessages.InvalidInputString);
            }

            // Each part must be a plain integer. Int64.Parse throws on bad format or overflow, and
            // earlier out values may already be set when that happens.
            outValue1 = Int64.Parse(outParse[0]);
            outValue2 = Int64.Parse(outParse[1]);
            outValue3 = Int64.Parse(outParse[2]);
        }

        /// <summary>
        /// Use this function to parse a sent string. The string given needs to be of the form:
        /// &lt;str&gt;;&lt;truefalse&gt;. If it isn't formatted this way an error will be thrown.
        /// The two values then get sent back as a string and a bool.
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="outValue1"></param>
        /// <param name="outValue2"></param>
        public static void ParseString(string txt, ref string outValue1, ref bool outValue2)
        {
            string separator = ";";
            string[] outParse = txt.Split(separator.ToCharArray());

            if (outParse.Length != 2)
            {
                throw new System.ApplicationException(
                    LocalizedUserMessages.InvalidInputString);
            }

            outValue1 = outParse[0];

            // The comparison is exact and case-sensitive. "True" or "1" give false, as does
            // anything else that is not "true".
            if (outParse[1] == "true")
            {
                outValue2 = true;
            }
            else
            {
                outValue2 = false;
            }
        }
        #endregion Parse Strings
    }
}
