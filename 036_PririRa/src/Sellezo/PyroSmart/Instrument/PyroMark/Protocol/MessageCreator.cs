/*
 * Routes an incoming event message to the matching IEventListener callback. The header already
 * parsed into transaction.Message selects the case. For events with a body, that body is parsed
 * from buffer at offset by the event type's (header, buffer, offset) constructor and passed on
 * with the transaction number. The listener's return value becomes the result. A null listener, or
 * a message type with no case here, gives false.
 */
namespace Sellezo.PyroSmart.Instrument.PyroMark.Protocol
{
/// <summary>
/// Utility class with methods helping the client to
/// handle the protocol.
/// </summary>
public class MessageCreator
{
	// Input buffer need to pass offset, since it will still be used by the server
    public static bool ExecuteEvent(IEventListener listener, Transaction transaction, byte[] buffer, int offset) 
	{
        // With no listener, nothing is parsed and false is returned.
        if (listener != null) {
			// Only the header's message type decides the case, so the buffer contents must
			// actually match that type.
			switch (transaction.Message.MessageType) 
			{
				// Block temperature, environment temperature, mixer and pressure events all share
				// the RegulationEvent body and differ only in which callback gets it.
				case Header.MessageTypeID.BlockTempEventID: 
					{
                        RegulationEvent regulationEvent = new RegulationEvent(transaction.Message, buffer, offset);
                        return listener.BlockTempEvent(transaction.TransactionNumber, regulationEvent);
					}
				case Header.MessageTypeID.EnvironmentTempEventID: 
					{
						RegulationEvent regulationEvent = new RegulationEvent(transaction.Message, buffer, offset);
                        return listener.EnvironmentTempEvent(transaction.TransactionNumber, regulationEvent);
					}

				case Header.MessageTypeID.MixerEventID: 
					{
						RegulationEvent regulationEvent = new RegulationEvent(transaction.Message, buffer, offset);
                        return listener.MixerEvent(transaction.TransactionNumber, regulationEvent);
					}

				case Header.MessageTypeID.PressureEventID: 
					{
						RegulationEvent regulationEvent = new RegulationEvent(transaction.Message, buffer, offset);
                        return listener.PressureEvent(transaction.TransactionNumber, regulationEvent);
					}

				// All six in-range and out-of-range events are parsed as a RegulationRangeEvent,
				// which is a length-prefixed info string followed by a float.
				case Header.MessageTypeID.PressureInRangeEventID: 
					{
						RegulationRangeEvent regulationRangeEvent = new RegulationRangeEvent(transaction.Message, buffer, offset);
                        return listener.PressureInRangeEvent(transaction.TransactionNumber, regulationRangeEvent);
					}

				case Header.MessageTypeID.PressureOutOfRangeEventID: 
					{
						RegulationRangeEvent regulationRangeEvent = new RegulationRangeEvent(transaction.Message, buffer, offset);
						return listener.PressureOutOfRangeEvent(transaction.TransactionNumber, regulationRangeEvent);
					}
				
				case Header.MessageTypeID.MixerInRangeEventID: 
					{
						RegulationRangeEvent regulationRangeEvent = new RegulationRangeEvent(transaction.Message, buffer, offset);
                        return listener.MixerInRangeEvent(transaction.TransactionNumber, regulationRangeEvent);
					}
				
				case Header.MessageTypeID.MixerOutOfRangeEventID: 
					{
						RegulationRangeEvent regulationRangeEvent = new RegulationRangeEvent(transaction.Message, buffer, offset);
						return listener.MixerOutOfRangeEvent(transaction.TransactionNumber, regulationRangeEvent);
					}
				
				case Header.MessageTypeID.BlockTempInRangeEventID: 
					{
						RegulationRangeEvent regulationRangeEvent = new RegulationRangeEvent(transaction.Message, buffer, offset);
						return listener.BlockTempInRangeEvent(transaction.TransactionNumber, regulationRangeEvent);
					}

				case Header.MessageTypeID.BlockTempOutOfRangeEventID: 
					{
						RegulationRangeEvent regulationRangeEvent = new RegulationRangeEvent(transaction.Message, buffer, offset);
                        return listener.BlockTempOutOfRangeEvent(transaction.TransactionNumber, regulationRangeEvent);
					}

				case Header.MessageTypeID.DispenseEventID: 
					{
						DispenseEvent dispenseEvent = new DispenseEvent(transaction.Message, buffer, offset);
						return listener.DispenseEvent(transaction.TransactionNumber, dispenseEvent);
					}

				case Header.MessageTypeID.LidEventID: 
					{
						LidEvent lidEvent = new LidEvent(transaction.Message, buffer, offset);
						return listener.LidEvent(transaction.TransactionNumber, lidEvent);
					}

				case Header.MessageTypeID.StateChangeID: 
					{
						StateChangeEvent stateChangeEvent = new StateChangeEvent(transaction.Message, buffer, offset);
						return listener.StateChangeEvent(transaction.TransactionNumber, stateChangeEvent);
					}

				// This case and the two after it parse no body and pass only the header, without
				// the transaction number.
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
				
				// The body is parsed into an ErrorEvent before the listener sees it.
				case Header.MessageTypeID.ErrorEventID: 
				{
						ErrorEvent errorEvent = new ErrorEvent(transaction.Message, buffer, offset);
						return listener.ErrorEvent(transaction.TransactionNumber, errorEvent);
					}

                case Header.MessageTypeID.CameraEventID:
                {
                    CameraEvent cameraEvent = new CameraEvent(transaction.Message, buffer, offset);
                    return listener.CameraEvent(transaction.TransactionNumber, cameraEvent);
                }

				// The body is parsed into an EndOfTestDispensationEvent before the listener sees
				// it.
				case Header.MessageTypeID.EndOfTestDispensationEventID:
				{
					EndOfTestDispensationEvent testDispensationEvent = new EndOfTestDispensationEvent(transaction.Message, buffer, offset);
					return listener.EndOfTestDispensationEvent(transaction.TransactionNumber, testDispensationEvent);
                }
			
			}
        }
        // Reached for any type without a case above, such as commands, CommandAck,
        // InstrumentStatusReply or VersionInfo. The caller cannot tell this apart from a listener
        // that returned false.
        return false;
    }

}

}
