/*
 * Lets only one copy of the application run by holding a named mutex, and shows the main form when
 * this process is the first to create it. A later launch opens no window. If its joined command
 * line contains sync_this_device, it posts a registered window message to the window titled
 * WelveTix before returning.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelveTix
{
    static class Program
    {
        
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll", CharSet = CharSet.Auto)] public static extern
        IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);


        [STAThread]
        static void Main(string[] args)
        {


            // The Mutex constructor sets this to true only when this call created the named mutex,
            // which means no other process held it.
            bool instanceCountOne = false;
            string cmdline = "";
            if (args.Length > 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // Each argument gets a leading space, so the arguments a and b give " a b",
                    // and that whole string is passed to frmMain.
                    cmdline = cmdline + " " + args[i];
                }
            }
            
            var mutex = new System.Threading.Mutex(true, "Welvetix", out instanceCountOne);

            if (!instanceCountOne)
            {
                if (cmdline.IndexOf("sync_this_device") >= 0)
                {
                    // RegisterWindowMessage returns the same id for the same string in every
                    // process, so the running copy can recognise this message.
                    uint _wm_sync_this_device = RegisterWindowMessage("sync_this_device");
                    PostMessage(FindWindow(null, "WelveTix"), _wm_sync_this_device, IntPtr.Zero, IntPtr.Zero);
                    Application.Exit();
                    return;
                }
                else
                {
                    //we are already running, so exit
                    Application.Exit();
                    return;
                }

            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(cmdline));

            // Keeps the mutex reachable until Run returns, so it is not collected and released
            // while the form is open.
            GC.KeepAlive(mutex);

        }
    }
}
