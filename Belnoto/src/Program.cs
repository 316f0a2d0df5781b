using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace Belnoto
{
    /// <summary>
    /// Single-instance startup. A second copy hands its arguments to the running copy and exits.
    /// </summary>
    static class Program
    {
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 RegisterWindowMessage(String lpString);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr PostMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        [STAThread]
        static void Main(string[] args)
        {
            /// Scenarios:
            /// 
            /// 1. Normal Desktop startup by user. In this case, there are no parameters. Normal Main executes.
            /// 
            /// 2. Belnoto Desktop is already running and another instance is launched without parameters. In this case,
            /// the running instance is asked to move to the front of the screen and the new instance is closed.
            /// 
            /// 3. Belnoto Desktop is already running with its main window showing. Another instance of the program is launched with
            /// parameters. In this case, the new instance of the program uses PostMessage to pass the parameter to the main instance of the program.
            /// The new instance of the program is then closed.

            int i;
            bool first_instance;
            String command_line = "";
            UInt32 WM_change_to;

            // Arguments are joined with one leading space each. The result is trimmed only when it
            // is passed on, not when it is stored in Globals below.
            if (args.Length > 0)
            {
                for (i = 0; i < args.Length; i++)
                    command_line = command_line + " " + args[i];

            }

            // The named mutex is created already owned. first_instance is false when another
            // process already holds it, which marks a copy as running.
            Mutex mutex = new Mutex(true, "Belnoto4000", out first_instance);
            if (first_instance == false)
            {
                // Belnoto already running

                if (command_line.Length == 0)
                {

                    // The window is found by its caption, so the message only arrives if the
                    // running copy's main window has that exact title.
                    PostMessage(FindWindow(null, "Belnoto Interface"), RegisterWindowMessage("bring_belnoto_to_front"), System.IntPtr.Zero, System.IntPtr.Zero);
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                else
                {
                    String argument_file;

                    command_line = command_line.Trim();
                    // Arguments are passed through this file because the posted message carries no
                    // data. wParam and lParam are zero.
                    argument_file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belnoto5\\command_line_argument.txt";
                    try
                    {
                        // Written as Unicode, so the reader must decode it with the same encoding.
                        File.WriteAllText(argument_file, command_line, Encoding.Unicode);
                    }
                    catch
                    {
                        MessageBox.Show("Belnoto Desktop could not open the file, " + argument_file + ", for writing. " +
                            "Please make sure you have read and write permission to this directory in Windows.",
                            "Belnoto Desktop");
                        System.Windows.Forms.Application.Exit();
                        return;
                    }

                    // One marker in the text selects the launch message. Anything else is treated
                    // as a request to add an entry.
                    if (command_line.IndexOf("launch_belnoto_entry:") >= 0)
                        WM_change_to = RegisterWindowMessage("launch_belnoto_entry");
                    else
                        WM_change_to = RegisterWindowMessage("add_keyword_to_belnoto");

                    PostMessage(FindWindow(null, "Belnoto Interface"), WM_change_to, System.IntPtr.Zero, System.IntPtr.Zero);
                    System.Windows.Forms.Application.Exit();
                    return;
                }

            }
            else
            {
                // Belnoto not already running
           
                    if (command_line.Length == 0)
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new frmMain());
                        // Keeps the mutex reachable until the message loop ends, so it cannot be
                        // collected early and let a second copy start.
                        GC.KeepAlive(mutex);
                        return;
                    }
                    else
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Globals.command_line_parameters = command_line;
                        Application.Run(new frmMain());
                        GC.KeepAlive(mutex);
                        return;
                    }
            }
        }
    }
}
