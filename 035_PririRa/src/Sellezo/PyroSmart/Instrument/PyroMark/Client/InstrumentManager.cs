/*
 * Wraps an InstrumentClient so a component host can drive an instrument: connect, start, pause,
 * resume and stop a run, read status, run a test dispensation, shut it down and restore a backup.
 * Both constructors register this manager as the client's event listener. Each IEventListener
 * callback unpacks a protocol event into plain values and raises the matching public event, and
 * most return true only when a subscriber was attached. Run and RestoreBackup set the id that
 * Pause, Resume and Stop later send, so one of them must come first. _is_running is set by
 * NewRunEvent and cleared by EndOfRunEvent, and ErrorEvent reads it to decide whether to
 * disconnect.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using Sellezo.PyroSmart.Instrument.PyroMark.Protocol;

namespace Sellezo.PyroSmart.Instrument.PyroMark.Client
{
    public class InstrumentManager : System.ComponentModel.Component, IEventListener
    {
        //Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Parameters of the latest Run call; its RunId is copied into _run_id at the same time.
        /// </summary>
        private ProcessParameters _param;
        /// <summary>
        /// Single client shared by every method here; it is connected on demand by Connect, Run and
        /// Shutdown.
        /// </summary>
        private InstrumentClient _client = new InstrumentClient();
        /// <summary>
        /// Id sent by Pause, Resume and StopRun; empty until Run or RestoreBackup assigns it, and
        /// RestoreBackup overwrites it with the backup name.
        /// </summary>
        private string _run_id = "";

        /// <summary>
        /// Value handed to OnEndOfRunEvent subscribers as the run status; it starts as false.
        /// </summary>
        private bool _run_status = false;
        /// <summary>
        /// True from NewRunEvent until EndOfRunEvent; ErrorEvent disconnects only while this is
        /// false.
        /// </summary>
        private bool _is_running = false;

        #region Methods
        /// <summary>
        /// Adding to the container makes the container's disposal dispose this component too.
        /// </summary>
        public InstrumentManager(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            // Without this assignment the client's events would not reach the handlers below and
            // no public event would fire.
            _client.EventListener = this;
        }

        public InstrumentManager()
        {
            InitializeComponent();
            _client.EventListener = this;
        }

        /// <summary>
        /// The same literal third argument is passed by Run and Shutdown when they connect.
        /// </summary>
        public void Connect(string url, int port)
        {
            _client.Connect(url, port, 1);
        }

        public void Disconnect()
        {
            _client.Disconnect();
        }

        /// <summary>
        /// The run id is stored before connecting so later Pause, Resume and Stop calls target this
        /// run; progress then arrives through the event callbacks.
        /// </summary>
        public void Run(ProcessParameters param, string url, int port)
        {
            _param = param;
            _run_id = _param.RunId;

            _client.Connect(url, port, 1);
            _client.Run(param);

        }


        /// <summary>
        /// Before any Run or RestoreBackup this sends the initial empty id.
        /// </summary>
        public void Pause()
        {
            _client.Pause(_run_id);
        }

        public void Resume()
        {
            _client.Resume(_run_id);
        }

        public void Stop()
        {
            _client.StopRun(_run_id);
        }

        /// <summary>
        /// Returns the client's status as is, with no caching.
        /// </summary>
        public InstrumentStatusReply.InstrumentStatus InstrumentStatus()
        {
            // Get the Instrument status
            return _client.InstrumentStatus();

        }

        public void TestDispensation()
        {
            _client.TestDispensation();
        }

        /// <summary>
        /// Connects, requests shutdown, then pings the host up to 5 times, 3 s apart; the first
        /// TimedOut reply is taken as the instrument having gone down and returns true. If all 5
        /// pings answer, it waits about 15 s and returns false. Both paths disconnect.
        /// </summary>
        public bool Shutdown(string url, int port)
        {
            _client.Connect(url, port, 1);

            _client.Shutdown();

            int n = 5;
            Ping px = new Ping();
                       
            while(n > 0)
            {
                PingReply rep = px.Send(url);
                // Only TimedOut ends the loop early; other failure statuses count as the host
                // still being up.
                if (rep.Status == IPStatus.TimedOut)
                {
                    _client.Disconnect();
                    return true;
                }
                n--;
                // The sleep also follows the fifth attempt, so the false path waits 5 × 3000 ms.
                Thread.Sleep(3000);

            }

            _client.Disconnect();

            return false;
        }

        /// <summary>
        /// Stores the backup name as the current id, so a later Pause, Resume or Stop sends that
        /// name; completion is reported through EndRestoreBackupEvent.
        /// </summary>
        public void RestoreBackup(string name)
        {
            _run_id= name;
            _client.RestoreBackup(name, 1u);
        }

        #endregion

        #region void Dispose( bool disposing )

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion


        #region  IEventListener Members

        /// <summary>
        /// Narrows Value to float and TimeStamp to int; the int cast keeps only the low 32 bits
        /// before widening to the delegate's long parameter.
        /// </summary>
        public bool BlockTempEvent(UInt32 transaction_number, RegulationEvent obj)
        {
            // Invoke the delegate.
            if (this.OnBlockTempEvent != null)
            {
                OnBlockTempEvent(transaction_number,(float)obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;

        }

        public bool MixerOutOfRangeEvent(UInt32 transaction_number, RegulationRangeEvent obj)
        {
            if (this.OnMixerSpeedOutOfRangeEvent != null)
            {
                OnMixerSpeedOutOfRangeEvent(transaction_number, (float)obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raises nothing and always returns false; no public event exists for environment
        /// temperature.
        /// </summary>
        public bool EnvironmentTempEvent(UInt32 transaction_number, RegulationEvent obj)
        {
            return false;
        }

        /// <summary>
        /// Raises OnLidEvent when subscribed, passing the three open flags, but returns false
        /// either way.
        /// </summary>
        public bool LidEvent(UInt32 transaction_number, Protocol.LidEvent obj)
        {
            if (this.OnLidEvent != null)
            {
                OnLidEvent(transaction_number, (int)obj.TimeStamp, obj.ReagentChamberLidOpen, obj.RobotLidOpen, obj.StackerOpen);
            }
            return false;
        }

        public bool MixerInRangeEvent(UInt32 transaction_number, RegulationRangeEvent obj)
        {
            if (this.OnMixerSpeedInRangeEvent != null)
            {
                OnMixerSpeedInRangeEvent(transaction_number, (float)obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears _is_running before notifying, so subscribers already see the run as ended, and
        /// disconnects after subscribers return; it always reports false.
        /// </summary>
        public bool EndOfRunEvent(Protocol.Header obj)
        {
            _is_running = false;
            if (this.OnEndOfRunEvent != null)
            {
                OnEndOfRunEvent(_run_status);

            }
            _client.Disconnect();

            return false;

        }

        /// <summary>
        /// Forwards the state name but returns false whether or not a subscriber was called.
        /// </summary>
        public bool StateChangeEvent(UInt32 transaction_number,StateChangeEvent obj)
        {
            // Invoke the delegate.
            if (this.OnStateChangeEvent != null)
            {
                OnStateChangeEvent(transaction_number ,obj.StateName ,(int)obj.TimeStamp);
            }
            return false;
        }

        /// <summary>
        /// The timestamp is passed without the int cast the regulation events use.
        /// </summary>
        public bool DispenseEvent(UInt32 transaction_number, DispenseEvent obj)
        {
            // Invoke the delegate.
            if (this.OnDispensationEvent != null)
            {
                OnDispensationEvent(transaction_number, obj.Well,obj.Reagent,obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool PressureOutOfRangeEvent(UInt32 transaction_number, RegulationRangeEvent obj)
        {
            // Invoke the delegate.
            if (this.OnPressureOutOfRangeEvent != null)
            {
                OnPressureOutOfRangeEvent(transaction_number,(float)obj.Value ,(int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets _is_running before notifying, so an ErrorEvent raised from a subscriber keeps the
        /// connection open.
        /// </summary>
        public bool NewRunEvent(Protocol.Header obj)
        {
            _is_running = true;
            // Invoke the delegate.
            if (this.OnNewRunEvent != null)
            {
                OnNewRunEvent(obj.RunId);
                return true;
            }
            return false;
        }

        public bool BlockTempOutOfRangeEvent(UInt32 transaction_number, RegulationRangeEvent obj)
        {
            // Invoke the delegate.
            if (this.OnBlockTempOutOfRangeEvent != null)
            {
                OnBlockTempOutOfRangeEvent(transaction_number, (float)obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fires with no arguments; the restored name was stored in _run_id by RestoreBackup.
        /// </summary>
        public bool EndRestoreBackupEvent(Header obj)
        {
            if (this.OnEndRestoreBackup != null)
            {
                OnEndRestoreBackup();
                return true;
            }

            return false;
        }

        public bool PressureEvent(UInt32 transaction_number, RegulationEvent obj)
        {
            // Invoke the delegate.
            if (this.OnPressureEvent != null)
            {
                OnPressureEvent(transaction_number,(float)obj.Value,(int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// With no run active, for example after TestDispensation, an error disconnects the client
        /// before subscribers are told; during a run the connection stays open so later events
        /// still arrive.
        /// </summary>
        public bool ErrorEvent(UInt32 transaction_number, Protocol.ErrorEvent obj)
        {

            if (!this._is_running)
            {
                Disconnect();
            }
            // Invoke the delegate.
            if (this.OnErrorEvent != null)
            {
                OnErrorEvent(transaction_number, obj);
                return true;
            }
            return false;
        }

        public bool PressureInRangeEvent(UInt32 transaction_number, RegulationRangeEvent obj)
        {
            // Invoke the delegate.
            if (this.OnPressureInRangeEvent != null)
            {
                OnPressureInRangeEvent(transaction_number, (float)obj.Value, (int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool BlockTempInRangeEvent(UInt32 transaction_number, RegulationRangeEvent obj)
        {
            // Invoke the delegate.
            if (this.OnBlockTempInRangeEvent != null)
            {
                OnBlockTempInRangeEvent(transaction_number, (float)obj.Value,(int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool MixerEvent(UInt32 transaction_number, RegulationEvent obj)
        {
            // Invoke the delegate.
            if (this.OnMixerSpeedEvent != null)
            {
                // Unlike the other callbacks, the transaction number is cast to int here, so
                // values above int.MaxValue reach subscribers as negatives.
                this.OnMixerSpeedEvent((int)transaction_number, (float)obj.Value,(int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        public bool CameraEvent(UInt32 transaction_number, Protocol.CameraEvent obj)
        {
            // Invoke the delegate.
            if (this.OnCameraEvent != null)
            {
                // The picture list is passed through as received.
                OnCameraEvent(transaction_number, obj.Picture,(int)obj.TimeStamp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The client is disconnected only when a subscriber exists, after it has been notified;
        /// with none, the connection stays open and false is returned.
        /// </summary>
        public bool EndOfTestDispensationEvent(UInt32 transaction_number, Protocol.EndOfTestDispensationEvent obj)
        {
            // Invoke the delegate.
            if (this.OnEndTestDispensationEvent != null)
            {
                OnEndTestDispensationEvent(transaction_number, obj.Status);
                _client.Disconnect();
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Send a ConnectionListDelegate with Exception Information.
        /// </summary>
        /// <param name="err"></param>
        public void SendConnectionError(SocketException err)
        {
            // With no handler attached, the exception is not reported anywhere.
            if (null != OnConnectionLostEvent)
            {
                OnConnectionLostEvent(err);
            }
        }

        #region event

        /// <summary>
        /// Each event is raised only by its matching callback above, which checks for null first,
        /// so an event with no subscribers is skipped.
        /// </summary>
        public event InstrumentManager.newRunStartedDelegate OnNewRunEvent;
        public event InstrumentManager.endOfRunDelegate OnEndOfRunEvent;
        public event InstrumentManager.errorEventDelegate OnErrorEvent;
        public event InstrumentManager.dispensationDelegate OnDispensationEvent;
        public event InstrumentManager.stateChangeDelegate OnStateChangeEvent;
        public event InstrumentManager.blockTempDelegate OnBlockTempEvent;
        public event InstrumentManager.blockTempOutOfRangeDelegate OnBlockTempOutOfRangeEvent;
        public event InstrumentManager.blockTempInRangeDelegate OnBlockTempInRangeEvent;
        public event InstrumentManager.mixerSpeedDelegate OnMixerSpeedEvent;
        public event InstrumentManager.mixerSpeedInRangeDelegate OnMixerSpeedInRangeEvent;
        public event InstrumentManager.mixerSpeedOutOfRangeDelegate OnMixerSpeedOutOfRangeEvent;
        public event InstrumentManager.pressureDelegate OnPressureEvent;
        public event InstrumentManager.pressureInRangeDelegate OnPressureInRangeEvent;
        public event InstrumentManager.pressureOutOfRangeDelegate OnPressureOutOfRangeEvent;
        public event InstrumentManager.cameraDelegate OnCameraEvent;
        public event InstrumentManager.endOfTestDispensationEventDelegate OnEndTestDispensationEvent;
        public event InstrumentManager.endRestoreBackupDelegate OnEndRestoreBackup;
        public event InstrumentManager.connectionListDelegate OnConnectionLostEvent;
        public event InstrumentManager.lidEventDelegate OnLidEvent;        

        /// <summary>
        /// New run has been started. (for GUI) 
        /// </summary>
        /// <param name="run_id"></param>
        public delegate void newRunStartedDelegate(string run_id);
        /// <summary>
        /// End Of Run event. (for GUI)
        /// </summary>
        /// <param name="status"></param>
        public delegate void endOfRunDelegate(bool status);
        /// <summary>
        /// Error event. (for GUI)
        /// </summary>
        /// <param name="obj"></param>
        public delegate void errorEventDelegate(long transaction_number, Protocol.ErrorEvent obj);
        /// <summary>
        /// Dispensation event. (for GUI)
        /// </summary>
        public delegate void dispensationDelegate(long transaction_number, int well, char reagent, long timestamp);
        /// <summary>
        /// State change event. (for GUI)
        /// </summary>
        /// <param name="msg"></param>
        public delegate void stateChangeDelegate(long transaction_number, string msg, long timestamp);
        /// <summary>
        /// Transaction numbers and timestamps are long, so the callbacks' uint and int values widen
        /// without loss.
        /// </summary>
        public delegate void blockTempDelegate(long transaction_number, float temp, long timestamp);
        public delegate void blockTempOutOfRangeDelegate(long transaction_number, float temp, long timestamp);
        public delegate void blockTempInRangeDelegate(long transaction_number, float temp, long timestamp);
        public delegate void mixerSpeedDelegate(long transaction_number, float speed, long timestamp);
        public delegate void mixerSpeedInRangeDelegate(long transaction_number, float speed, long timestamp);
        public delegate void mixerSpeedOutOfRangeDelegate(long transaction_number, float speed, long timestamp);
        public delegate void pressureDelegate(long transaction_number, float pressure, long timestamp);
        public delegate void pressureInRangeDelegate(long transaction_number, float pressure, long timestamp);
        public delegate void pressureOutOfRangeDelegate(long transaction_number, float pressure, long timestamp);
        public delegate void cameraDelegate(long transaction_number, ArrayList picture, long timestamp);
        /// <summary>
        /// Receives the status enum from the protocol event unchanged.
        /// </summary>
        public delegate  void endOfTestDispensationEventDelegate(long transaction_number,EndOfTestDispensationEvent.STATUS_TYPE status);
        public delegate void endRestoreBackupDelegate();
        public delegate void connectionListDelegate(SocketException err);
        /// <summary>
        /// Lid flags follow the order reagent chamber, robot, stacker, matching the LidEvent
        /// callback's arguments.
        /// </summary>
        public delegate void lidEventDelegate(long transaction_number, long timestamp, bool reagentChamberLidOpen, bool robotLidOpen, bool stackerOpen);

        #endregion
    }
}
