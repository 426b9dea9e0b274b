/*
 * Launches a packaged app through the shell AppsFolder at startup, counting launches in a per-user
 * registry value, then exits without a window. The launch is skipped once the count reaches 3, or
 * when a process with the target's name is already running.
 */
using System;
using System.Windows;
using System.Diagnostics;
using Microsoft.Win32;

namespace DayNightHelper
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                uint cnt = 0;

                using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", false))
                {
                    if (key != null)
                    {

                        // A missing value reads as "0"; a non-numeric one makes Parse throw, which
                        // ends in a silent shutdown.
                        cnt = uint.Parse(key.GetValue("DayNightHelper", "0").ToString());

                        if (cnt >= 3)
                        {
                            // The throw only jumps to the empty catch so that the launch is
                            // skipped.
                            throw new Exception();
                        }
                    }
                }


                foreach (var process in Process.GetProcesses())
                {
                    if (process.ProcessName.Equals("LorvolinPcDayNightMode"))
                    {
                        using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", true))
                        {
                            // Storing 3 makes every later startup stop at the count check above.
                            key.SetValue("DayNightHelper", "3");
                        }

                        throw new Exception();
                    }
                }




                ProcessStartInfo procInfo = new ProcessStartInfo
                {
                    FileName = @"shell:AppsFolder\LorvolinCorporation.LorvolinPCDayNightMode_eewqyxmkz9mn0!LorvolinCorporation.LorvolinPCDayNightMode",
                    Arguments = ""
                };
                Process.Start(procInfo);

                using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", true))
                {
                    // Example: a stored "1" becomes "2"; this runs only if Process.Start did not
                    // throw.
                    key.SetValue("DayNightHelper", (cnt + 1).ToString());
                }
            }
            catch (Exception)
            {

            }

            // Reached on every path, so the app always exits after this handler.
            Shutdown();
        }
    }
}
