/*
 * Wraps an InstrumentClient as a designer component. Public methods connect to an instrument and
 * start, pause, resume or stop runs, test dispensation, restore backups and shut it down, while
 * the client calls back through the IEventListener methods, most of which forward to a matching C#
 * event. A few fields carry state between the two sides: lastRunId picks the run for Pause, Resume
 * and Stop; newRunStarted, set by NewRunEvent and cleared by EndOfRunEvent, decides whether
 * ErrorEvent disconnects and whether a network address change is reported as a lost connection.
 * Run and Shutdown open their own connection, and several callbacks close it again.
 */
using System;
using System.Net.NetworkInformation;
using PririRa.Instrument.IDMD.Protocol;
using PririRa.IDMD.Protocol;

namespace PririRa.Instrument.IDMD.Client {
    public class InstrumentManager : System.ComponentModel.Component, IEventListener {

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;
        private InstrumentClient client;
        private ProcessParameters processParameters;
        /// <summary>
        /// Passed as is to OnEndOfRunEvent subscribers when a run ends.
        /// </summary>
        private bool succeeded;
        /// <summary>
        /// True between NewRunEvent and EndOfRunEvent; ErrorEvent and the address-change handler
        /// read it.
        /// </summary>
        private bool newRunStarted;
        /// <summary>
        /// Run id that Pause, Resume and Stop send; Run sets it from the parameters and
        /// RestoreBackup sets it to the backup name.
        /// </summary>
        private String lastRunId;
        /// <summary>
        /// Cleared by the constructors and by Run, set once a connection-lost event has been
        /// raised.
        /// </summary>
        private bool connectionErrorAlreadyCalled;

        /// <summary>
        /// Adding this component to the container lets the container's disposal dispose it too. The
        /// static NetworkAddressChanged handler stays attached until
        /// destroyNetworkAddressChangedEvent is called; Dispose does not remove it.
        /// </summary>
        public InstrumentManager(System.ComponentModel.IContainer container) {
            client = new InstrumentClient();
            lastRunId = "";
            container.Add(this);
            InitializeComponent();
            // The listener is set before any Connect call, so every callback from the client lands
            // in this instance.
            client.EventListener = this;
            System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
            connectionErrorAlreadyCalled = false;        
        }

        /// <summary>
        /// Same setup as the container constructor, without registering in a container; the owner
        /// must call destroyNetworkAddressChangedEvent to detach the network handler.
        /// </summary>
        public InstrumentManager() {
            client = new InstrumentClient();
            lastRunId = "";
            InitializeComponent();
            client.EventListener = this;
            System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
            connectionErrorAlreadyCalled = false;        
        }

        public void Connect(String url, int port) {
            client.Connect(url, port, 1);
        }

        public void Disconnect() {
            client.Disconnect();
        }

        /// <summary>
        /// Order matters: the run id and the reset error flag must be in place before the client
        /// connects and starts, so later Pause/Resume/Stop calls and connection-lost reports refer
        /// to this run.
        /// </summary>
        public void Run(ProcessParameters param, String url, int port) {
            processParameters = param;
            lastRunId = processParameters.RunId;
            connectionErrorAlreadyCalled = false;
            client.Connect(url, port, 1);    
            client.Run(param);
        }

        /// <summary>
        /// Uses lastRunId, so it targets the run from the most recent Run or RestoreBackup call.
        /// </summary>
        public void Pause() {
            client.Pause(lastRunId);
        }

        public void Resume() {
            client.Resume(lastRunId);
        }

        public void Stop() {
            client.StopRun(lastRunId);
        }

        public InstrumentStatusReply.InstrumentStatus InstrumentStatus() {
            return client.InstrumentStatus();
        }

        public void TestDispensation() {
            client.TestDispensation();
        }

        /// <summary>
        /// Returns true once the host stops answering pings after the shutdown command. Trace:
        /// TimeOut starts at 5, each successful ping is followed by a 3000 ms sleep, so five
        /// answered pings take about 15 seconds before false is returned. The client is
        /// disconnected on both paths.
        /// </summary>
        public Boolean Shutdown(String url, int port) {
            client.Connect(url, port, 1);
            client.Shutdown();
            int TimeOut = 5;
            Ping pingSender = new Ping();
            while (TimeOut > 0) {
                // Any reply status other than Success counts as the instrument having gone down.
                PingReply reply = pingSender.Send(url);
                if (reply.Status != IPStatus.Success) {
                    client.Disconnect();
                    return true;
                }
                System.Threading.Thread.Sleep(3000);
                TimeOut--;
            }
            client.Disconnect();
            return false;
        }

