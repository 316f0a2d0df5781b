using System;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// Asks for one line of text: the_text is what was typed, or "" when cancelled.
    /// </summary>
    public partial class frmInputBoxDialog : Form
    {
        public string the_text = "";

        public frmInputBoxDialog()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            the_text = txtText.Text;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            the_text = "";
            Close();
        }
    }
}
