/*
 * Defines the common 54-byte message header that every protocol message in this namespace derives
 * from. The header holds a version, message type, body size, timestamp and a fixed 40-byte run id.
 * It also holds static helpers that write primitive values, fixed-width character fields and
 * length-prefixed strings into a byte buffer, and read strings back. Subclasses call base.Load or
 * base.Save first and then append their own body at the returned offset, so the header layout must
 * not change. Byte order is whatever BitConverter uses on the host. The class also maps a few
 * error ids to localized text and splits slash-delimited event strings.
 */
using System;
using System.Text;
using Sellezo.PyroSmart.Instrument.PyroMark.Protocol.Properties;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
    public class Header
    {
        #region Enumerations

        /// <summary>
        /// Error codes travel as Int32 values. Each group counts up by one from its start value:
        /// 10000, 20000, 30000 or 40000. Inserting or removing a member therefore shifts the wire
        /// value of every later member in that group. SUCCEDED is 0 and NONE is 1.
        /// </summary>
        public enum ErrorID
        {
            SUCCEDED = 0,
            NONE,

            INVALID_INPUT = 10000,
            NULL_INPUT,
            INPUT_OUT_OF_RANGE,
            MEMORY_ALLOCATION_FAILED,
            INSTRUMENT_BUSY,
            INSTRUMENT_NO_SUCH_RUN,
            INSTRUMENT_HW_FAILURE,
            INSTRUMENT_FATAL_ERROR,
            INSTRUMENT_IS_RUNNING,
            INSTRUMENT_RUN_ID_MISSMATCH,
            INSTRUMENT_TIME_OUT,
            INSTRUMENT_CORRUPT_CONFIGURATION_FILE,
            INSTRUMENT_TO_MANY_WELLS,
            HW_FAILED_TO_REGULATE_PUMP,
            SW_FAILED_TO_REGULATE_PUMP,
            HW_FAILED_TO_REGULATE_PRESSURE_VALVE,
            HW_FAILED_TO_READ_PRESSURE_VALVE,
            HW_FAILED_TO_READ_PRESSURE,
            SW_FAILED_TO_READ_PRESSURE,
            HW_FAILED_TO_REGULATE_BLOCK_TEMP,
            HW_FAILED_TO_READ_BLOCK_TEMP,
            HW_DISPENSATION_FAILED,
            SW_DISPENSATION_FAILED,
            HW_READ_DISPENSATION_STATUS,
            HW_FAILED_TO_MOVE_XY_BOARD,
            SW_FAILED_TO_MOVE_XY_BOARD,
            HW_FAILED_TO_CHECK_LID,
            HW_FAILED_TO_READ_COOLER_TEMP,
            HW_FAILED_TO_REGULATE_COOLER_TEMP,
            HW_FAILED_TO_REGULATE_MIXER_SPEED,
            HW_FAILED_TO_READ_MIXER_SPEED,
            HW_FAILED_TO_READ_PICTURE,
            HW_FAILED_TO_READ_CHAMBER_TEMP,
            HW_FAILED_TO_READ_XY_MOTOR_STATUS,
            HW_FAILED_TO_READ_HOME_STATUS,
            HW_FAILED_TO_READ_XY_BOARD_POSITION,
            HW_FAILED_TO_TURN_ON_SPEAKER,
            HW_FAILED_TO_TURN_OFF_SPEAKER,
            SW_FAILED_TO_MATCH_BARCODE,
            INSTRUMENT_REGISTRY_ERROR,
            INSTRUMENT_PROTOCOL_ERROR,
            SW_NO_MIXER_OBJECT,
            SW_NO_BLOCK_OBJECT,
            SW_NO_PRESSURE_OBJECT,
            HW_HEATING_BLOCK_ERROR,// temp block specifies error specific HW status

            HW_FAILED_TO_SCAN_BARCODE = 20000,
            HW_FAILED_TO_OPEN_COVER,
            HW_FAILED_TO_CLOSE_COVER,
            HW_FAILED_READ_COVER_STATUS,
            HW_FAILED_TO_READ_ROB_MOTOR_ENCODER,
            HW_FAILED_TO_SET_ROB_MOTOR_ENCODER,
            HW_FAILED_TO_MOVE_ROB_MOTOR,
            HW_FAILED_ROB_MOTOR_HOME_STATUS,
            HW_FAILED_TO_READ_MAIN_FAN_SPEED,
            HW_FAILED_TO_READ_ROB_FAN_SPEED,
            HW_FAILED_TO_READ_ELBOX_FAN_SPEED,
            HW_FAILED_TO_READ_STACKER_STATUS,
            HW_FAILED_TO_READ_STACKER_TEMP,
            HW_FAILED_TO_OPERATE_GRIPPER,
            HW_FAILED_TO_READ_GRIPPER_STATUS,
            SW_FAILED_TO_MOVE_LID_IS_OPEN,
            SW_FAILED_NO_PLATES_IN_STACKER,
            HW_FAILED_TO_READ_MOTOR_STATUS,
            SW_FAILED_MOVE_TIMEOUT,
            SW_FAILED_TO_GRAB_PLATE,
            HW_FAILED_TO_READ_ROBOT_TOP_COVER_STATUS,
            HW_FAILED_TO_INITIALIZE_ROBOT,
            HW_FAILED_TO_SET_CURRENT_LIMIT,
            HW_FAILED_TO_OPERATE_BLOCK_LOCK,
            SW_FAILED_WRONG_NUMBER_OF_PLATES_IN_STACKER,
            SW_ROBOT_ARM_NOT_AT_EXPECTED_POSITION,
            SW_GRIPPER_STATUS_NOT_AS_EXPECTED,
            SW_COVER_STATUS_NOT_AS_EXPECTED,
            SW_EMPTY_BARCODE,
            SW_ENVIRONMENT_TEMP_TO_HIGH,

            DS_MULTI_RUN_NOT_PREPARED = 30000,
            DS_PLATE_RUN_ALREADY_ADDED,
            DS_PLATE_RUN_ALREADY_RUN,
            DS_UNABLE_TO_CONNECT_TO_INSTRUMENT,
            DS_PLATE_RUN_BARCODES_NOT_UNIQUE,
            DS_PLATE_RUN_EMPTY_BARCODE,
            DS_PLATE_RUN_IN_BATCH,
            DS_INSTRUMENT_CONNECTION_LOST,
            DS_RESTORE_BATCH_ABORTED,
            DS_FAILED_TO_TEST_DIPENSING_TIPS,
            INSTRUMENT_CORRUPT_LOG_FILE,    // not really a SQ error
            DS_FAILED_TO_LOCK_PLATERUN,
            DS_FAILED_TO_LOCK_BATCHRUN,

            DB_INTEGRITY_CONSTRAINT_VIOLATED = 40000,
            DB_UNIQUE_CONSTRAINT_VIOLATED,
            DB_INVALID_CURSER_STATE,
        };

        /// <summary>
        /// Values are implicit and count up from MsgID = 0. The header writes them as Int32, so
        /// reordering, inserting or removing a member changes the wire value of every member after
        /// it.
        /// </summary>
        public enum MessageTypeID
        {
            MsgID = 0,
            ProcessCmdID,
            ProcessParamID,
            VersionInfoID,
            StateChangeID,
            MixerEventID,
            PressureEventID,
            RestoreBackupID,
            ErrorEventID,
            BlockTempEventID,
            EnvironmentTempEventID,
            PeltierTempEventID,
            PressureOutOfRangeEventID,
            BlockTempOutOfRangeEventID,
            MixerOutOfRangeEventID,
            LidEventID,
            CameraEventID,
            DispenseEventID,
            EndRestoreBackupEventID,
            ServiceCmdID,
            EndOfRunEventID,
            PictureMsgID,
            MultiRunCmdID,
            NewRunEventID,
            PressureInRangeEventID,
            BlockTempInRangeEventID,
            MixerInRangeEventID,
            InstrumentStatusCmdID,
            InstrumentStatusReplyID,
            RobotServiceCmdID,
            TestDispensationCmdID,
            ContinueMultiRunCmdID,
            EndOfMultiRunEventID,
            NewMultiRunEventID,
            EndOfTestDispensationEventID,
            RobotStatusEventID,
            CommandAckID,
            MetaEventID,
            PingID,
        };

        #endregion

        /// <summary>
        /// The run id always takes exactly this many bytes on the wire. Save truncates longer ids
        /// and pads shorter ones with zero bytes.
        /// </summary>
        private const int          MAX_RUN_ID_LENGTH       = 40;
        /// <summary>
        /// 2 (version) + 4 (type) + 4 (size) + 4 (timestamp) + 40 (run id) = 54.
        /// </summary>
        private const int          HEADER_SIZE             = 54;

        private MessageTypeID      _type;
        /// <summary>
        /// Holds the body length without the header. For example, the acknowledgement sets 8 for
        /// its 4 + 4 body bytes and the status reply sets 9.
        /// </summary>
        private uint               _size;
        private uint               _timestamp;
        private string             _run_id                 = "";  
        /// <summary>
        /// Has no public setter, so only Load or the copy constructor replace this default.
        /// </summary>
        private ushort             _version                = 4;

        // Empty constructor
        public Header()
        {
        }

        // Copy constructor
        public Header( Header obj )
        {
            // Subclass constructors that parse only a body use this to take over a header read
            // earlier, so all five header fields must be copied here.
            _run_id = obj._run_id;
            _version = obj._version;
            _type = obj._type;
            _size = obj._size;
            _timestamp = obj._timestamp;
        }

        /// <summary>
        /// Reads the fields in exactly the order Save writes them. The buffer needs 54 bytes from
        /// offset, and BitConverter throws if there are fewer.
        /// </summary>
        public virtual int Load( byte[] buffer, int offset )
        {
            int index = offset;

            _version = BitConverter.ToUInt16( buffer, index );
            index += 2;
            _type = (MessageTypeID)BitConverter.ToInt32(buffer, index);
            index += 4;
            _size = BitConverter.ToUInt32(buffer, index);
            index += 4;
            _timestamp = BitConverter.ToUInt32(buffer, index);
            index += 4;

            // Each byte becomes one char, so only single-byte characters survive. Zero bytes are
            // skipped wherever they occur, not just at the end. For example, 'R','1',0,'X'
            // followed by zeros yields "R1X".
            StringBuilder inputString = new StringBuilder();
            for(int i = 0; i < MAX_RUN_ID_LENGTH; i++)
            {
                // Read the chars and skip unused chars
                if(buffer[index+i] > 0)
                {
                    inputString.Append((char)buffer[index+i]);
                }
            }
            _run_id = inputString.ToString();

            // Always returns 54, the number of bytes consumed regardless of offset. Subclasses add
            // this to their index before reading their body.
            return HEADER_SIZE;
        }

        /// <summary>
        /// Writes exactly 54 bytes from offset. The buffer must have room for them, or Array.Copy
        /// or the indexer throws.
        /// </summary>
        public virtual int Save( byte[] buffer, int offset )
        {
            int index = offset;

            index += SaveVariable( _version, buffer, index );
            index += SaveVariable( (int)_type, buffer, index );
            index += SaveVariable( _size, buffer, index );
            index += SaveVariable( _timestamp, buffer, index );
            // In the document require this size of the run_id field
            index += SaveVariable(_run_id.ToCharArray(), buffer, index, MAX_RUN_ID_LENGTH);

            // 2 + 4 + 4 + 4 + 40 = 54, matching what Load consumes.
            return index - offset;
        }

        public string RunId
        {
            get { return _run_id; }
            set { _run_id = value; }
        }

        public ushort Version
        {
            get { return _version; }
        }

        public MessageTypeID MessageType
        {
            get { return _type; }
            set { _type = value; }
        }

        public static int HeaderSize
        {
            get { return HEADER_SIZE; }
        }
        
        public virtual uint Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public uint TimeStamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Each SaveVariable overload copies BitConverter's bytes into buffer at offset and returns
        /// how many it wrote: 1 for bool, 2 for short or ushort, 4 for int, uint or float, and 8
        /// for long or ulong. Callers add the result to their running index.
        /// </summary>
        public static int SaveVariable( bool val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy( tmpBuffer, 0, buffer, offset, tmpBuffer.Length );
            return tmpBuffer.Length;
        }

        public static int SaveVariable( int val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy(tmpBuffer, 0, buffer, offset, tmpBuffer.Length);
            return tmpBuffer.Length;
        }

        public static int SaveVariable( uint val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy(tmpBuffer, 0, buffer, offset, tmpBuffer.Length);
            return tmpBuffer.Length;
        }

        public static int SaveVariable( short val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy(tmpBuffer, 0, buffer, offset, tmpBuffer.Length);
            return tmpBuffer.Length;
        }

        public static int SaveVariable( float val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy(tmpBuffer, 0, buffer, offset, tmpBuffer.Length);
            return tmpBuffer.Length;
        }

        public static int SaveVariable( ushort val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy(tmpBuffer, 0, buffer, offset, tmpBuffer.Length);
            return tmpBuffer.Length;
        }

        public static int SaveVariable( long val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy(tmpBuffer, 0, buffer, offset, tmpBuffer.Length);
            return tmpBuffer.Length;
        }

        public static int SaveVariable( ulong val, byte[] buffer, int offset )
        {
            byte[] tmpBuffer = BitConverter.GetBytes(val);
            Array.Copy(tmpBuffer, 0, buffer, offset, tmpBuffer.Length);
            return tmpBuffer.Length;
        }
        
        /// <summary>
        /// Writes a fixed-width text field. All length bytes are zeroed first so the unused tail is
        /// null-padded. Then up to length chars are copied, each cast to a byte, so any char above
        /// 255 keeps only its low byte. It always returns length. For example, "ABC" with length 40
        /// writes 'A', 'B', 'C' and then 37 zero bytes.
        /// </summary>
        public static int SaveVariable( char[] text, byte[] buffer, int offset, int length )
        {
            // clear out the buffer
            for(int j = 0; j < length; j++)
            {
                buffer[offset+j] = 0;
            }
            // Text longer than the field is cut off rather than overrunning into the next field.
            int checksize = Math.Min(length, text.Length);
            for (int i = 0; i < checksize; i++)
            {
                buffer[offset+i] = (byte)text[i];
            }

            return length;
        }

        /// <summary>
        /// Writes a length-prefixed string: a 4-byte uint character count, then one byte per char,
        /// with no terminator. For example, "run" takes 4 + 3 = 7 bytes.
        /// </summary>
        public static int SaveString( string val, byte[] buffer, int offset )
        {
            int newoffset;
            char[] tmpBuffer;
            int y;

            if (val != null) 
	        {
                newoffset = offset;                             
                tmpBuffer = val.ToCharArray();                    

                // The prefix is the char count, which equals the byte count only because each char
                // is written as a single byte.
                newoffset += SaveVariable((uint)val.Length, buffer, newoffset);                   

                for(y=0; y < val.Length; y++)
                {
                    buffer[newoffset++] = (byte) tmpBuffer[y];
                }

                return 4 + val.Length;  
	        }
	        else 
	        {
		        // A null string is written as a zero length with no characters. On the wire it is
		        // identical to "", so LoadString returns "" for both.
		        int newoffset2 = offset; 
                newoffset2 += SaveVariable(0u, buffer, newoffset2);                                  
		        return 4;                                
	        }
        }

        /// <summary>
        /// Reverses SaveString by reading an Int32 count and then one char per byte. It returns
        /// only the string, so callers must advance their index by 4 + result.Length themselves.
        /// </summary>
        public static string LoadString( byte[] buffer, int offset )
        {
            int strlen;
            int newoffset;
            int i;
            StringBuilder builder;

            newoffset = offset;
            strlen = BitConverter.ToInt32(buffer, newoffset);
            newoffset += 4;

            // A negative count, such as a uint prefix above int.MaxValue, or a count larger than
            // the bytes left after the prefix raises ArgumentOutOfRangeException before anything
            // is read.
            if (strlen < 0 || strlen > buffer.Length - newoffset)
            {
                throw new ArgumentOutOfRangeException("buffer");
            }

            builder = new StringBuilder(strlen);

            for(i = 0; i < strlen; i++)
            {
                builder.Append((char)buffer[newoffset++]);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Only three ids have their own text. Every other id, SUCCEDED included, gets the generic
        /// unknown-error message.
        /// </summary>
        public static string ErrorMsgFromId( ErrorID id )
        {
            switch (id)
            {
                case ErrorID.INVALID_INPUT:
                    return Sellezo.PyroSmart.Instrument.PyroMark.Protocol.Properties.LocalizedUserMessages.InvalidErrorInput;
                case ErrorID.NULL_INPUT:
                    return Sellezo.PyroSmart.Instrument.PyroMark.Protocol.Properties.LocalizedUserMessages.InstrumentReceivedNullValue;
                case ErrorID.INSTRUMENT_BUSY:
                    return Sellezo.PyroSmart.Instrument.PyroMark.Protocol.Properties.LocalizedUserMessages.InstrumentIsBusy;
                default:
                    return Sellezo.PyroSmart.Instrument.PyroMark.Protocol.Properties.LocalizedUserMessages.UnknownException;
            }
        }

///////////////////////////////////////////////////////////////////////////
// Used for Temp event messages
///////////////////////////////////////////////////////////////////////////
        public static void ParseString( string txt,
                                        ref long outValue1,
                                        ref long outValue2,
                                        ref long outValue3 )
        {
            // Expects exactly three '/'-separated integers. For example, "250/300/-5" gives 250,
            // 300 and -5. Any other part count throws ApplicationException.
            string delimit = "/";

            // Parse the string and setup correct values
            string[] parsedValues = txt.Split(delimit.ToCharArray());
            if (parsedValues.Length != 3)
            {
                throw new System.ApplicationException(LocalizedUserMessages.InvalidInputString);
            }

            // long.Parse throws on a non-numeric part. Because the values are ref parameters, the
            // outputs assigned before the failing part have already been changed.
            outValue1 = long.Parse(parsedValues[0]);
            outValue2 = long.Parse(parsedValues[1]);
            outValue3 = long.Parse(parsedValues[2]); 
        }

///////////////////////////////////////////////////////////////////////////
// Used for Error event messages
///////////////////////////////////////////////////////////////////////////
        public static void ParseString( string txt,
                                        ref string outValue1,
                                        ref bool outValue2  )
        {
            // Expects exactly two parts, the error text and a flag. For example, "Lid open/1"
            // gives "Lid open" and true. The error text itself therefore cannot contain '/'.
            string delimit = "/";

            // Parse the string and setup correct values (the real error and if it is an error or not
            string[] parsedValues = txt.Split(delimit.ToCharArray());
            if (parsedValues.Length != 2)
            {
                throw new System.ApplicationException(LocalizedUserMessages.InvalidInputString);
            }

            outValue1 = parsedValues[0];
            // Only the exact string "1" counts as true. "0", "true" and " 1" all give false.
            if( parsedValues[1] == "1" )
            {
                outValue2 = true;
            }
            else
            {
                outValue2 = false;
            }
        }

    }
}
