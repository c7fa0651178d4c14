using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace DravovexUpdater.Tests
{
    /// <summary>
    /// Start-up jobs: first start, system check, configuration, log, language, a running game, the
    /// proxy check and the error logger.
    /// </summary>
    public class StartupTests
    {
        public StartupTests()
        {
            Launcher.Init();
        }

        [Fact]
        public void SystemCheckPassesWithTheStandInAdapterAndFailsWithNone()
        {
            Assert.True(SysTestDialog.DoTests());
            string aDevice = Environment.GetEnvironmentVariable("DEVICE_STANDIN");
            try
            {
                Environment.SetEnvironmentVariable("DEVICE_STANDIN", "/dev/null");
                Assert.False(SysTestDialog.DoTests());
            }
            finally
            {
                Environment.SetEnvironmentVariable("DEVICE_STANDIN", aDevice);
            }
        }
    }
}
