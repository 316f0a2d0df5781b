using System;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// The program that opens URLs (option_referencing 1) or folders (2) in place of the
    /// system's, with text put before and after the address. The options window, disabled while
    /// this shows, is enabled again when it closes.
    /// </summary>
    public partial class frmOptions_Extra : Form
    {
        private frmOptions frmOptions_instance;
        private frmMain frmMain_instance;
        public int option_referencing = 0;

        public frmOptions_Extra(frmOptions options, frmMain parent)
        {
            InitializeComponent();
            frmOptions_instance = options;
            frmMain_instance = parent;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtTarget.Text = openFileDialog1.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string setting = (option_referencing == 1) ? "custom_browser" : (option_referencing == 2) ? "custom_explorer" : "";
            if (setting.Length > 0)
            {
                Globals.WriteINI("options", setting + "_path", txtTarget.Text.Trim(), Globals.OptionsINI);
                Globals.WriteINI("options", setting + "_prefix", txtPrefix.Text, Globals.OptionsINI);
                Globals.WriteINI("options", setting + "_suffix", txtSuffix.Text, Globals.OptionsINI);
            }
            if (option_referencing == 2)
            {
                frmMain_instance.custom_explorer_path = txtTarget.Text.Trim();
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOptions_Extra_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmOptions_instance.Enabled = true;
        }
    }
}
