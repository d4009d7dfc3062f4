// Stand-in for P.Win32.Core, P's calls into the Windows API, which is not in the repo. Its one caller,
// 数据管理's hidden 重启系统 button (024), asks DoExitWin (ExitWindowsEx) to log off, shut down or
// restart the machine: that is the operating system, which this program does not command here, so
// the stand-in refuses with an exception instead of acting.
using System;

namespace P.Win32
{
  public static class Core
  {
    /// <summary>
    /// ExitWindowsEx with the given flags: refused.
    /// </summary>
    public static void DoExitWin(int flag)
    {
      throw new NotSupportedException("P.Win32.Core.DoExitWin(" + flag + "): 本程序不控制操作系统的关机或重启。");
    }
  }
}
