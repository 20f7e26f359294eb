using System;

namespace PririRa.Instrument.IDMD.Client.Exceptions {
    /// <summary>
    /// Thrown by InstrumentClient.Connect when no connection to the instrument could be opened.
    /// </summary>
    public class ConnectionFailedException : Exception {

        public ConnectionFailedException(String url, int port, Exception inner)
            : base("Unable to connect to the instrument at " + url + ":" + port + ".", inner) {}
    }
}
