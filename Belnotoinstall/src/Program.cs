using System;
using System.Windows.Forms;

namespace Belnoto_install
{
    static class Program
    {
        /// <summary>
        /// Setup starts at the hotkey screen; it ends itself through SetupGlobals.ExitApplication.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmSetupHotkey());
        }
    }
}
