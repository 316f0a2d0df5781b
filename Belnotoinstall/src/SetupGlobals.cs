using System;
using System.IO;
using System.Windows.Forms;

namespace Belnoto_install
{
    /// <summary>
    /// Paths and helpers of the setup program. Data folders live under ApplicationData; InstallDir
    /// is the folder of the exe, where Belnoto.exe and "default settings" are.
    /// </summary>
    public static class SetupGlobals
    {
        public static string InstallDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public static string Belnoto3Path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belnoto3";
        public static string Belnoto4Path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belnoto4";
        /// <summary>
        /// Settable: the extracted copy keeps its settings in InstallDir.
        /// </summary>
        public static string Belnoto5Path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belnoto5";

        /// <summary>
        /// Set by the first ExitApplication call. The FormClosing handlers do nothing once it is
        /// set, and later ExitApplication calls change nothing.
        /// </summary>
        public static bool closing_program = false;

        public static string ReadINI(string section, string key, string file)
        {
            return Belnoto.Globals.ReadINI(section, key, file);
        }

        public static void WriteINI(string section, string key, string value, string file)
        {
            Belnoto.Globals.WriteINI(section, key, value, file);
        }

        /// <summary>
        /// Copies the whole tree of from_folder into to_folder, creating folders as needed.
        /// </summary>
        public static void Copy(string from_folder, string to_folder)
        {
            Directory.CreateDirectory(to_folder);
            foreach (string file in Directory.GetFiles(from_folder))
            {
                File.Copy(file, Path.Combine(to_folder, Path.GetFileName(file)), true);
            }
            foreach (string folder in Directory.GetDirectories(from_folder))
            {
                Copy(folder, Path.Combine(to_folder, Path.GetFileName(folder)));
            }
        }

        /// <summary>
        /// Ends setup once. started_well starts Belnoto.exe from InstallDir; false (a failure, or
        /// a call after setup already ended) does not.
        /// </summary>
        public static void ExitApplication(bool started_well)
        {
            if (closing_program)
            {
                return;
            }
            closing_program = true;

            if (started_well)
            {
                try
                {
                    // A path with "/" only: Mono finds the started exe's config (its dllmap) by it.
                    System.Diagnostics.Process.Start(Path.Combine(InstallDir, "Belnoto.exe"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Belnoto Desktop could not be started from " + InstallDir + ". " + ex.Message, "Belnoto Desktop Setup");
                }
            }
            // Application.Exit raises FormClosing on every open form again, the one closing now
            // too, so it waits until the handler that called this is done.
            Timer exit_timer = new Timer();
            exit_timer.Interval = 1;
            exit_timer.Tick += (sender, e) =>
            {
                exit_timer.Dispose();
                Application.Exit();
            };
            exit_timer.Start();
        }
    }
}
