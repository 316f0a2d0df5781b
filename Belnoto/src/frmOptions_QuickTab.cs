/*
 * Shows and edits the QuickTab mappings kept in options.ini. On load, the grid gets two columns
 * and one row for each letter or digit whose key holds non-empty text. OK commits any pending cell
 * edit and then writes all 36 keys back, each taking its title from a matching grid row or null
 * when no row matches. Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// The QuickTab window mappings: a letter and the window-title text it stands for, kept in
    /// options.ini [quicktab] as "window_&lt;letter&gt;=&lt;title text&gt;".
    /// </summary>
    public partial class frmOptions_QuickTab : Form
    {
        /// <summary>
        /// These are the 36 characters a mapping can use. Load and save both walk this string, so
        /// no other character is ever read or written.
        /// </summary>
        private const string letters = "abcdefghijklmnopqrstuvwxyz0123456789";

        public frmOptions_QuickTab()
        {
            InitializeComponent();
        }

        private void frmOptions_QuickTab_Load(object sender, EventArgs e)
        {
            dataGridView1.ColumnCount = 2;
            dataGridView1.Columns[0].Name = "Letter";
            dataGridView1.Columns[0].Width = 60;
            dataGridView1.Columns[1].Name = "Window title text";
            dataGridView1.Columns[1].Width = 290;
            dataGridView1.RowHeadersWidth = 30;
            foreach (char letter in letters)
            {
                string title = Globals.ReadINI("quicktab", "window_" + letter, Globals.OptionsINI);
                if (title.Length > 0)
                {
                    dataGridView1.Rows.Add(letter.ToString(), title);
                }
            }
        }

        /// <summary>
        /// Saves the rows whose letter is one letter or digit; letters left out lose their mapping.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so text typed but not yet confirmed is seen by
            // the loop below.
            dataGridView1.EndEdit();
            foreach (char letter in letters)
            {
                string title = null;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // A null cell, such as the empty new-row line, becomes "". The letter is then
                    // trimmed and lowercased, so " A " matches 'a', while a cell of two or more
                    // characters matches no letter.
                    string row_letter = (row.Cells[0].Value ?? "").ToString().Trim().ToLower();
                    string row_title = (row.Cells[1].Value ?? "").ToString().Trim();
                    // When several rows name the same letter, the last one with non-empty title
                    // text wins.
                    if (row_letter == letter.ToString() && row_title.Length > 0)
                    {
                        title = row_title;
                    }
                }
                Globals.WriteINI("quicktab", "window_" + letter, title, Globals.OptionsINI);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
