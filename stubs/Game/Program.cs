// Plain stand-in for the game (deploy/dravovex.exe), which the launcher starts with -popupwindow.
// It appends one line (time and arguments) to started.txt in its own folder, then keeps running
// like a game would until it is killed, so a process named "dravovex" stays visible.
// Under Mono a managed exe runs as a process named mono, and the unpacked files carry no execute
// permission: so this exe, started by Mono, makes its native bundle (the file "dravovex" beside
// it, see stubs/UpdateServer/UpdateServer.csproj) executable and starts that instead.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Dravovex
{
    internal static class Program
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int chmod(string thePath, uint theMode);

        private static void Main(string[] theArgs)
        {
            string aFolder = AppDomain.CurrentDomain.BaseDirectory;
            string aNative = Path.Combine(aFolder, "dravovex");
            if (Type.GetType("Mono.Runtime") != null && Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName) != "dravovex" && File.Exists(aNative))
            {
                chmod(aNative, Convert.ToUInt32("755", 8));
                ProcessStartInfo aStart = new ProcessStartInfo(aNative, string.Join(" ", theArgs));
                aStart.UseShellExecute = false;
                aStart.WorkingDirectory = Environment.CurrentDirectory;
                Process.Start(aStart);
                return;
            }
            string aLogPath = Path.Combine(aFolder, "started.txt");
            File.AppendAllText(aLogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", theArgs) + Environment.NewLine);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
