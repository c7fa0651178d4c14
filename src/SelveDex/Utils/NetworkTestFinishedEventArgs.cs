/*
 * Event data carrying one settable flag that reports whether a network test finished successfully.
 */
using System;
using SelveDex.Utils;

namespace SelveDex.Utils
{
    public class NetworkTestFinishedEventArgs : System.EventArgs
    {
        private bool _FinishedOK;

        public NetworkTestFinishedEventArgs(bool theFinishedOK)
        {
            this.FinishedOK = theFinishedOK;
        }

        public bool FinishedOK
        {
            get { return _FinishedOK; }
            set { _FinishedOK = value; }
        }
    }
}