        /// <summary>
        /// Storing the backup name as lastRunId makes Pause, Resume and Stop address the restore.
        /// </summary>
        public void RestoreBackup(String name) {
            lastRunId = name;
            client.RestoreBackup(name, 1);
        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the Component base
        /// finish.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region COMPONENT DESIGNER
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region EVENT LISTENER
        /// <summary>
        /// Each event stays null until subscribed; the listener methods below check for that before
        /// invoking.
        /// </summary>
        public delegate void newRunStartedDelegate(String runId);
        public event newRunStartedDelegate OnNewRunEvent;
        public delegate void endOfRunDelegate(Boolean succeeded, uint timeStamp);
        public event endOfRunDelegate OnEndOfRunEvent;
        public delegate void errorEventDelegate(long transaction_number, ErrorEvent e);
        public event errorEventDelegate OnErrorEvent;
        public delegate void dispensationDelegate(long transaction_number, int well, char reagent, long timeStamp);
        public event dispensationDelegate OnDispensationEvent;
        public delegate void stateChangeDelegate(long transaction_number, String stateName, long timeStamp);
        public event stateChangeDelegate OnStateChangeEvent;
        public delegate void blockTempDelegate(long transaction_number, float value, long timeStamp);
        public event blockTempDelegate OnBlockTempEvent;
        public delegate void blockTempOutOfRangeDelegate(long transaction_number, float value, long timeStamp);
        public event blockTempOutOfRangeDelegate OnBlockTempOutOfRangeEvent;
        public delegate void blockTempInRangeDelegate(long transaction_number, float value, long timeStamp);
        public event blockTempInRangeDelegate OnBlockTempInRangeEvent;
        public delegate void mixerSpeedDelegate(long transaction_number, float value, long timeStamp);
        public event mixerSpeedDelegate OnMixerSpeedEvent;
        public delegate void mixerSpeedInRangeDelegate(long transaction_number, float value, long timeStamp);
        public event mixerSpeedInRangeDelegate OnMixerSpeedInRangeEvent;
        public delegate void mixerSpeedOutOfRangeDelegate(long transaction_number, float value, long timeStamp);
        public event mixerSpeedOutOfRangeDelegate OnMixerSpeedOutOfRangeEvent;
        public delegate void pressureDelegate(long transaction_number, float value, long timeStamp);
        public event pressureDelegate OnPressureEvent;
        public delegate void pressureInRangeDelegate(long transaction_number, float value, long timeStamp);
        public event pressureInRangeDelegate OnPressureInRangeEvent;
        public delegate void pressureOutOfRangeDelegate(long transaction_number, float value, long timeStamp);
        public event pressureOutOfRangeDelegate OnPressureOutOfRangeEvent;
        public delegate void cameraDelegate(long transaction_number, System.Collections.ArrayList picture, long timeStamp);
        public event cameraDelegate OnCameraEvent;
        public delegate void endOfTestDispensationEventDelegate(long transaction_number, EndOfTestDispensationEvent.STATUS_TYPE status);
        public event endOfTestDispensationEventDelegate OnEndTestDispensationEvent;        
        public delegate void endRestoreBackupDelegate();
        public event endRestoreBackupDelegate OnEndRestoreBackup;
        public delegate void connectionListDelegate(System.Net.Sockets.SocketException e);
        public event connectionListDelegate OnConnectionLostEvent;
        public delegate void lidEventDelegate(long transactionNumber, long timeStamp, Boolean reagentChamberLidOpen, Boolean robotLidOpen, Boolean stackerOpen);
        public event lidEventDelegate OnLidEvent;

        /// <summary>
        /// Like most forwarders here, returns true only when a subscriber was called. The timestamp
        /// passes through an int cast before widening to the delegate's long parameter.
        /// </summary>
        public bool BlockTempEvent(uint transaction_number, RegulationEvent obj) {
            if (OnBlockTempEvent != null) {
                OnBlockTempEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool MixerOutOfRangeEvent(uint transaction_number, RegulationRangeEvent obj) {
            if (OnMixerSpeedOutOfRangeEvent != null) {
                OnMixerSpeedOutOfRangeEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Nothing is forwarded; environment temperature has no event and the call always returns
        /// false.
        /// </summary>
        public bool EnvironmentTempEvent(uint transaction_number, RegulationEvent obj) {
            return false;
        }

        /// <summary>
        /// Returns false even when a subscriber was invoked, unlike most other forwarders.
        /// </summary>
        public bool LidEvent(uint transaction_number, PririRa.IDMD.Protocol.LidEvent obj) {
            OnLidEvent?.Invoke(transaction_number, (int)obj.TimeStamp, obj.ReagentChamberLidOpen, obj.RobotLidOpen, obj.StackerOpen);
            return false;
        }

        public bool MixerInRangeEvent(uint transaction_number, RegulationRangeEvent obj) {
            if (OnMixerSpeedInRangeEvent != null) {
                OnMixerSpeedInRangeEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clearing newRunStarted first stops later address changes from being reported and makes
        /// later errors disconnect. The client is disconnected whether or not anyone subscribed.
        /// </summary>
        public bool EndOfRunEvent(Header obj) {
            newRunStarted = false;
            if (OnEndOfRunEvent != null) {
                OnEndOfRunEvent(succeeded, obj.TimeStamp);
            }
            client.Disconnect();
            return false;
        }

        /// <summary>
        /// Always returns false, even when the state change was delivered.
        /// </summary>
        public bool StateChangeEvent(uint transaction_number, PririRa.IDMD.Protocol.StateChangeEvent obj) {
            if (OnStateChangeEvent != null) {
                OnStateChangeEvent(transaction_number, obj.StateName, (int)obj.TimeStamp);
            }
            return false;
        }

        public bool DispenseEvent(uint transaction_number, PririRa.Instrument.IDMD.Protocol.DispenseEvent obj) {
            if (OnDispensationEvent != null) {
                OnDispensationEvent(transaction_number, obj.Well, obj.Reagent, obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool PressureOutOfRangeEvent(uint transaction_number, RegulationRangeEvent obj) {
            if (OnPressureOutOfRangeEvent != null) {
                OnPressureOutOfRangeEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setting newRunStarted before notifying enables connection-lost reports on address
        /// changes and keeps ErrorEvent from disconnecting during the run.
        /// </summary>
        public bool NewRunEvent(Header obj) {
            newRunStarted = true;
            if (OnNewRunEvent != null) {
                OnNewRunEvent(obj.RunId);
                return true;
            }
            return false;
        }

        public bool BlockTempOutOfRangeEvent(uint transaction_number, RegulationRangeEvent obj) {
            if (OnBlockTempOutOfRangeEvent != null) {
                OnBlockTempOutOfRangeEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool EndRestoreBackupEvent(Header obj) {
            if (OnEndRestoreBackup != null) {
                OnEndRestoreBackup();
                return true;
            }
            return false;
        }

        public bool PressureEvent(uint transaction_number, RegulationEvent obj) {
            if (OnPressureEvent != null) {
                OnPressureEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Outside a run the connection is closed before subscribers hear of the error; during a
        /// run it is left open.
        /// </summary>
        public bool ErrorEvent(uint transaction_number, PririRa.Instrument.IDMD.Protocol.ErrorEvent obj) {
            if (!newRunStarted) {
                Disconnect();
            }
            if (OnErrorEvent != null) {
                OnErrorEvent(transaction_number, obj);
                return true;
            }
            return false;
        }

        public bool PressureInRangeEvent(uint transaction_number, RegulationRangeEvent obj) {
            if (OnPressureInRangeEvent != null) {
                OnPressureInRangeEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool BlockTempInRangeEvent(uint transaction_number, RegulationRangeEvent obj) {
            if (OnBlockTempInRangeEvent != null) {
                OnBlockTempInRangeEvent(transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the other handlers, the transaction number is cast to int first, so in an
        /// unchecked context 4294967295 arrives as -1.
        /// </summary>
        public bool MixerEvent(uint transaction_number, RegulationEvent obj) {
            if (OnMixerSpeedEvent != null) {
                OnMixerSpeedEvent((int)transaction_number, obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool CameraEvent(uint transaction_number, PririRa.Instrument.IDMD.Protocol.CameraEvent obj) {
            if (OnCameraEvent != null) {
                OnCameraEvent(transaction_number, obj.Picture, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The client is disconnected only when a subscriber exists; without one the connection
        /// stays open.
        /// </summary>
        public bool EndOfTestDispensationEvent(uint transaction_number, PririRa.Instrument.IDMD.Protocol.EndOfTestDispensationEvent obj) {
            if (OnEndTestDispensationEvent != null) {
                OnEndTestDispensationEvent(transaction_number, obj.Status);
                client.Disconnect();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Detaches the static handler added by the constructors; without this the static event
        /// keeps this instance reachable.
        /// </summary>
        public void destroyNetworkAddressChangedEvent() {
            System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
        }

        public void SendConnectionError(System.Net.Sockets.SocketException err) {
            // This fires at most once per run, since Run resets the flag. Later socket errors
            // and address changes in the same run go unreported.
            if (OnConnectionLostEvent != null && !connectionErrorAlreadyCalled) {
                connectionErrorAlreadyCalled = true;
                OnConnectionLostEvent(err);
            }
        }

        /// <summary>
        /// Reports only during a run and only if no loss was reported yet; the SocketException is
        /// freshly built, not taken from a failed socket call.
        /// </summary>
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e) {    
            if (!connectionErrorAlreadyCalled && newRunStarted) {        
                SendConnectionError(new System.Net.Sockets.SocketException());
            }                        
        }
        #endregion
    }
}
