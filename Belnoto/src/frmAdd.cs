/*
 * Edits one entry, either a keyword whose target is launched or a text function whose text is kept
 * in its own .txt file and whose target is "function:" plus its name. Callers set changing_entry
 * or call Load_Keyword before the form is shown, because frmAdd_Load reads changing_entry only
 * once to pick the title and tab. Save_Entry checks the input, writes the text file when needed,
 * then updates or adds a Keyword in Globals.Keyword_List and saves the whole list. The letter
 * command tab edits Globals.Letter_Commands directly, and its list box positions match that list
 * because Fill_Letter_Commands rebuilds it in list order after each change.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// Adds or changes a keyword or a text function, and lists and edits the letter commands.
    /// changing_entry: 0 adds a keyword, 1 changes one, 2 changes a text function, 3 adds one.
    /// </summary>
    public partial class frmAdd : Form
    {
        private frmMain frmMain_instance;
        public int changing_entry = 0;
        public string selected_folder_guid = "";
        /// <summary>
        /// Null when adding; Save_Entry then creates a new Keyword. When set, it is skipped by the
        /// duplicate-name check and updated in place.
        /// </summary>
        private Keyword keyword_being_changed;

        public frmAdd(frmMain parent)
        {
            InitializeComponent();
            frmMain_instance = parent;
        }

        private void frmAdd_Load(object sender, EventArgs e)
        {
            // Value 0 keeps the designer's title "Add keyword" and the Keyword tab.
            if (changing_entry == 1)
            {
                this.Text = "Change keyword";
            }
            else if (changing_entry == 2 || changing_entry == 3)
            {
                this.Text = (changing_entry == 2) ? "Change text function" : "Add text function";
                tabControl1.SelectedTab = tabTextFunction;
            }
            Fill_Letter_Commands();
        }

        /// <summary>
        /// Fills the form with a keyword, or a text function with the text of its file, to change it.
        /// </summary>
        public void Load_Keyword(Keyword keyword)
        {
            keyword_being_changed = keyword;
            txtName.Text = keyword.name;
            txtFolder.Text = keyword.path;
            // Found by path; with no matching folder the GUID stays "".
            Keyword_Folder folder = Globals.Keyword_Folders.FirstOrDefault(f => f.path == keyword.path);
            selected_folder_guid = (folder != null) ? folder.GUID : "";
            if (Is_Text_Function(keyword.target))
            {
                changing_entry = 2;
                try
                {
                    // Substring(9) drops the 9-character "function:" prefix, so "function:sig"
                    // gives "sig". A missing file throws FileNotFoundException, an IOException,
                    // and leaves the text empty.
                    txtTextFunction.Text = File.ReadAllText(Text_Function_File(keyword.target.Substring(9), keyword.path));
                }
                catch (IOException)
                {
                    txtTextFunction.Text = "";
                }
            }
            else
            {
                changing_entry = 1;
                txtTarget.Text = keyword.target;
            }
        }

        private static bool Is_Text_Function(string target)
        {
            // Length > 9 needs a name after the prefix, so a target of just "function:" counts as
            // a keyword.
            return target.Length > 9 && target.IndexOf("function:") == 0;
        }

        public static string Text_Function_File(string name, string folder_path)
        {
            // With WorkPath "C:\w" and a cleaned name "sig", this gives "C:\w\text
            // functions\sig.txt".
            return Globals.WorkPath + "\\text functions\\" + Globals.replace_invalid_filename_characters(name, folder_path, false) + ".txt";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Letter commands are saved by their own buttons, so Save on this tab only closes.
            if (tabControl1.SelectedTab == tabLetterCommands)
            {
                Close();
                return;
            }
            // The selected tab, not changing_entry, decides which kind of entry is saved.
            if (Save_Entry(tabControl1.SelectedTab == tabTextFunction))
            {
                Close();
            }
        }

        /// <summary>
        /// Saves the keyword or text function. An empty name or target, or a name that another
        /// entry of the same folder has, is refused with a message.
        /// </summary>
        public bool Save_Entry(bool text_function)
        {
            string name = txtName.Text.Trim();
            string folder_path = txtFolder.Text;
            if (name.Length == 0)
            {
                MessageBox.Show("Please type a name for this entry.", "Belnoto Desktop");
                return false;
            }
            if (!text_function && txtTarget.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please type the target of this keyword: the program, file, folder or web address it launches.", "Belnoto Desktop");
                return false;
            }
            if (text_function && txtTextFunction.Text.Length == 0)
            {
                MessageBox.Show("Please type the text of this text function.", "Belnoto Desktop");
                return false;
            }
            // Names are compared ignoring case, but the folder path must match exactly, so "Mail"
            // in two folders is allowed.
            if (Globals.Keyword_List.Any(k => k != keyword_being_changed && k.name.ToLower() == name.ToLower() && k.path == folder_path))
            {
                MessageBox.Show("There is already an entry named " + name + " in this Belnoto folder. Please choose another name.", "Belnoto Desktop");
                return false;
            }

            // For a text function this target is replaced below and the target box is ignored.
            string target = txtTarget.Text.Trim();
            if (text_function)
            {
                target = "function:" + name;
                string file = Text_Function_File(name, folder_path);
                try
                {
                    Directory.CreateDirectory(Globals.WorkPath + "\\text functions");
                    // The new file is written before the old one is deleted, so a failed write
                    // leaves the old text in place.
                    File.WriteAllText(file, txtTextFunction.Text);
                    // A text function renamed or moved to another folder leaves its old file.
                    if (keyword_being_changed != null && Is_Text_Function(keyword_being_changed.target))
                    {
                        string old_file = Text_Function_File(keyword_being_changed.target.Substring(9), keyword_being_changed.path);
                        // Same name and folder give the same path, so the file just written is not
                        // deleted.
                        if (old_file != file)
                        {
                            File.Delete(old_file);
                        }
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    MessageBox.Show("The text of this text function could not be saved in " + file + ". " + ex.Message, "Belnoto Desktop");
                    return false;
                }
            }

            // The keyword joins the list only after every check and file write has passed, so a
            // refused save leaves the list unchanged.
            Keyword keyword = keyword_being_changed;
            if (keyword == null)
            {
                keyword = new Keyword();
                Globals.Keyword_List.Add(keyword);
            }
            keyword.name = name;
            keyword.target = target;
            keyword.path = folder_path;
            Globals.Keywords_Save_To_File();
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtTarget.Text = openFileDialog1.FileName;
                if (txtName.Text.Length == 0)
                {
                    txtName.Text = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
                }
            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            // Show, not ShowDialog, so this method returns while the folder window is still open.
            frmFolders folders = new frmFolders(this);
            folders.txtFolderForThisEntry.Text = txtFolder.Text;
            folders.selected_folder_guid = selected_folder_guid;
            folders.Show();
        }

        #region letter commands

        private void Fill_Letter_Commands()
        {
            lstLetterCommands.Items.Clear();
            foreach (Letter_Command command in Globals.Letter_Commands)
            {
                lstLetterCommands.Items.Add(command.name + ": " + command.url);
            }
        }

        private void lstLetterCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstLetterCommands.SelectedIndex < 0)
            {
                return;
            }
            // Works only because the list box items are in the same order as
            // Globals.Letter_Commands.
            Letter_Command command = Globals.Letter_Commands[lstLetterCommands.SelectedIndex];
            txtLetter.Text = command.name;
            txtLetterURL.Text = command.url;
            txtLetterReplacements.Text = Globals.Replacements_Text(command);
        }

        /// <summary>
        /// Adds or changes the letter command of the typed letter, its replacements written as
        /// setup writes them: "# &gt;&gt; %23,.@ &gt;&gt; %40,.".
        /// </summary>
        private void btnSaveLetterCommand_Click(object sender, EventArgs e)
        {
            // Lowercased, so "G" and "g" are the same command.
            string letter = txtLetter.Text.Trim().ToLower();
            // IsLetterOrDigit alone accepts letters such as "é"; the > 'z' test refuses them,
            // keeping ASCII letters and digits.
            if (letter.Length != 1 || !char.IsLetterOrDigit(letter[0]) || letter[0] > 'z')
            {
                MessageBox.Show("A letter command is one letter or digit.", "Belnoto Desktop");
                return;
            }
            if (txtLetterURL.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please type the URL that this letter command opens. The words typed after the letter are added to its end.", "Belnoto Desktop");
                return;
            }
            // An existing command for the letter is changed in place, so one letter never gets two
            // entries.
            Letter_Command command = Globals.Letter_Commands.FirstOrDefault(c => c.name == letter);
            if (command == null)
            {
                command = new Letter_Command();
                command.name = letter;
                Globals.Letter_Commands.Add(command);
            }
            command.url = txtLetterURL.Text.Trim();
            Globals.Set_Replacements(command, txtLetterReplacements.Text);
            Globals.Letter_Commands_Save_To_File();
            Fill_Letter_Commands();
        }

        private void btnRemoveLetterCommand_Click(object sender, EventArgs e)
        {
            if (lstLetterCommands.SelectedIndex < 0)
            {
                return;
            }
            // Removes by list box position, then the file is rewritten and the list refilled so
            // positions stay aligned.
            Globals.Letter_Commands.RemoveAt(lstLetterCommands.SelectedIndex);
            Globals.Letter_Commands_Save_To_File();
            Fill_Letter_Commands();
        }

        #endregion
    }
}
