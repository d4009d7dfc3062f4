using System;
using System.Diagnostics;

namespace LormeMex.Tests.PLibrary
{
    /// <summary>
    /// WinForms on Mono needs an X display: when DISPLAY is not set, starts Xvfb on a free display
    /// for the tests of the class that uses this fixture.
    /// </summary>
    public class XDisplay : IDisposable
    {
        private Process FXvfb;

        public XDisplay()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                return;
            ProcessStartInfo info = new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            FXvfb = Process.Start(info);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + FXvfb.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            if (FXvfb != null)
                FXvfb.Kill();
        }
    }
}
