/*
 * Checks a web service for updates on a worker thread. It fetches the latest version record and
 * the full version list, parses both with VersionInfo, caches them in static fields and raises
 * EventUpdateCheckFinished. Each failed attempt is logged and retried a second later, with no
 * overall limit. After more than Trys failures in a row, EventUpdateCheckFailed fires and the
 * count starts over. The version properties read the cache, so they need a completed check or a
 * ForceVersion call first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace SelveDex
{
    public static class WebServiceConnection
    {
        private static string ServerURL
        {
            get
            {
                // Read from app settings on every access and joined to the method paths with no
                // separator added, so the configured URL needs its own trailing slash.
                return System.Configuration.ConfigurationManager.AppSettings["webServiceURL"];
            }
        }
        private static string methodName_getVersion = "update/get-version";
        private static string methodName_getAll = "update/get-all/";

        private static VersionInfo _NewVersion;
        private static List<VersionInfo> _AllVersions;

        /// <summary>
        /// With the default of 10 and the one-second pause, the failed event fires on the 11th
        /// consecutive failure, about 11 seconds in.
        /// </summary>
        private static int _Trys = 10;

        public static event EventHandler EventUpdateCheckFinished;
        public static event EventHandler EventUpdateCheckFailed;

        public static void ForceVersion(VersionInfo theForcedVersionInfo)
        {
            // A check that is still running will later overwrite this value.
            _NewVersion = theForcedVersionInfo;
        }
        public static int Trys
        {
            get { return _Trys; }
            set { _Trys = value; }
        }

        public static Version NewUpdaterVersion
        {
            // Throws if no version is cached yet, or if the stored string is not in a valid
            // Version format.
            get { return new Version(_NewVersion.UpdaterVersion); }
        }
        public static Version NewGameVersion
        {
            get { return new Version(_NewVersion.VersionNumber); }
        }
        public static VersionInfo NewGameVersionInfo
        {
            get { return _NewVersion; }
        }
        public static IEnumerable<VersionInfo> AllVersions
        {
            get { return _AllVersions; }
        }

        public static void StartUpdateCheck()
        {
            // A default Thread is a foreground thread, so the process stays alive while this loop
            // is still retrying.
            Thread t = new Thread(CheckForUpdateThread);
            t.Start();
        }

        private static void CheckForUpdateThread()
        {
            int trys = 0;

            while (true)
            {
                try
                {
                    // Only exceptions that escape these calls count as failures. GetWebServiceData
                    // turns network errors into an empty string, which is passed on to the
                    // parsers.
                    _NewVersion = VersionInfo.ParseSingle(GetVersion());
                    _AllVersions = new List<VersionInfo>(GetAllAsList());

                    if (EventUpdateCheckFinished != null)
                    {
                        // Raised on the worker thread with a null sender and null arguments, so
                        // Windows Forms handlers must marshal to the UI thread themselves.
                        EventUpdateCheckFinished(null, null);
                    }
                    break;
                }
                catch (Exception e)
                {
                    Console.WriteLine("could not connect to update service:" + e);
                    LogDialog.LogMessage("Connection attempt to update service failed!");
                }
                //Dont overload the client
                Thread.Sleep(1000);
                trys++;
                if (trys > Trys)
                {
                    if (EventUpdateCheckFailed != null)
                    {
                        EventUpdateCheckFailed(null, null);
                    }

                    // Resetting the count lets the failed event fire again after each further run
                    // of failures while retries continue.
                    trys = 0;
                }
            }
        }

        private static string GetVersion()
        {
            return GetWebServiceData(methodName_getVersion);
        }

        /// <summary>
        /// Gets the version to compare againt a specific version.
        /// </summary>
        /// <param name="_versionID">the version ID.</param>
        /// <returns>The server data of the specified version.</returns>
        public static string GetVersion(string _versionID)
        {
            // Returns the raw server text unparsed, with the ID sent as the version query
            // parameter.
            return GetWebServiceData(methodName_getVersion + "?version=" + _versionID);
        }
        private static string GetAll()
        {
            return GetWebServiceData(methodName_getAll);
        }
        private static IEnumerable<VersionInfo> GetAllAsList()
        {
            return VersionInfo.ParseList(GetAll());
        }

        /// <summary>
        /// WebException, UriFormatException and IOException become an empty string; any other
        /// exception reaches the caller.
        /// </summary>
        private static string GetWebServiceData(string _methodName)
        {
            Console.WriteLine("GetWebServiceData from :" + ServerURL + _methodName);
            try
            {
                HttpWebRequest request = ProxyWebRequestFactory.CreateProxyHttpRequest(ServerURL + _methodName);

                string responseFromServer = null;

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    responseFromServer = reader.ReadToEnd();
                }


                return responseFromServer;
            }
            catch (WebException e)
            {
                LogDialog.LogMessage("Could not connect to webservice, make sure port 80, 8080, 443 are open");
                Console.WriteLine("Could not connect to URL\n" + e.Message);
                return "";
            }
            catch (UriFormatException e)
            {
                Console.WriteLine("Invalid URL" + e.Message);
                return "";
            }
            catch (IOException e)
            {
                Console.WriteLine("Could not connect to URL" + e.Message);
                return "";
            }
        }
    }
}
