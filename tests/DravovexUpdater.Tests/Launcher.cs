using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelveDex;
using SelveDex.MainControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravovexUpdater.Tests
{
    /// <summary>
    /// Sets the launcher up in this process as MainClass.Main does before its main window (paths,
    /// folders, config, settings.ini, language), against the update server stand-in on a free port
    /// of 127.0.0.1, and drives its windows.
    /// </summary>
    public static class Launcher
    {
        public static readonly string Root = FindRoot();
        public static string BaseDir;
        public static string ServerUrl;
        public static Process Server;

        private static readonly object itsLock = new object();

        public static void Init()
        {
            lock (itsLock)
            {
                if (BaseDir != null)
                {
                    return;
                }
                BaseDir = Path.Combine(Path.GetTempPath(), "dravovex-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(BaseDir);
                Environment.SetEnvironmentVariable("DEVICE_STANDIN", Path.Combine(Root, "stubs", "device-standin.ini"));

                int aPort = FreePort();
                Server = StartServer(aPort, null);
                ServerUrl = "http://127.0.0.1:" + aPort;
                SetAppSetting("webServiceURL", ServerUrl + "/websrv/");
                SetAppSetting("loginServiceURL", ServerUrl + "/websrv/user/developer-login");
                AppDomain.CurrentDomain.ProcessExit += delegate { Kill(Server); };

                Constants.UpdatePaths(BaseDir);
                Util.CreateAppdataFolders();
                string aConfigPath = Path.Combine(BaseDir, "DravovexUpdater.exe.config");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launcher.config"), aConfigPath);
                ExeConfigurationFileMap aMap = new ExeConfigurationFileMap();
                aMap.ExeConfigFilename = aConfigPath;
                SetStatic(typeof(MainClass), "itsConfig", ConfigurationManager.OpenMappedExeConfiguration(aMap, ConfigurationUserLevel.None));
                SetStatic(typeof(MainClass), "itsGameINIFile", new KGFUtils.Settings.INIFile(Constants.path_settings));
                LanguageData.SetLanguage(0);
            }
        }

        /// <summary>
        /// Starts UpdateServer.exe on thePort (with theDataPath, or its own data) and waits until it
        /// listens.
        /// </summary>
        public static Process StartServer(int thePort, string theDataPath)
        {
            string anExe = Path.Combine(Root, "stubs", "UpdateServer", "bin", Configuration, "net48", "UpdateServer.exe");
            ProcessStartInfo aStart = new ProcessStartInfo("mono", "\"" + anExe + "\" " + thePort + (theDataPath == null ? "" : " \"" + theDataPath + "\""));
            aStart.UseShellExecute = false;
            aStart.RedirectStandardOutput = true;
            Process aServer = Process.Start(aStart);
            ManualResetEvent aReady = new ManualResetEvent(false);
            aServer.OutputDataReceived += delegate(object s, DataReceivedEventArgs e)
            {
                if (e.Data != null && e.Data.StartsWith("Update server stand-in on")) aReady.Set();
            };
            aServer.BeginOutputReadLine();
            Assert.True(aReady.WaitOne(60000), "update server stand-in did not start");
            return aServer;
        }

        public static int FreePort()
        {
            TcpListener aListener = new TcpListener(IPAddress.Loopback, 0);
            aListener.Start();
            int aPort = ((IPEndPoint)aListener.LocalEndpoint).Port;
            aListener.Stop();
            return aPort;
        }

        public static void Kill(Process theProcess)
        {
            try
            {
                if (theProcess != null && !theProcess.HasExited) theProcess.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// ConfigurationManager.AppSettings is read-only; the tests point it at the stand-in.
        /// </summary>
        public static void SetAppSetting(string theKey, string theValue)
        {
            NameValueCollection aSettings = ConfigurationManager.AppSettings;
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(aSettings, false, null);
            aSettings[theKey] = theValue;
        }

        /// <summary>
        /// Writes the installed game version as the program does after a download.
        /// </summary>
        public static void InstallVersion(string theNumber)
        {
            Util.SerializeVersion(new SerializedInformation(new VersionInfo(1, theNumber, "live", true, "", "", "1.7", "")));
        }

        /// <summary>
        /// A main window on a fresh update check; the static update events lose the handlers of
        /// earlier windows.
        /// </summary>
        public static MainWindow ShowMainWindow()
        {
            SetStatic(typeof(WebServiceConnection), "EventUpdateCheckFinished", null);
            SetStatic(typeof(WebServiceConnection), "EventUpdateCheckFailed", null);
            SetStatic(typeof(WebServiceConnection), "_NewVersion", null);
            MainWindow aWindow = new MainWindow();
            aWindow.Show();
            return aWindow;
        }

        public static DravovexMainBaseControl Page(MainWindow theWindow)
        {
            List<DravovexMainBaseControl> aHistory = Get<List<DravovexMainBaseControl>>(theWindow, "itsHistoryControls");
            return aHistory.Count == 0 ? null : aHistory[aHistory.Count - 1];
        }

        public static bool WaitForPage(MainWindow theWindow, string theField, int theSeconds = 30)
        {
            object aControl = Get<object>(theWindow, theField);
            return Pump(() => Page(theWindow) == aControl, theSeconds);
        }

        /// <summary>
        /// Runs the message loop until theCondition holds or theSeconds pass.
        /// </summary>
        public static bool Pump(Func<bool> theCondition, int theSeconds = 30)
        {
            DateTime anEnd = DateTime.Now.AddSeconds(theSeconds);
            while (!theCondition())
            {
                if (DateTime.Now > anEnd) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Closes every dialog (message boxes included) that opens while theAction runs, and returns
        /// their texts.
        /// </summary>
        public static List<string> CloseDialogs(Action theAction)
        {
            List<string> aTexts = new List<string>();
            System.Windows.Forms.Timer aTimer = new System.Windows.Forms.Timer();
            aTimer.Interval = 300;
            aTimer.Tick += delegate
            {
                foreach (Form aForm in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (!aForm.Modal) continue;
                    FieldInfo aMessage = aForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    aTexts.Add(aMessage != null ? (string)aMessage.GetValue(aForm) : aForm.Text);
                    aForm.Close();
                }
            };
            aTimer.Start();
            try
            {
                theAction();
            }
            finally
            {
                aTimer.Stop();
            }
            return aTexts;
        }

        private static IEnumerable<Form> Cast(this FormCollection theForms)
        {
            foreach (Form aForm in theForms) yield return aForm;
        }

        public static T Get<T>(object theObject, string theName)
        {
            Type aType = theObject as Type ?? theObject.GetType();
            object aTarget = theObject is Type ? null : theObject;
            for (; aType != null; aType = aType.BaseType)
            {
                FieldInfo aField = aType.GetField(theName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (aField != null) return (T)aField.GetValue(aTarget);
                PropertyInfo aProperty = aType.GetProperty(theName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (aProperty != null) return (T)aProperty.GetValue(aTarget, null);
            }
            throw new MissingMemberException(theName);
        }

        public static void SetStatic(Type theType, string theName, object theValue)
        {
            theType.GetField(theName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, theValue);
        }

        public static object Call(object theObject, string theName, params object[] theArgs)
        {
            Type aType = theObject as Type ?? theObject.GetType();
            for (; aType != null; aType = aType.BaseType)
            {
                MethodInfo aMethod = aType.GetMethod(theName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (aMethod != null)
                {
                    try
                    {
                        return aMethod.Invoke(theObject is Type ? null : theObject, theArgs);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                }
            }
            throw new MissingMethodException(theName);
        }

        /// <summary>
        /// Raises a control's Click as a mouse click does.
        /// </summary>
        public static void Click(object theOwner, string theControl)
        {
            Call(Get<Control>(theOwner, theControl), "OnClick", EventArgs.Empty);
        }

        public static string Text(object theOwner, string theControl)
        {
            return Get<Control>(theOwner, theControl).Text;
        }

        private static string Configuration
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.Contains(Path.DirectorySeparatorChar + "Release" + Path.DirectorySeparatorChar) ? "Release" : "Debug"; }
        }

        private static string FindRoot()
        {
            string aPath = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(aPath, "stubs")))
            {
                aPath = Path.GetDirectoryName(aPath.TrimEnd(Path.DirectorySeparatorChar));
            }
            return aPath;
        }
    }
}
