/*
 * Turns a received event message into a typed event object and routes it to the matching callback
 * of an event listener. The transaction supplies the already-parsed header, whose message type
 * selects the case, and the transaction number passed along with most events. The buffer and
 * offset supply the event payload, which each event constructor reads after copying the header.
 * Every case returns whatever its callback returns, and any type without a case yields false, so
 * the caller can tell handled events from ignored ones.
 */
namespace PririRa.IDMD.Protocol
{
	using global::PririRa.Instrument.IDMD.Protocol;

	/// <summary>
	/// Creates event messages from received data and passes them on to an event listener.
	/// </summary>
	public class MessageCreator
	{
		/// <summary>
		/// Builds the event carried by the transaction and hands it to the listener.
		/// </summary>
		/// <param name="listener">The listener that receives the event.</param>
		/// <param name="transaction">The transaction holding the message header.</param>
		/// <param name="buffer">The received data.</param>
		/// <param name="offset">The position of the event data in the buffer.</param>
		/// <returns>The listener's result, or false if the event was not handled.</returns>
		public static bool ExecuteEvent(IEventListener listener, Transaction transaction,
			byte[] buffer, int offset)
		{
			// Checked before any event is built, so a missing listener costs no parsing and the
			// event is reported as not handled.
			if (listener == null)
				return false;

			// The header was read earlier, so offset must already point past it at the payload; if
			// the buffer begins with a serialized Header, that is Header.HeaderSize, 2 + 4 + 4 + 4
			// + 40 = 54 bytes in.
			switch (transaction.Message.MessageType)
			{
				case Header.MessageTypeID.StateChangeID:
				{
					StateChangeEvent stateChng = new StateChangeEvent(transaction.Message, buffer, offset);
					return listener.StateChangeEvent(transaction.TransactionNumber, stateChng);
				}	
				// The four regulation types below share one RegulationEvent layout and only the
				// listener callback tells them apart, so a new type of this kind needs its own
				// case and callback rather than a new parser.
				case Header.MessageTypeID.BlockTempEventID:
				{
					RegulationEvent blockTempEvent = new RegulationEvent(transaction.Message, buffer, offset);
					return listener.BlockTempEvent(transaction.TransactionNumber, blockTempEvent);
				}	
				case Header.MessageTypeID.EnvironmentTempEventID:
				{
					RegulationEvent environmentTempEvent = new RegulationEvent(transaction.Message, buffer, offset);					
					return listener.EnvironmentTempEvent(transaction.TransactionNumber, environmentTempEvent);
				}	
				case Header.MessageTypeID.MixerEventID:
				{
					RegulationEvent mixerEvent = new RegulationEvent(transaction.Message, buffer, offset);
					return listener.MixerEvent(transaction.TransactionNumber, mixerEvent);
				}	
				case Header.MessageTypeID.PressureEventID:
				{
					RegulationEvent pressureEvent = new RegulationEvent(transaction.Message, buffer, offset);
					return listener.PressureEvent(transaction.TransactionNumber, pressureEvent);
				}	
                // All six in-range and out-of-range cases use RegulationRangeEvent and are
                // likewise told apart only by the callback they reach.
                case Header.MessageTypeID.PressureInRangeEventID:
                {
                    RegulationRangeEvent pressureInRangeEvent = 
                        new RegulationRangeEvent(transaction.Message, buffer, offset);
                    return listener.PressureInRangeEvent(transaction.TransactionNumber, pressureInRangeEvent);
                }	
				case Header.MessageTypeID.PressureOutOfRangeEventID:
				{
					RegulationRangeEvent pressureOutOfRangeEvent = 
                        new RegulationRangeEvent(transaction.Message, buffer, offset);
					return listener.PressureOutOfRangeEvent(transaction.TransactionNumber, pressureOutOfRangeEvent);
				}	
				case Header.MessageTypeID.MixerOutOfRangeEventID:
				{
					RegulationRangeEvent mixerOutOfRangeEvent = 
                        new RegulationRangeEvent(transaction.Message, buffer, offset);
					return listener.MixerOutOfRangeEvent(transaction.TransactionNumber, mixerOutOfRangeEvent);
				}	
                case Header.MessageTypeID.MixerInRangeEventID:
                {
                    RegulationRangeEvent mixerInRangeEvent = 
                        new RegulationRangeEvent(transaction.Message, buffer, offset);
                    return listener.MixerInRangeEvent(transaction.TransactionNumber, mixerInRangeEvent);
                }	
                case Header.MessageTypeID.BlockTempInRangeEventID:
                {
                    RegulationRangeEvent blockTempInRangeEvent = 
                        new RegulationRangeEvent(transaction.Message, buffer, offset);
                    return listener.BlockTempInRangeEvent(transaction.TransactionNumber, blockTempInRangeEvent);
                }	
                case Header.MessageTypeID.BlockTempOutOfRangeEventID:
                {
                    RegulationRangeEvent blockTempOutOfRangeEvent = 
                        new RegulationRangeEvent(transaction.Message, buffer, offset);
                    return listener.BlockTempOutOfRangeEvent(transaction.TransactionNumber, 
                        blockTempOutOfRangeEvent);
                }
	
	
				// DispenseEvent reads one byte at offset as the reagent character and a 32-bit
				// well number from the next four bytes in the machine's byte order via
				// BitConverter; offset 54 gives the reagent at byte 54 and the well at bytes 55 to
				// 58.
				case Header.MessageTypeID.DispenseEventID:
				{
					DispenseEvent DispensedEvent = 
                        new DispenseEvent(transaction.Message, buffer, offset);
					return listener.DispenseEvent(transaction.TransactionNumber, DispensedEvent);
				}	
				case Header.MessageTypeID.LidEventID:
				{
					LidEvent lidEvent = new LidEvent(transaction.Message, buffer, offset);
					return listener.LidEvent(transaction.TransactionNumber, lidEvent);
				}	
                // These run-level notifications carry no payload here: the buffer is not read, and
                // the listener gets only the header, without the transaction number.
                case Header.MessageTypeID.NewRunEventID:
                {
                    return listener.NewRunEvent(transaction.Message);
                }	
				case Header.MessageTypeID.EndOfRunEventID:
				{
					return listener.EndOfRunEvent(transaction.Message);
				}	
                case Header.MessageTypeID.EndRestoreBackupEventID:
				{
					return listener.EndRestoreBackupEvent(transaction.Message);
				}	
				case Header.MessageTypeID.ErrorEventID:
				{
					ErrorEvent errorMsg = new ErrorEvent(transaction.Message, buffer, offset);
					return listener.ErrorEvent(transaction.TransactionNumber, errorMsg);
				}	
				case Header.MessageTypeID.CameraEventID:
				{
					CameraEvent cameraEvent = new CameraEvent(transaction.Message, buffer, offset);
					return listener.CameraEvent(transaction.TransactionNumber, cameraEvent);
				}	
                case Header.MessageTypeID.EndOfTestDispensationEventID:
                {
                    EndOfTestDispensationEvent endOfTestDispensationEvent = 
                        new EndOfTestDispensationEvent(transaction.Message, buffer, offset);
                    return listener.EndOfTestDispensationEvent(transaction.TransactionNumber, endOfTestDispensationEvent);
                }	
			}

			// Reached by event types with no case above, such as PeltierTempEventID,
			// RobotStatusEventID or EndOfMultiRunEventID, and by command and reply types such as
			// ProcessCmdID or PingID.
			return false;
		}
	}
}
