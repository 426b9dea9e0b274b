/*
 * Starts a packaged settings app at startup, keeps a per-user registry count of these launches,
 * and then exits; after three recorded launches it no longer starts the app. The helper methods
 * read and set a separate launched flag under the same key.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows;

namespace PPcSetHelper
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // Stays 0 when the key is null, so the first run writes "1".
                uint retry = 0;
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", false))
                {
                    if (key != null)
                    {

                        // The count is stored as a string. A non-numeric value makes Parse throw,
                        // which skips the launch the same way the limit does.
                        retry = uint.Parse(key.GetValue("PPcSetHelper", "0").ToString());
                        // For example, a stored "3" gives retry 3, so the app is not started and
                        // the count stays at 3.
                        if (retry >= 3)
                        {
                            // 3回以上起動してたら終了
                            // 起動完了してても終了してもらえない場合が
                            // たまにあるので
                            throw new Exception();
                        }
                    }
                }

                // 立ち上げにかかるので、先に立ち上げておく
                Process.Start(new ProcessStartInfo()
                {
                    FileName = @"shell:AppsFolder\LorvolinCorporation.LorvolinPCSettingsUtility_eewqyxmkz9mn0!LorvolinCorporation.LorvolinPCSettingsUtility",
                    Arguments = "/StartUp"
                });
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", true))
                {
                    // This runs only after Process.Start returns, so a failed start does not use
                    // up an attempt.
                    key.SetValue("PPcSetHelper", (retry + 1).ToString());
                }
            }
            catch (Exception)
            {
                // Every failure, including the limit, is swallowed here.
                ;
            }

            // Reached on every path, so the helper exits whether or not the launch happened.
            this.Shutdown();
        }


        private int getWaitSeconds()
        {
            if (!isLaunched())
            {
                // Waits 150 seconds until the launched flag is set, and 0 afterwards.
                return 150;
            }
            else
            {
                return 0;
            }
        }

        private bool isLaunched()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", false))
            {
                // Any stored value other than "0" counts as launched. markLaunched writes the
                // number 1, which ToString turns into "1".
                if (key != null && key.GetValue("PPcSetHelperLaunched", "0").ToString() != "0")
                {
                    return true;
                }
            }
            return false;
        }

        private void markLaunched()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", true))
            {
                key.SetValue("PPcSetHelperLaunched", 1);
            }
        }
    }
}
