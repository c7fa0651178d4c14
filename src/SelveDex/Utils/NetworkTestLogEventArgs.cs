/*
 * Event data that carries one LogMessage, which pairs a timestamp with message text; the
 * constructors store values as given, and every value stays writable afterwards.
 */
using System;

namespace SelveDex.Utils
{
    public class NetworkTestLogEventArgs : System.EventArgs
    {
        private LogMessage _LogMessage;

        public NetworkTestLogEventArgs(LogMessage theMessage)
        {
            this.LogMessage = theMessage;
        }

        public LogMessage LogMessage
        {
            get { return _LogMessage; }
            set { _LogMessage = value; }
        }
    }
    public class LogMessage
    {
        public DateTime itsTime;
        public string itsMessage;
        public LogMessage(DateTime theTime, string theMessage)
        {
            this.itsTime = theTime;
            this.itsMessage = theMessage;
        }
    }
}
