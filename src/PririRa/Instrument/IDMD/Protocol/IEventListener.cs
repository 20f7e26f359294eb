/*
 * Defines the callbacks an implementer provides to receive instrument protocol events. Most take a
 * transaction number and an event object from PririRa.IDMD.Protocol and return a bool. Three
 * run-level callbacks take only a Header, and one passes on socket failures.
 */
using System;
using System.Net.Sockets;
using PririRa.IDMD.Protocol;

namespace PririRa.Instrument.IDMD.Protocol
{
    public interface IEventListener
    {
        /// <summary>
        /// The global:: prefix makes PririRa resolve from the root namespace, so these types come
        /// from PririRa.IDMD.Protocol. Environment temperature has a plain regulation callback but,
        /// unlike pressure, mixer and block temperature, no in-range or out-of-range variant below.
        /// </summary>
        bool PressureEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationEvent obj);
        bool MixerEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationEvent obj);
        bool EnvironmentTempEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationEvent obj);
        bool BlockTempEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationEvent obj);
        bool PressureInRangeEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationRangeEvent obj);
        bool MixerInRangeEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationRangeEvent obj);
        bool BlockTempInRangeEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationRangeEvent obj);
        bool PressureOutOfRangeEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationRangeEvent obj);
        bool MixerOutOfRangeEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationRangeEvent obj);
        bool BlockTempOutOfRangeEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.RegulationRangeEvent obj);
        bool DispenseEvent(UInt32 transaction_number, DispenseEvent obj);
        bool LidEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.LidEvent obj);
        bool StateChangeEvent(UInt32 transaction_number, global::PririRa.IDMD.Protocol.StateChangeEvent obj);
        /// <summary>
        /// These run-level callbacks get a Header in place of a transaction number and event
        /// object.
        /// </summary>
        bool NewRunEvent(Header obj);
        bool EndOfRunEvent(Header obj);
        bool EndRestoreBackupEvent(Header obj);
        bool ErrorEvent(UInt32 transaction_number, ErrorEvent obj);
        bool CameraEvent(UInt32 transaction_number, CameraEvent obj);
        bool EndOfTestDispensationEvent(UInt32 transaction_number, EndOfTestDispensationEvent obj);
        /// <summary>
        /// This is the only callback with no return value, and it hands the SocketException itself
        /// to the implementer.
        /// </summary>
        void SendConnectionError(SocketException err);
    }
}
