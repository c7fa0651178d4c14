using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Threading;

namespace SelveDex.Utils
{
    /// <summary>
    /// Tests, on a thread of its own, what the downloads need: an answer from the update web service
    /// and, when a new version is known, from its torrent URL, both through the stored proxy. Each
    /// step is logged with its time. After Stop no further event is raised.
    /// </summary>
    public class NetworkTest
    {
        private List<LogMessage> itsMessages = new List<LogMessage>();
        private volatile bool itsStopped;

        public event EventHandler<NetworkTestLogEventArgs> EventLog;
        public event EventHandler<NetworkTestFinishedEventArgs> EventFinished;

        public void Start()
        {
            Thread aThread = new Thread(RunTest);
            aThread.IsBackground = true;
            aThread.Start();
        }

        public void Stop()
        {
            itsStopped = true;
        }

        /// <summary>
        /// A copy of the messages logged so far.
        /// </summary>
        public IEnumerable<LogMessage> Messages
        {
            get
            {
                lock (itsMessages)
                {
                    return new List<LogMessage>(itsMessages);
                }
            }
        }

        /// <summary>
        /// One line per message, as NetTestDialog.AddString shows them.
        /// </summary>
        public string AllMessagesInAString
        {
            get
            {
                string aResult = "";
                foreach (LogMessage aMessage in Messages)
                {
                    aResult += string.Format("[{0:00}:{1:00}:{2:00}]: {3} {4}", aMessage.itsTime.Hour, aMessage.itsTime.Minute, aMessage.itsTime.Second, aMessage.itsMessage, Environment.NewLine);
                }
                return aResult;
            }
        }

        private void RunTest()
        {
            bool aUseProxy;
            string aProxyHost;
            int aProxyPort;
            MainClass.GetProxy(out aUseProxy, out aProxyHost, out aProxyPort);
            Log("Network test started");
            Log(aUseProxy ? "Proxy: " + aProxyHost + ":" + aProxyPort : "Proxy: none");

            bool anAllOK = TestRequest("update web service", ConfigurationManager.AppSettings["webServiceURL"] + "update/get-version");

            VersionInfo aNewVersion = WebServiceConnection.NewGameVersionInfo;
            if (aNewVersion != null && !string.IsNullOrEmpty(aNewVersion.Torrent_Url))
            {
                anAllOK = TestRequest("torrent", aNewVersion.Torrent_Url) && anAllOK;
            }

            Log(anAllOK ? "Network test finished: all requests answered" : "Network test finished with errors");
            if (!itsStopped && EventFinished != null)
            {
                EventFinished(this, new NetworkTestFinishedEventArgs(anAllOK));
            }
        }

        /// <summary>
        /// True when theUrl answered; an HTTP error status is logged and counts as no answer.
        /// </summary>
        private bool TestRequest(string theName, string theUrl)
        {
            Log("Request to " + theName + ": " + theUrl);
            try
            {
                HttpWebRequest aRequest = ProxyWebRequestFactory.CreateProxyHttpRequest(theUrl);
                aRequest.Timeout = 10 * 1000;
                using (HttpWebResponse aResponse = (HttpWebResponse)aRequest.GetResponse())
                {
                    Log("Answer from " + theName + ": " + (int)aResponse.StatusCode + " " + aResponse.StatusDescription);
                    return true;
                }
            }
            catch (Exception e)
            {
                Log("No answer from " + theName + ": " + e.Message);
                return false;
            }
        }

        private void Log(string theMessage)
        {
            LogMessage aMessage = new LogMessage(DateTime.Now, theMessage);
            lock (itsMessages)
            {
                itsMessages.Add(aMessage);
            }
            if (!itsStopped && EventLog != null)
            {
                EventLog(this, new NetworkTestLogEventArgs(aMessage));
            }
        }
    }
}
