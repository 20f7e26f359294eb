/*
 * Talks to the instrument over one TCP stream at a time. Connect retries until a TcpClient opens,
 * then starts a background thread that reads a fixed-size transaction header, then exactly
 * Header.Size payload bytes, and routes each message by its type. Commands and status queries send
 * a message and block on replyLock until the reading thread stores a reply of the expected type
 * and pulses, or until ReplyTimeout runs out. Disconnect clears the stream field so the reader
 * knows its end was asked for; any other end is reported to EventListener as a connection error.
 * FindInstruments works apart from all this, by UDP broadcast.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PririRa.Instrument.IDMD.Protocol;
using PririRa.IDMD.Protocol;
using PririRa.Instrument.IDMD.Client.Exceptions;

namespace PririRa.Instrument.IDMD.Client {
    /// <summary>
    /// One TCP connection to the instrument. Every message on the wire is a Transaction (transaction
    /// number and Header) followed by Header.Size payload bytes. Commands wait for their
    /// CommandAck and status queries for their InstrumentStatusReply; every other message is handed
    /// to the EventListener through MessageCreator on the reading thread.
    /// </summary>
    public class InstrumentClient {

        private TcpClient tcpClient;
        private NetworkStream stream;
        /// <summary>
        /// Counts up with each Send on this client and is never reset, not even on reconnect.
        /// </summary>
        private uint transactionNumber;
        private readonly object replyLock = new object();
        /// <summary>
        /// The last CommandAck or InstrumentStatusReply stored by the reader. Request clears it
        /// before sending and reads it only under replyLock.
        /// </summary>
        private Header reply;

        public IEventListener EventListener { get; set; }

        /// <summary>
        /// Milliseconds a command waits for its acknowledgement or reply.
        /// </summary>
        public int ReplyTimeout { get; set; } = 10000;

        public void Connect(String url, int port, int attempts) {
            // Drops any earlier connection first. Its reader then sees a different stream and ends
            // without reporting.
            Disconnect();
            TcpClient client = null;
            // Tries again at once, with no delay. With attempts 3, tries 1 and 2 swallow the
            // SocketException and try 3 throws ConnectionFailedException around it. Attempts 0 or
            // 1 both mean a single try.
            for (int i = 1; client == null; i++) {
                try {
                    client = new TcpClient(url, port);
                } catch (SocketException e) {
                    if (i >= attempts) {
                        throw new ConnectionFailedException(url, port, e);
                    }
                }
            }
            tcpClient = client;
            stream = client.GetStream();
            Thread reader = new Thread(ReadMessages);
            reader.IsBackground = true;
            // The reader gets this stream as its argument, so it can later compare it with the
            // field.
            reader.Start(stream);
        }

        public void Disconnect() {
            // The reading thread sees its stream is no longer the current one and ends quietly.
            stream = null;
            if (tcpClient != null) {
                // Closing the socket makes the reader's blocked Read end with an exception, which
                // the reader catches.
                tcpClient.Close();
                tcpClient = null;
            }
        }

        public void OpenCover() {
            Command(ProcessCmd.CmdID.open_cover, "");
        }

        public void CloseCover() {
            Command(ProcessCmd.CmdID.close_cover, "");
        }

        public void Pause(String runId) {
            Command(ProcessCmd.CmdID.pause, runId);
        }

        public void Resume(String runId) {
            Command(ProcessCmd.CmdID.resume, runId);
        }

        public void StopRun(String runId) {
            Command(ProcessCmd.CmdID.stop, runId);
        }

        public void Shutdown() {
            Command(ProcessCmd.CmdID.shutdown, "");
        }

        public InstrumentStatusReply.InstrumentStatus InstrumentStatus() {
            return StatusRequest("").Status;
        }

        public bool DoesRunExists(String runId) {
            // The same status query as above, but with the run ID filled in; the reply's
            // DoesRunExist gives the answer.
            return StatusRequest(runId).DoesRunExist;
        }

        public void Run(ProcessParameters param) {
            // Run, TestDispensation and RestoreBackup send their message and return without
            // waiting for a reply.
            Send(param);
        }

        public void TestDispensation() {
            Send(new TestDispensationCmd());
        }

        public void RestoreBackup(String name, uint transaction_number) {
            RestoreBackup restore = new RestoreBackup();
            restore.RunId = name;
            restore.TransactionNumber = transaction_number;
            Send(restore);
        }

        public ArrayList FindInstruments(int timeout) {
            return FindInstruments(timeout, null);
        }

        /// <summary>
        /// Broadcasts a bare header on UDP port 1103 and collects the InstrumentInfo replies that
        /// arrive within timeout milliseconds, keeping those of instrumentType when one is given.
        /// </summary>
        public ArrayList FindInstruments(int timeout, String instrumentType) {
            ArrayList found = new ArrayList();
            using (UdpClient udp = new UdpClient()) {
                udp.EnableBroadcast = true;
                // Each Receive blocks for at most timeout ms; when it runs out, a SocketException
                // ends the search.
                udp.Client.ReceiveTimeout = timeout;
                byte[] request = new byte[Header.HeaderSize];
                // The request is a default Header saved into HeaderSize bytes.
                new Header().Save(request, 0);
                try {
                    udp.Send(request, request.Length, new IPEndPoint(IPAddress.Broadcast, 1103));
                    DateTime end = DateTime.Now.AddMilliseconds(timeout);
                    // Also stops at the deadline when replies keep arriving, checked between
                    // replies.
                    while (DateTime.Now < end) {
                        IPEndPoint sender = null;
                        InstrumentInfo info = new InstrumentInfo(udp.Receive(ref sender), 0);
                        // A null instrumentType keeps every reply.
                        if (instrumentType == null || info.InstrumentType == instrumentType) {
                            found.Add(info);
                        }
                    }
                } catch (SocketException) {
                    // The receive timeout ends the search.
                }
            }
            return found;
        }

        private void Command(ProcessCmd.CmdID id, String runId) {
            ProcessCmd cmd = new ProcessCmd();
            cmd.Command = id;
            cmd.RunId = runId;
            Request(cmd, Header.MessageTypeID.CommandAckID);
        }

        private InstrumentStatusReply StatusRequest(String runId) {
            InstrumentStatusCmd cmd = new InstrumentStatusCmd();
            cmd.RunId = runId;
            return (InstrumentStatusReply)Request(cmd, Header.MessageTypeID.InstrumentStatusReplyID);
        }

        private Header Request(Header message, Header.MessageTypeID replyType) {
            lock (replyLock) {
                // Cleared first so that an older reply is not taken for this one.
                reply = null;
                Send(message);
                DateTime end = DateTime.Now.AddMilliseconds(ReplyTimeout);
                // A reply of another type is skipped and the wait goes on with the time left. With
                // ReplyTimeout 10000, a CommandAck that arrives at 3000 ms while a status reply is
                // awaited leaves 7000 ms.
                while (reply == null || reply.MessageType != replyType) {
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    // Monitor.Wait releases replyLock while it waits, so SetReply can enter. False
                    // means no pulse came within left ms.
                    if (left <= 0 || !Monitor.Wait(replyLock, left)) {
                        // ReplyTimeout / 1000 is integer division: 10000 gives 10 and 2500 gives
                        // 2.
                        throw new TimeoutException("The instrument did not answer within " + ReplyTimeout / 1000 + " seconds.");
                    }
                }
                return reply;
            }
        }

        private void Send(Header message) {
            Transaction transaction = new Transaction(message);
            // Pre-increment, so the first message on a client is number 1.
            transaction.TransactionNumber = ++transactionNumber;
            // Header and payload go in one buffer and one Write. The stream field must be set:
            // after Disconnect or a lost connection it is null.
            byte[] buffer = new byte[Transaction.HeaderSize + message.Size];
            transaction.Save(buffer, 0);
            stream.Write(buffer, 0, buffer.Length);
        }

        private void ReadMessages(object state) {
            NetworkStream s = (NetworkStream)state;
            SocketException error = null;
            try {
                byte[] head = new byte[Transaction.HeaderSize];
                // Read returns false when the other side closes, which ends the loop.
                while (Read(s, head)) {
                    Transaction transaction = new Transaction();
                    transaction.Load(head, 0);
                    // A Size of 0 gives an empty body, and Read then returns true at once.
                    byte[] body = new byte[transaction.Message.Size];
                    if (!Read(s, body)) {
                        break;
                    }
                    switch (transaction.Message.MessageType) {
                        case Header.MessageTypeID.CommandAckID:
                            SetReply(new CommandAck(transaction.Message, body, 0));
                            break;
                        case Header.MessageTypeID.InstrumentStatusReplyID:
                            SetReply(new InstrumentStatusReply(transaction.Message, body, 0));
                            break;
                        default:
                            // Runs on this reading thread, so the next message is not read until
                            // the listener returns.
                            MessageCreator.ExecuteEvent(EventListener, transaction, body, 0);
                            break;
                    }
                }
            } catch (IOException e) {
                // A socket failure arrives here wrapped in IOException; other causes leave error
                // null.
                error = e.InnerException as SocketException;
            } catch (ObjectDisposedException) {
            }
            // Only a connection that was not closed by Disconnect is reported as lost.
            if (s == stream) {
                // Marks the client as disconnected before the loss is reported.
                stream = null;
                if (EventListener != null) {
                    // With no socket error, as when the instrument closed the connection cleanly,
                    // ConnectionReset is reported.
                    EventListener.SendConnectionError(error ?? new SocketException((int)SocketError.ConnectionReset));
                }
            }
        }

        private static bool Read(NetworkStream s, byte[] buffer) {
            int done = 0;
            while (done < buffer.Length) {
                int n = s.Read(buffer, done, buffer.Length - done);
                // 0 means the other side closed; a partly filled buffer is then dropped.
                if (n <= 0) {
                    return false;
                }
                done += n;
            }
            return true;
        }

        private void SetReply(Header message) {
            lock (replyLock) {
                reply = message;
                // Wakes every waiting Request; each one checks the reply type and waits again if
                // the reply is not the one it wants.
                Monitor.PulseAll(replyLock);
            }
        }
    }
}
