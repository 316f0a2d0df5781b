using System;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// Lists the autocomplete list, or the history when its title is "Items in history". The
    /// options window, disabled while this shows, is enabled again when it closes.
    /// </summary>
    public partial class frmOptions_Extra2 : Form
    {
        private frmOptions frmOptions_instance;

        public frmOptions_Extra2(frmOptions options)
        {
            InitializeComponent();
            frmOptions_instance = options;
        }

        private void frmOptions_Extra2_Load(object sender, EventArgs e)
        {
            lstItems.Items.AddRange((this.Text == "Items in history") ? Globals.History_List.ToArray() : Globals.autocomplete_list.ToArray());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOptions_Extra2_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmOptions_instance.Enabled = true;
        }
    }
}
