using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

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
            ProcessStartInfo info = new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -noreset");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            FXvfb = Process.Start(info);
            string display = ":" + FXvfb.StandardOutput.ReadLine();
            // Xvfb names its display a moment before it takes connections. With -noreset it does not
            // reset when this probe disconnects, which would refuse the next connection meanwhile.
            for (int i = 0; i < 100 && !Opens(display); i++)
                System.Threading.Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", display);
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(string ADisplay);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr ADisplay);

        private static bool Opens(string ADisplay)
        {
            IntPtr display = XOpenDisplay(ADisplay);
            if (display == IntPtr.Zero)
                return false;
            XCloseDisplay(display);
            return true;
        }

        public void Dispose()
        {
            if (FXvfb != null)
                FXvfb.Kill();
        }
    }
}
