/*
 * Drives the instrument client and manager against a Python script process on a local port: single
 * commands with their acknowledgements and status replies, a test dispensation, an error event, a
 * full run with its dispensation and camera events, pause, resume and stop, shutdown, and the
 * failures on a missing listener or a missing acknowledgement. Events raised by the manager reach
 * the test thread through blocking collections, reset events or Interlocked counters, each waited
 * on with a timeout so a hang fails the test.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PririRa.IDMD.Protocol;
using PririRa.Instrument.IDMD.Client;
using PririRa.Instrument.IDMD.Client.Exceptions;
using PririRa.Instrument.IDMD.Protocol;
using Xunit;

// Instrument jobs through InstrumentClient and InstrumentManager against the stand-in instrument
// (stubs/instrument/instrument.py), started by each test on a free port.
public class InstrumentTests
{
    /// <summary>
    /// Owns the script process for one test: the constructor starts it and returns once it has
    /// written its first output line, and Dispose kills it if it is still running.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public readonly int Port = FreePort();
        readonly Process process;

        public StandIn(string options = "")
        {
            // Looks in the base directory and then each parent up to the root for
            // stubs/instrument/instrument.py and takes the nearest; First throws if no directory
            // has it.
            string script = Ancestors(AppDomain.CurrentDomain.BaseDirectory)
                .Select(d => Path.Combine(d, "stubs", "instrument", "instrument.py")).First(File.Exists);
            process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {Port} --interval 0.05 {options}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the script writes its first line, so the test connects only after that.
            process.StandardOutput.ReadLine();
        }

        public bool Exited(int ms) => process.WaitForExit(ms);

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.Dispose();
        }

        static System.Collections.Generic.IEnumerable<string> Ancestors(string d)
        {
            for (var i = new DirectoryInfo(d); i != null; i = i.Parent) yield return i.FullName;
        }
    }

    /// <summary>
    /// Binding port 0 on the loopback address lets the system pick an unused port; the listener is
    /// stopped so the script, or the refused-connection test, can use that number.
    /// </summary>
    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static InstrumentClient Connected(StandIn s)
    {
        var c = new InstrumentClient();
        c.Connect("127.0.0.1", s.Port, 1);
        return c;
    }

    static ProcessParameters Run(string id, int wells, string order)
    {
        var p = new ProcessParameters { RunId = id, CycleTime = 2, BlockTemperature = 28f };
        p.CreateWells(wells, 1, order, 1f, 1);
        return p;
    }

    [Fact]
    public void CoverCommandsAreAcknowledgedAndStatusAnswered()
    {
        using (var s = new StandIn())
        {
            var c = Connected(s);
            c.OpenCover();
            c.CloseCover();
            Assert.Equal(InstrumentStatusReply.InstrumentStatus.CONNECTED_AND_NOT_RUNNING, c.InstrumentStatus());
            c.Disconnect();
        }
    }

    [Fact]
    public void TestDispensationRunsToItsEnd()
    {
        using (var s = new StandIn())
        {
            var m = new InstrumentManager();
            var end = new BlockingCollection<EndOfTestDispensationEvent.STATUS_TYPE>();
            int dispensed = 0;
            // Dispensation events are counted with Interlocked, and the count is read only after
            // the end event has been taken.
            m.OnDispensationEvent += (t, well, reagent, time) => Interlocked.Increment(ref dispensed);
            m.OnEndTestDispensationEvent += (t, status) => end.Add(status);
            m.Connect("127.0.0.1", s.Port);
            m.TestDispensation();
            Assert.True(end.TryTake(out var result, 10000));
            Assert.Equal(EndOfTestDispensationEvent.STATUS_TYPE.NORMAL, result);
            // A test dispensation is expected to report 4 dispensations and to end with NORMAL
            // status.
            Assert.Equal(4, dispensed);
        }
    }

    [Fact]
    public void ErrorEventReachesTheListener()
    {
        using (var s = new StandIn())
        {
            // A separate client opens the cover first, so the test dispensation meets the cover in
            // an unexpected state and the manager reports an error of type E.
            Connected(s).OpenCover();
            var m = new InstrumentManager();
            var errors = new BlockingCollection<ErrorEvent>();
            m.OnErrorEvent += (t, e) => errors.Add(e);
            m.Connect("127.0.0.1", s.Port);
            m.TestDispensation();
            Assert.True(errors.TryTake(out var error, 10000));
            Assert.Equal((int)Header.ErrorID.SW_COVER_STATUS_NOT_AS_EXPECTED, error.Errorcode);
            Assert.Equal("E", error.ErrorType);
        }
    }

    [Fact]
    public void RunPlaysFromNewRunToEndOfRunWithCameraValues()
    {
        using (var s = new StandIn())
        {
            var m = new InstrumentManager();
            var pictures = new ConcurrentQueue<ArrayList>();
            var reagents = new ConcurrentQueue<char>();
            var end = new ManualResetEventSlim();
            string started = null;
            m.OnNewRunEvent += id => started = id;
            m.OnDispensationEvent += (t, well, reagent, time) => reagents.Enqueue(reagent);
            m.OnCameraEvent += (t, picture, time) => pictures.Enqueue(picture);
            m.OnEndOfRunEvent += (ok, time) => end.Set();
            m.Run(Run("run-1", 2, "ACG"), "127.0.0.1", s.Port);
            Assert.True(end.Wait(10000));
            Assert.Equal("run-1", started);
            // With 2 wells and order ACG each reagent is reported once per well, giving AACCGG,
            // and there is one camera picture per dispensation, each holding 2 non-NaN values, as
            // many as there are wells.
            Assert.Equal("AACCGG", new string(reagents.ToArray()));
            Assert.Equal(3, pictures.Count);
            Assert.All(pictures, p => Assert.Equal(2, p.Cast<float>().Count(v => !float.IsNaN(v))));
        }
    }

    [Fact]
    public void RunPausesResumesAndStops()
    {
        using (var s = new StandIn())
        {
            var m = new InstrumentManager();
            var states = new BlockingCollection<string>();
            var started = new ManualResetEventSlim();
            var end = new ManualResetEventSlim();
            int dispensed = 0;
            m.OnNewRunEvent += id => started.Set();
            m.OnStateChangeEvent += (t, state, time) => states.Add(state);
            m.OnDispensationEvent += (t, well, reagent, time) => Interlocked.Increment(ref dispensed);
            m.OnEndOfRunEvent += (ok, time) => end.Set();
            // A 200-letter order keeps the run going long enough to pause, query, resume and stop
            // it before its end.
            m.Run(Run("run-2", 1, new string('A', 200)), "127.0.0.1", s.Port);
            Assert.True(started.Wait(10000));
            // State changes arrive in order: Running on start, PausedUser after Pause, Running
            // again after Resume.
            Assert.True(states.TryTake(out var state, 5000) && state == Constants.StateRunning);
            m.Pause();
            Assert.True(states.TryTake(out state, 5000) && state == Constants.StatePausedUser);
            // While the run is paused, a second connection gets Busy as status and still finds
            // run-2.
            var other = Connected(s);
            Assert.Equal(InstrumentStatusReply.InstrumentStatus.Busy, other.InstrumentStatus());
            Assert.True(other.DoesRunExists("run-2"));
            other.Disconnect();
            m.Resume();
            Assert.True(states.TryTake(out state, 5000) && state == Constants.StateRunning);
            m.Stop();
            Assert.True(end.Wait(10000));
            // Stop ends the run early, so between 1 and 199 of the 200 dispensations happen.
            Assert.InRange(dispensed, 1, 199);
        }
    }

    [Fact]
    public void ShutdownIsAcknowledgedAndTheInstrumentGoesDown()
    {
        using (var s = new StandIn())
        {
            Connected(s).Shutdown();
            // The script process is expected to exit within 5 s of the acknowledged Shutdown.
            Assert.True(s.Exited(5000));
        }
    }

    [Fact]
    public void NoInstrumentListeningGivesConnectionFailed()
    {
        // FreePort returns a port that nothing listens on, so the connect attempt fails.
        Assert.Throws<ConnectionFailedException>(() => new InstrumentClient().Connect("127.0.0.1", FreePort(), 2));
    }

    [Fact]
    public void CommandWithoutAckTimesOut()
    {
        using (var s = new StandIn("--no-ack"))
        {
            var c = Connected(s);
            // With --no-ack the script sends no acknowledgement, so OpenCover waits out the 500 ms
            // reply timeout and throws TimeoutException.
            c.ReplyTimeout = 500;
            Assert.Throws<TimeoutException>(() => c.OpenCover());
            c.Disconnect();
        }
    }
}
