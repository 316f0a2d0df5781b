/*
 * Shows the clipboard history held by the main form as a grid, newest entry first, filtered live
 * by the text typed in the box above it. Every grid row carries its entry's index in
 * frmMain_instance.belnoto_clipboard, and each action (copy, paste into the previous window,
 * remove, turn into a text function, reveal a masked value) maps the current row back through that
 * index. UpdateGrid rebuilds both the rows and hidden_potential_passwords together, so
 * masked-value records only match the rows of the latest rebuild. ChangeMenu must run before the
 * context menu opens so that its show/hide item matches the current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Belnoto
{
    public partial class frmBelnotoClipboard : Form
    {
        /// <summary>
        /// Source of the history list, the length and detection settings, and the
        /// running_text_function flag; the Load handler reads it, so it must be set before the form
        /// is shown.
        /// </summary>
        private frmMain frmMain_instance;
        /// <summary>
        /// Prefix put before entries whose length reached the main form's maximum; built in the
        /// Load handler from that maximum, so it stays empty until the form loads.
        /// </summary>
        public string warning_text = "";
        /// <summary>
        /// One record per value masked by the latest UpdateGrid; cleared and refilled on each
        /// rebuild, so a revealed value is masked again when the filter text changes.
        /// </summary>
        public List<HiddenPotentialPasswords> hidden_potential_passwords = new List<HiddenPotentialPasswords>();
        public frmBelnotoClipboard(frmMain parent)
        {
            frmMain_instance = parent;
            InitializeComponent();
        }

        private void frmBelnotoClipboard_Load(object sender, EventArgs e)
        {
            // For example, a maximum of 5000 gives "[Warning: text is trimmed at 5000 characters.]
            // ".
            warning_text = "[Warning: text is trimmed at " + frmMain_instance.belnoto_clipboard_item_max_length + " characters.] ";
            // The main form refreshes its history before the grid is filled below.
            frmMain_instance.RefreshBelnotoClipboard();

            // The Tab setting is stored in the options INI file as 1 or 0, with 0 as the default
            // when the key is absent.
            if (Globals.ReadIntFromINI("clipboard", "tab_to_toggle", Globals.OptionsINI, 0) == 1)
            {
                useTabKeyToToggleRowsToolStripMenuItem.Checked = true;
            }

            dataGridView1.ColumnCount = 2;
            dataGridView1.Columns[0].Name = "Date/time";
            dataGridView1.Columns[1].Name = "Clipboard text";
            dataGridView1.Columns[0].Width = 200;
            dataGridView1.Columns[1].Width = 1000;
            dataGridView1.RowHeadersWidth = 30;

            // An empty filter shows every entry.
            UpdateGrid("");
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Empties the main form's history, not just the grid; the form closes instead of
            // redrawing an empty grid.
            frmMain_instance.belnoto_clipboard.Clear();
            this.Close();
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // Syncs the show/hide item with the current row before the menu appears.
            ChangeMenu();
            contextMenuStrip1.Show(btnOptions, 1, 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UpdateGrid(string the_text = "")
        {
            // The rows and the masked-value records are cleared together, so record indexes never
            // point at rows from an earlier rebuild.
            dataGridView1.Rows.Clear();
            hidden_potential_passwords.Clear();
            // Matching is case-insensitive: both sides are lower-cased, so the filter "abc"
            // matches an entry holding "ABC".
            string the_text_lower = the_text.ToLower();

            // Walks from the last entry to the first, so the newest entry becomes the top row.
            for (int a = frmMain_instance.belnoto_clipboard.Count - 1; a >= 0; a--)
            {
                Belnoto_Clipboard kc = frmMain_instance.belnoto_clipboard[a];
                if (the_text.Length == 0 || kc.clipboard_text.ToLower().IndexOf(the_text_lower) != -1)
                {
                    string clipboard_text_2 = kc.clipboard_text;

                    string has_warning = "";

                    // The warning is chosen from the full length, before any cut below; for a
                    // maximum of 5000, an entry of exactly 5000 characters gets it.
                    if (clipboard_text_2.Length >= frmMain_instance.belnoto_clipboard_item_max_length)
                    {
                        has_warning = warning_text;
                    }

                    // Only the first 2000 characters are shown. Detection below measures this cut
                    // text, so a 3000-character entry is checked as 2000 characters long.
                    if (clipboard_text_2.Length > 2000)
                    {
                        clipboard_text_2 = clipboard_text_2.Substring(0, 2000);
                    }

                    // Mode 0 skips detection; modes 1 to 3 only apply when the shown length lies
                    // within the inclusive start..end range.
                    if (frmMain_instance.clipboard_password_detection > 0)
                    {
                        if (clipboard_text_2.Length >= frmMain_instance.clipboard_password_detection_start && clipboard_text_2.Length <= frmMain_instance.clipboard_password_detection_end)
                        {
                            // Mode 1 masks every entry whose length falls within the range.
                            if (frmMain_instance.clipboard_password_detection == 1)
                            {
                                // Passes a, the entry's index in the history, so the record can be
                                // found again from a row's Tag.
                                clipboard_text_2 = HidePotentialPassword(clipboard_text_2, a);
                            }
                            else if (frmMain_instance.clipboard_password_detection == 2)
                            {
                                // Mode 2 masks text holding at least one ASCII letter and one
                                // ASCII digit. The UTF-8 bytes are scanned, so only A-Z, a-z and
                                // 0-9 count; non-ASCII characters never match these ranges.
                                bool has_letter = false;
                                bool has_number = false;
                                byte[] bytes = Encoding.UTF8.GetBytes(clipboard_text_2.ToCharArray());
                                foreach (var byte_value in bytes)
                                {
                                    if (!has_letter)
                                    {
                                        if ((byte_value >= 65 && byte_value <= 90) || (byte_value >= 97 && byte_value <= 122))
                                        {
                                            has_letter = true;
                                        }
                                    }

                                    if (!has_number)
                                    {
                                        if (byte_value >= 48 && byte_value <= 57)
                                        {
                                            has_number = true;
                                        }
                                    }

                                    if (has_letter)
                                    {
                                        if (has_number)
                                        {
                                            // The loop stops at the first byte that completes the
                                            // pair, so the text is masked once; "abc123" is
                                            // masked, "abcdef" is not.
                                            clipboard_text_2 = HidePotentialPassword(clipboard_text_2, a);
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (frmMain_instance.clipboard_password_detection == 3)
                            {
                                // Mode 3 is like mode 2, but any space (byte 32) rules the text
                                // out.
                                bool has_letter = false;
                                bool has_number = false;
                                bool has_space = false;
                                byte[] bytes = Encoding.UTF8.GetBytes(clipboard_text_2.ToCharArray());
                                foreach (var byte_value in bytes)
                                {
                                    if (!has_letter)
                                    {
                                        if ((byte_value >= 65 && byte_value <= 90) || (byte_value >= 97 && byte_value <= 122))
                                        {
                                            has_letter = true;
                                        }
                                    }

                                    if (!has_number)
                                    {
                                        if (byte_value >= 48 && byte_value <= 57)
                                        {
                                            has_number = true;
                                        }
                                    }

                                    if (!has_space)
                                    {
                                        if (byte_value == 32)
                                        {
                                            has_space = true;
                                            // Once a space is found the answer is "no mask", so
                                            // the scan stops early; "pass 123" is kept, "pass123"
                                            // is masked.
                                            break;
                                        }
                                    }
                                }

                                if (has_letter)
                                {
                                    if (has_number)
                                    {
                                        if (!has_space)
                                        {
                                            clipboard_text_2 = HidePotentialPassword(clipboard_text_2, a);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The warning goes before the (possibly masked) text, so it is never masked
                    // itself.
                    clipboard_text_2 = has_warning + clipboard_text_2;
                    string[] row = { kc.timestamp.ToString(), clipboard_text_2 };
                    dataGridView1.Rows.Add(row);
                    // The Tag holds the entry's index in belnoto_clipboard, not its grid
                    // position. Rows are reversed and filtered, so every action must map the
                    // selected row back through this Tag.
                    dataGridView1.Rows[dataGridView1.RowCount - 1].Tag = a; //Set the tag of this row with the real item index.
                }
            }
        }

        /// <summary>
        /// Keeps the first character and puts an asterisk for each of the rest, then adds a note;
        /// "abc123" becomes "a***** [Potential password hidden from this window only]", and empty
        /// text gives only the note. The unmasked text is kept in a new record so it can be shown
        /// again.
        /// </summary>
        private string HidePotentialPassword(string the_text, int row_index)
        {
            string the_text_2 = "";
            for (int a = 0; a < the_text.Length; a++)
            {
                if (a == 0)
                {
                    the_text_2 += the_text.Substring(a, 1);
                }
                else
                {
                    the_text_2 += "*";
                }
            }

            the_text_2 += " [Potential password hidden from this window only]";

            HiddenPotentialPasswords hpp = new HiddenPotentialPasswords();
            // Holds the index passed in, which UpdateGrid gives as the entry's index in the
            // history, the same value as the row's Tag.
            hpp.row_index = row_index;
            hpp.original_string = the_text;
            hpp.converted_string = the_text_2;
            hidden_potential_passwords.Add(hpp);
            // Makes the item visible as soon as any entry is masked; ChangeMenu later sets it per
            // current row.
            showPotentialPasswordToolStripMenuItem.Visible = true;

            return the_text_2;
        }

        private void txtEntry_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke rebuilds the grid with the new filter.
            UpdateGrid(txtEntry.Text);
        }

        /// <summary>
        /// The form-level key hook: each shortcut below returns true, marking the key handled so it
        /// goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
           if (keyData == (Keys.M | Keys.Control))
            {
                ChangeMenu();
                contextMenuStrip1.Show(dataGridView1, 200, 75);
                return true;
            } else if (keyData == (Keys.C | Keys.Control))
            {
                CopyEntryToClipboard();
                return true;
            } else if (keyData == (Keys.A | Keys.Control))
            {
                AddTextFunction();
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                ShowOrHidePotentialPasswordInGrid();
                return true;
            }
            else if (keyData == (Keys.C | Keys.Control))
            {
                CopyEntryToClipboard();
                return true;
            }
            else if (keyData == Keys.Tab)
            {
                // When the option is off, Tab falls through to the base handling below.
                if (useTabKeyToToggleRowsToolStripMenuItem.Checked)
                {
                    // With no current row (a filter that matches nothing), Tab moves nothing.
                    int current_index = (dataGridView1.CurrentRow == null) ? -1 : dataGridView1.CurrentRow.Index;
                    int row_count = dataGridView1.RowCount;
                    // Moves down one row and wraps from the last row to the first; with 3 rows,
                    // row 2 goes to row 0.
                    if (current_index >= 0 && current_index < row_count - 1)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[current_index + 1].Cells[0];
                    }
                    else if (current_index >= 0 && current_index == row_count - 1)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
                    }

                    // Tab is used up even when no row could be selected, so focus does not move.
                    return true;
                }
                
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Lets Up and Down in the filter box move the grid's current row, so the user can type and
        /// pick without leaving the box.
        /// </summary>
        private void txtEntry_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Throws when the grid has no current row (for example, nothing matches); the
                // empty catch ignores the key then.
                int current_index = dataGridView1.CurrentRow.Index;

                if (e.KeyCode == Keys.Down)
                {
                    // Down stops at the last row and Up at the first; neither wraps, unlike Tab.
                    if (current_index < dataGridView1.Rows.Count - 1)
                    {
                        dataGridView1.Rows[current_index].Selected = false;
                        dataGridView1.Rows[current_index + 1].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1.Rows[current_index + 1].Cells[0];
                    }
                    // Marks the key handled in both branches, even when the row cannot move.
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (current_index > 0)
                    {
                        dataGridView1.Rows[current_index].Selected = false;
                        dataGridView1.Rows[current_index - 1].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1.Rows[current_index - 1].Cells[0];
                    }
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only the right button opens the menu, placed at the cursor.
                if (e.Button == MouseButtons.Right)
                {
                    ChangeMenu();
                    contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the current row's full history text (not the cut or masked text shown in the
        /// grid) to the clipboard, then closes the form.
        /// </summary>
        private void CopyEntryToClipboard()
        {
            //Copy the entry.
            try
            {
                //Test the datagridview.
                int index = dataGridView1.CurrentRow.Index;
            }
            catch (Exception ee)
            {
                MessageBox.Show("Could not get text from DataGridView. " + ee.Message, "Belnoto Desktop");
                return;
            }

            //All set.
            this.Hide();
            // Checked in the try above, so a current row exists here.
            int real_index = dataGridView1.CurrentRow.Index;
            // The Tag turns the grid position into the history index.
            int real_array_index = int.Parse(dataGridView1.Rows[real_index].Tag.ToString());

            string the_text = frmMain_instance.belnoto_clipboard[real_array_index].clipboard_text;
            try
            {
                // Another process may hold the clipboard: tried 10 times, 100 ms apart, as the
                // insert does.
                Clipboard.Clear();
                Clipboard.SetDataObject(the_text, true, 10, 100);
            }
            catch (Exception ee)
            {
                // The form is already hidden, so this message appears with no form behind it.
                MessageBox.Show("Belnoto Desktop was unable to copy the text to the clipboard. " + ee.Message, "Belnoto Desktop");
            }

            // Closes on both success and failure.
            this.Close();
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyEntryToClipboard();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            InsertEntryIntoPreviousWindow();
        }

        private void insertIntoPreviousWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertEntryIntoPreviousWindow();
        }

        /// <summary>
        /// Puts the current entry's full text on the clipboard, sends Ctrl+V to whatever window
        /// becomes active once this form hides, then restores the previous clipboard text.
        /// </summary>
        private void InsertEntryIntoPreviousWindow()
        {
            //Copy the entry and paste it into the previous window.
            string entry_text = "";
            try
            {
                int index = dataGridView1.CurrentRow.Index;
                int real_array_index = int.Parse(dataGridView1.Rows[index].Tag.ToString());
                entry_text = frmMain_instance.belnoto_clipboard[real_array_index].clipboard_text;
            }
            catch (Exception ee)
            {
                // If no row is current or its Tag cannot be read, nothing is changed and the form
                // stays open.
                MessageBox.Show("Could not get text from DataGridView. " + ee.Message, "Belnoto Desktop");
                return;
            }

            //All set.
            frmMain_instance.running_text_function = true;
            // Only text is saved; other clipboard formats are not restored.
            string clipboard_backup = Clipboard.GetText(); //Backup so we can put it back in the clipboard, if possible.
            // Hiding lets the earlier window become active again, so it receives the keys sent
            // below.
            this.Hide();
            bool worked = false;
            string fail_text = "";
            // Up to 10 tries 100 ms apart, about one second in all; DoEvents keeps messages
            // flowing between tries.
            for (int a = 0; a < 10; a++)
            {
                try
                {
                    Clipboard.SetText(entry_text);
                    worked = true;
                    break;
                }
                catch (Exception ee)
                {
                    fail_text = ee.Message;
                }

                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            if (!worked)
            {
                // On failure the form stays hidden and the previous clipboard text is left as it
                // was.
                MessageBox.Show("Belnoto Desktop was unable to copy the text function to the clipboard and paste it in your application. " + fail_text, "Belnoto Desktop");
                frmMain_instance.running_text_function = false;
                return;
            }

            // Both delays come from the options INI file, with 450 ms and 50 ms as defaults.
            int wait_time_before_inserting = Globals.ReadIntFromINI("options", "wait_time_before_inserting_text", Globals.OptionsINI, 450);
            int wait_time_for_modifiers = Globals.ReadIntFromINI("options", "wait_time_for_modifiers", Globals.OptionsINI, 50);

            // On X the new clipboard text is given out by this program, so window messages are
            // handled while it waits here and below.
            frmMain.Wait(wait_time_before_inserting);
            // A flag of 0 presses a key and KEYEVENTF_KEYUP releases it. Control is held for
            // wait_time_for_modifiers before V, so the target sees Ctrl+V.
            frmMain.keybd_event((byte)Keys.ControlKey, 0, 0, UIntPtr.Zero); //Press control key.
            System.Threading.Thread.Sleep(wait_time_for_modifiers); //Wait.
            frmMain.keybd_event((byte)Keys.V, 0, 0, UIntPtr.Zero); //Press "V"
            frmMain.keybd_event((byte)Keys.V, 0, frmMain.KEYEVENTF_KEYUP, UIntPtr.Zero); //Release "V"
            frmMain.keybd_event((byte)Keys.ControlKey, 0, frmMain.KEYEVENTF_KEYUP, UIntPtr.Zero); //Release control key.

            try
            {
                // Waits again before restoring, so the target reads the new text before the old
                // text is put back.
                frmMain.Wait(wait_time_before_inserting);
                // A failure to restore the old text is ignored.
                Clipboard.SetText(clipboard_backup);
            }
            catch
            {

            }

            frmMain_instance.running_text_function = false;
        }

        /// <summary>
        /// Removes the current row's entry from the main form's history itself, then rebuilds the
        /// grid.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int index = dataGridView1.CurrentRow.Index;
                int real_index = int.Parse(dataGridView1.Rows[index].Tag.ToString());
                
                // The Tag gives the history index, so the right entry goes even when the grid is
                // filtered or reversed.
                frmMain_instance.belnoto_clipboard.RemoveAt(real_index);
                
                // Rebuilt with no filter, so every remaining entry is shown while the filter box
                // keeps its text.
                UpdateGrid();
            }
            catch (Exception ee)
            {
                // A missing current row or unreadable Tag ends here with nothing removed.
                MessageBox.Show("Could not get text from DataGridView. " + ee.Message, "Belnoto Desktop");
                return;
            }
        }

        /// <summary>
        /// Flips the current row's text cell between the masked and full value, using the record
        /// whose stored index matches the row's Tag; the menu item's text is flipped with it.
        /// </summary>
        private void ShowOrHidePotentialPasswordInGrid()
        {
            bool found = false;
            try
            {
                int index = dataGridView1.CurrentRow.Index;
                int real_index = int.Parse(dataGridView1.Rows[index].Tag.ToString());

                foreach (HiddenPotentialPasswords hpp in hidden_potential_passwords)
                {
                    // Only the first matching record is used; each UpdateGrid adds at most one
                    // record per entry.
                    if (hpp.row_index == real_index)
                    {
                        if (!hpp.showing_password)
                        {
                            dataGridView1.Rows[index].Cells[1].Value = hpp.original_string;
                            showPotentialPasswordToolStripMenuItem.Text = "Hide potential password [Ctrl + S]";
                            hpp.showing_password = true;
                        }
                        else
                        {
                            dataGridView1.Rows[index].Cells[1].Value = hpp.converted_string;
                            showPotentialPasswordToolStripMenuItem.Text = "Show potential password [Ctrl + S]";
                            hpp.showing_password = false;
                        }

                        found = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Shown both when the row has no masked value and when no row is current, since the
            // empty catch leaves found false.
            if (!found)
            {
                MessageBox.Show("Please right-click the value that has the potential password and then select this menu option again.", "Belnoto Desktop");
            }
        }

        private void btnAddTextFunction_Click(object sender, EventArgs e)
        {
            AddTextFunction();
        }

        private void addTextFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddTextFunction();
        }

        /// <summary>
        /// Opens the add form, prefilled with the current entry's full text, and closes this form;
        /// on an error this form stays open.
        /// </summary>
        private void AddTextFunction()
        {
            try
            {
                int index = dataGridView1.CurrentRow.Index;
                int real_index = int.Parse(dataGridView1.Rows[index].Tag.ToString());

                string entry_text = frmMain_instance.belnoto_clipboard[real_index].clipboard_text;

                frmAdd add_form = new frmAdd(frmMain_instance);
                // frmAdd is given the value 3 for changing_entry before it is shown.
                add_form.changing_entry = 3;
                add_form.txtTextFunction.Text = entry_text;
                // Shown without waiting, so this form's Close below runs right away.
                add_form.Show();
            }
            catch (Exception ee)
            {
                MessageBox.Show("Could not get text from DataGridView. " + ee.Message, "Belnoto Desktop");
                return;
            }

            this.Close();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            CopyEntryToClipboard();
        }

        /// <summary>
        /// Toggles the Tab option and saves it at once to the options INI file, where the Load
        /// handler reads it next time.
        /// </summary>
        private void useTabKeyToToggleRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!useTabKeyToToggleRowsToolStripMenuItem.Checked)
            {
                useTabKeyToToggleRowsToolStripMenuItem.Checked = true;
                Globals.WriteINI("clipboard", "tab_to_toggle", "1", Globals.OptionsINI);
            }
            else
            {
                useTabKeyToToggleRowsToolStripMenuItem.Checked = false;
                Globals.WriteINI("clipboard", "tab_to_toggle", "0", Globals.OptionsINI);
            }
        }

        /// <summary>
        /// Enter in the grid pastes the current entry; marking it handled stops the grid's own
        /// Enter handling.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                InsertEntryIntoPreviousWindow();
                e.Handled = true;
            }
        }

        private void moreOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the options form set to start on its clipboard tab, without waiting for it to
            // close.
            frmOptions options_form = new frmOptions(frmMain_instance);
            options_form.start_with_clipboard_tab = true;
            options_form.Show();
        }

        /// <summary>
        /// A double-click opens the menu at the cursor instead of acting on the row directly.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ChangeMenu();
            contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
        }

        private void showPotentialPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOrHidePotentialPasswordInGrid();
        }

        /// <summary>
        /// Shows the show/hide item only when the current row has a masked-value record, with text
        /// matching that record's state.
        /// </summary>
        private void ChangeMenu()
        {
            // With no current row (an empty or fully filtered grid) the item is hidden and nothing
            // else is read.
            if (dataGridView1.CurrentRow == null)
            {
                showPotentialPasswordToolStripMenuItem.Visible = false;
                return;
            }

            int index = dataGridView1.CurrentRow.Index;
            // Unlike the other handlers this has no try block, so a row Tag that is not a number
            // would throw here.
            int real_index = int.Parse(dataGridView1.Rows[index].Tag.ToString());
            bool found = false;

            foreach (HiddenPotentialPasswords hpp in hidden_potential_passwords)
            {
                if (hpp.row_index == real_index)
                {
                    if (hpp.showing_password == false)
                    {
                        showPotentialPasswordToolStripMenuItem.Visible = true;
                        showPotentialPasswordToolStripMenuItem.Text = "Show potential password [Ctrl + S]";
                        found = true;
                        break;
                    }
                    else
                    {
                        showPotentialPasswordToolStripMenuItem.Visible = true;
                        showPotentialPasswordToolStripMenuItem.Text = "Hide potential password [Ctrl + S]";
                        found = true;
                        break;
                    }
                }
            }

            if (!found)
            {
                showPotentialPasswordToolStripMenuItem.Visible = false;
            }
        }
    }

    /// <summary>
    /// Links one masked grid value to its full text and tracks whether the grid currently shows the
    /// full text.
    /// </summary>
    public class HiddenPotentialPasswords
    {
        /// <summary>
        /// The entry's index in the main form's history, matched against row Tags, not a grid
        /// position.
        /// </summary>
        public int row_index;
        public string original_string = "";
        public string converted_string = "";
        /// <summary>
        /// False while the masked text is shown; ShowOrHidePotentialPasswordInGrid flips it.
        /// </summary>
        public bool showing_password;
    }
}
