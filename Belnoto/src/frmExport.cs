/*
 * Lets the user search the folders, keywords, text functions, macros and letter commands held in
 * Globals, collect some of them, and save them as a JSON pack file. On load, both grids get the
 * same four columns and dataGridView1 is filled with every entry. Typing in txtEntry restarts a
 * 250 ms timer whose tick refilters dataGridView1 through LoadEntries. Add, Enter or a
 * double-click copies the current row, or a folder's direct entries, into dataGridView2. Export
 * turns each dataGridView2 row into an Entry_To_Export, attaches letter-command options or file
 * text, serializes the list and writes it through a save dialog. All code reads cells by index 0
 * to 3, so the column order Name, Type, Path, Target must stay fixed.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Threading;

namespace Belnoto
{
    /// <summary>
    /// Export dialog. dataGridView1 is the searchable source list and dataGridView2 is the list
    /// that gets exported.
    /// </summary>
    public class frmExport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns contextMenuStrip1 and tmrAutoCompleteDelay, so Dispose releases both.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private DataGridView dataGridView1;
        private TextBox txtEntry;
        private Button btnAdd;
        private Button btnOptions;
        private Button btnCancel;
        private DataGridView dataGridView2;
        private Label label2;
        private Button btnRemove;
        private Button btnExport;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Debounce timer. It is restarted on each keystroke and turns itself off after one tick.
        /// </summary>
        private System.Windows.Forms.Timer tmrAutoCompleteDelay;


        public frmExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns must exist before LoadEntries adds its four-value rows, so the column setup runs
        /// first.
        /// </summary>
        private void frmExport_Load(object sender, EventArgs e)
        {
            DataGridView_Setup_Columns(dataGridView1);
            DataGridView_Setup_Columns(dataGridView2);
            LoadEntries("");
        }

        /// <summary>
        /// Gives a grid the four columns whose indices every other method relies on: 0 name, 1
        /// type, 2 path, 3 target.
        /// </summary>
        private void DataGridView_Setup_Columns(DataGridView this_datagridview)
        {
            this_datagridview.ColumnCount = 4;
            this_datagridview.Columns[0].Name = "Name";
            this_datagridview.Columns[1].Name = "Type";
            this_datagridview.Columns[2].Name = "Path";
            this_datagridview.Columns[3].Name = "Target";
            this_datagridview.Columns[0].Width = 175;
            this_datagridview.Columns[1].Width = 100;
            this_datagridview.Columns[2].Width = 100;
            this_datagridview.Columns[3].Width = 500;
            this_datagridview.RowHeadersWidth = 30; // make the header column thinner
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Also fires on Enter, because the form's AcceptButton is btnAdd.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Add_Selected_Entry();
        }

        /// <summary>
        /// Copies the current dataGridView1 row into dataGridView2 unless an identical row is
        /// already there. For a folder row, it instead copies every non-folder entry whose path
        /// equals the folder's path exactly, so entries of deeper folders are not included.
        /// </summary>
        private void Add_Selected_Entry()
        {
            if (dataGridView1.CurrentRow == null) {
                return;
            }
            int selected_row = dataGridView1.CurrentRow.Index;
            // Value.ToString() relies on every cell holding a string, which holds because
            // LoadEntries fills all four cells of every row.
            string entry = dataGridView1.Rows[selected_row].Cells[0].Value.ToString();
            string type = dataGridView1.Rows[selected_row].Cells[1].Value.ToString();
            string the_path = dataGridView1.Rows[selected_row].Cells[2].Value.ToString();
            string target = dataGridView1.Rows[selected_row].Cells[3].Value.ToString();
            // This literal must match the type string LoadEntries writes for folders.
            if (type == "Belnoto folder") {
                // load all entries in folder into datagridview2
                LoadEntries(""); // reload the full list so every entry of the folder can be found
                // Lets the refilled grid process pending messages before it is scanned row by row.
                Application.DoEvents();
                string parent_folder_path = the_path; // The folder path being exported
                string[] folder_entry;
                // Example: with keywords at paths "work", "work" and "work/sub", picking folder
                // "work" adds the first two only.
                for (int a = 0; a < dataGridView1.RowCount; a++) {
                    entry = dataGridView1.Rows[a].Cells[0].Value.ToString();
                    type = dataGridView1.Rows[a].Cells[1].Value.ToString();
                    the_path = dataGridView1.Rows[a].Cells[2].Value.ToString();
                    target = dataGridView1.Rows[a].Cells[3].Value.ToString();
                    if (type != "Belnoto folder") {
                        // The folder row itself is the only place parent_folder_path came from.
                        // Folder rows are skipped above, so only keywords, text functions and
                        // macros are copied.
                        if (the_path == parent_folder_path) { // Loop through all Belnoto entries and only add the ones whose path exactly matches this one
                            // verify entry isn't already added to other list...        
                            for (int b = 0; b < dataGridView2.RowCount; b++) {
                                string entry2 = dataGridView2.Rows[b].Cells[0].Value.ToString();
                                string type2 = dataGridView2.Rows[b].Cells[1].Value.ToString();
                                string the_path2 = dataGridView2.Rows[b].Cells[2].Value.ToString();
                                string target2 = dataGridView2.Rows[b].Cells[3].Value.ToString();
                                // A duplicate means all four cells are equal. The first duplicate
                                // found ends the method, so entries added earlier in this loop
                                // stay and later ones are not added.
                                if (entry2 == entry && type2 == type && the_path2 == the_path && target2 == target) {
                                    MessageBox.Show("The item, " + entry + ", has already been added.", "Belnoto Desktop");
                                    return;
                                }
                            }
                            folder_entry = new string[] { entry, type, the_path, target };
                            dataGridView2.Rows.Add(folder_entry);
                        }
                    }
                }
            } else {
                // verify entry isn't already added to other list...        
                for (int a = 0; a < dataGridView2.RowCount; a++) {
                    string entry2 = dataGridView2.Rows[a].Cells[0].Value.ToString();
                    string type2 = dataGridView2.Rows[a].Cells[1].Value.ToString();
                    string the_path2 = dataGridView2.Rows[a].Cells[2].Value.ToString();
                    string target2 = dataGridView2.Rows[a].Cells[3].Value.ToString();
                    if (entry2 == entry && type2 == type && the_path2 == the_path && target2 == target) {
                        MessageBox.Show("The item, " + entry + ", has already been added.", "Belnoto Desktop");
                        return;
                    }
                }
                string[] selected_row_value = new string[] { entry, type, the_path, target };
                dataGridView2.Rows.Add(selected_row_value);
            }

            // Returns focus to the search box so the next search can be typed right away.
            txtEntry.Focus();
        }


        /// <summary>
        /// Turning the timer off and on again restarts its countdown. LoadEntries therefore runs
        /// only once, 250 ms after the last keystroke.
        /// </summary>
        private void txtEntry_TextChanged(object sender, EventArgs e)
        {
            tmrAutoCompleteDelay.Enabled = false;
            tmrAutoCompleteDelay.Interval = 250;
            tmrAutoCompleteDelay.Enabled = true;
        }

        /// <summary>
        /// Rebuilds dataGridView1 in the order folders, keywords, letter commands. Empty text lists
        /// everything. Otherwise a case-insensitive prefix match always counts, and a match inside
        /// the text counts only when two or more characters were typed. Example: "b" matches "bold"
        /// but not "abc", while "bc" matches "abc".
        /// </summary>
        private void LoadEntries(string matching_text)
        {
            dataGridView1.Rows.Clear();

            string matching_text_lower = matching_text.ToLower();
            int matching_text_lower_length = matching_text.Length;
            string keyword_path, keyword_name, keyword_lower, target, type;
            string[] row;

            // Add Belnoto folders to autocomplete list
            foreach (Keyword_Folder this_folder in Globals.Keyword_Folders) {

                if (matching_text == "") {
                    row = new string[] { this_folder.path, "Belnoto folder", this_folder.path, "folder" };
                    dataGridView1.Rows.Add(row);
                    continue;
                }
                // A path shorter than the typed text cannot match, so it is skipped.
                if (this_folder.path.Length >= matching_text_lower_length) {
                    if (this_folder.path.ToLower().IndexOf(matching_text_lower) == 0) {
                        row = new string[] { this_folder.path, "Belnoto folder", this_folder.path, "folder" };
                        dataGridView1.Rows.Add(row);
                        continue;
                    } else {
                        if (matching_text_lower_length > 1) { // More than one letter is needed to match inside the text
                            if (this_folder.path.ToLower().IndexOf(matching_text_lower) != -1) { // Show lines that contain what was typed
                                row = new string[] { this_folder.path, "Belnoto folder", this_folder.path, "folder" };
                                dataGridView1.Rows.Add(row);
                            }
                        }
                        continue;
                    }
                }
            }

            // Insert Belnoto keywords into autocomplete list
            for (int a = 0; a < Globals.keyword_count; a++) {
                keyword_path = Globals.Keyword_List[a].path;
                keyword_name = Globals.Keyword_List[a].name;
                keyword_lower = keyword_name.ToLower();
                target = Globals.Keyword_List[a].target;
                // "function:" is 9 characters, so the target needs a name after the prefix.
                // "function:greet" becomes a text function, a bare "function:" falls through to
                // keyword, and only the exact target "macro" is a macro.
                if(target.Length > 9 && target.IndexOf("function:") == 0) {
                    type = "text function";
                }
                else if(target == "macro") {
                    type = "macro";
                }
                else {
                    type = "keyword";
                }
                if (matching_text == "") {
                    row = new string[] { keyword_name, type, keyword_path, target };
                    dataGridView1.Rows.Add(row);
                    continue;
                }
                    // The same rule as for folders, applied to the lowered keyword name.
                    if (keyword_name.Length >= matching_text_lower_length && keyword_lower.IndexOf(matching_text_lower) == 0) {
                        row = new string[] { keyword_name, type, keyword_path, target };
                        dataGridView1.Rows.Add(row);
                        continue;
                    } else {
                        if (matching_text_lower_length > 1 && keyword_name.Length >= matching_text_lower_length ) { // More than one letter is needed to match inside the text
                            if (keyword_lower.IndexOf(matching_text_lower) != -1) { // Show lines that contain what was typed
                                row = new string[] { keyword_name, type, keyword_path, target };
                                dataGridView1.Rows.Add(row);
                            }
                        }
                        continue;
                    }
            }

            // if the second character is a space, match letter commands by the first letter only
            if (matching_text_lower_length > 1 && matching_text.Substring(1, 1) == " ") {
                matching_text = matching_text.Substring(0, 1);
                matching_text_lower = matching_text.ToLower();
                matching_text_lower_length = matching_text.Length;
            }

            // Insert letter commands into autocomplete list
            foreach (Letter_Command letter_command in Globals.Letter_Commands) {
                // Any text containing "letter" lists every letter command. Otherwise letter
                // commands only match by prefix, never in the middle of the name.
                if (matching_text == "" || matching_text_lower.IndexOf("letter") != -1) {
                    // For letter commands the Target column holds the url.
                    row = new string[] { letter_command.name, "letter command", letter_command.path, letter_command.url };
                    dataGridView1.Rows.Add(row);
                    continue;
                }
                if (letter_command.name.Length >= matching_text_lower_length) {
                    if (letter_command.name.ToLower().IndexOf(matching_text_lower) == 0) {
                        row = new string[] { letter_command.name, "letter command", letter_command.path, letter_command.url };
                        dataGridView1.Rows.Add(row);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Disabling the timer after loading makes each restart by txtEntry_TextChanged produce
        /// exactly one refresh.
        /// </summary>
        private void tmrAutoCompleteDelay_Tick(object sender, EventArgs e)
        {
            LoadEntries(txtEntry.Text);
            tmrAutoCompleteDelay.Enabled = false;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Up and Down move the dataGridView1 selection while focus stays in the text box. Setting
        /// CurrentCell matters because Add_Selected_Entry reads CurrentRow. Handled stops the caret
        /// from moving. Exceptions are caught, such as CurrentRow being null when the grid is
        /// empty.
        /// </summary>
        private void txtEntry_KeyDown(object sender, KeyEventArgs e)
        {
            try {
                int selected_row = dataGridView1.CurrentRow.Index;

                if (e.KeyCode == Keys.Down) {
                    if (selected_row < dataGridView1.Rows.Count - 1) {
                        dataGridView1.Rows[selected_row].Selected = false;
                        dataGridView1.Rows[selected_row + 1].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1.Rows[selected_row + 1].Cells[0];
                    }
                    e.Handled = true;
                } else {
                    if (e.KeyCode == Keys.Up) {
                        if (selected_row > 0) {
                            dataGridView1.Rows[selected_row].Selected = false;
                            dataGridView1.Rows[selected_row - 1].Selected = true;
                            dataGridView1.CurrentCell = dataGridView1.Rows[selected_row - 1].Cells[0];
                        }
                        e.Handled = true;
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// CurrentRow is null when dataGridView2 is empty, and the resulting exception is caught,
        /// so nothing happens.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try {
                int selected_row = dataGridView2.CurrentRow.Index;
                if (selected_row > -1) {
                    dataGridView2.Rows.RemoveAt(selected_row);
                }
            } catch {

            }
        }

        /// <summary>
        /// Same action as the Add button.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Add_Selected_Entry();
        }

        /// <summary>
        /// Builds one Entry_To_Export per dataGridView2 row, in grid order. If any text function or
        /// macro file cannot be read, it shows a message and returns before anything is serialized
        /// or saved, and the form stays open.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Create a list of all entries to be exported
            List<Entry_To_Export> entries = new List<Entry_To_Export>();

            // Parse each item in the datagridview2 and add it to the list
            for (int a = 0; a < dataGridView2.RowCount; a++) {
                Entry_To_Export this_entry = new Entry_To_Export();
                string entry_to_add = dataGridView2.Rows[a].Cells[0].Value.ToString();
                string type_to_add = dataGridView2.Rows[a].Cells[1].Value.ToString();
                string the_path_to_add = dataGridView2.Rows[a].Cells[2].Value.ToString();
                string target_to_add = dataGridView2.Rows[a].Cells[3].Value.ToString();
                this_entry.entry = entry_to_add;
                this_entry.target = target_to_add;
                this_entry.the_path = the_path_to_add;
                this_entry.type = type_to_add;
                // Uses the first letter command whose name matches. replace_this[b] is paired with
                // replace_with[b] by index, so the two lists are read in step.
                if (type_to_add == "letter command") {
                    // find the letter command's options and add them in name and value format
                    foreach (Letter_Command this_letter_command in Globals.Letter_Commands) {
                        if(this_letter_command.name == entry_to_add) {
                            for(int b = 0; b < this_letter_command.replace_this.Count; b++) {
                                this_entry.option_name.Add(this_letter_command.replace_this[b]);
                                this_entry.option_value.Add(this_letter_command.replace_with[b]);
                            }
                            break;
                        }
                    }
                }
                else if(type_to_add == "text function") {
                    // Get all the lines from the text function text file and store it in the value of the first option
                    string the_filename = Globals.replace_invalid_filename_characters(target_to_add.Substring(9), the_path_to_add, false);
                    string the_filepath = Globals.WorkPath + "\\text functions\\" + the_filename + ".txt";
                    string fulltext = "";
                    try {
                        fulltext = File.ReadAllText(the_filepath);
                        }

                    catch {
                        MessageBox.Show("The file that contains the text for this text function, " + the_filepath + ", could not be found, or you may not have permission to access it in Windows. Please check your Windows permissions for this directory, or edit the text function and re-type the text.", "Belnoto Desktop");
                        return;
                    }
                    this_entry.option_name.Add("text");
                    this_entry.option_value.Add(fulltext);
                }
                else if(type_to_add == "macro") {
                    // Get the raw json text from the macro kmcr file and store it in the value of the first option
                    string the_filename = entry_to_add + ".kmcr"; // The macro is stored in a file named after the entry with a .kmcr extension
                    string the_filepath = Globals.WorkPath + "\\macros\\" + the_filename;
                    string fulltext = "";
                    try {
                        fulltext = File.ReadAllText(the_filepath);
                    }
                    catch (Exception e2) {
                        MessageBox.Show("The macro, " + the_filename + ", could not be accessed at this path: " + the_filepath + ". " + e2.Message, "Belnoto Desktop");
                        return;
                    }
                    this_entry.option_name.Add("text");
                    this_entry.option_value.Add(fulltext);
                }
                entries.Add(this_entry);
            }

            // Convert it all to json
            string json_entry = JsonConvert.SerializeObject(entries);

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            try {
                // If the desktop path cannot be read, the dialog keeps its default folder.
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            catch { 
            }

            // Month and day are not zero-padded, so month 3 and day 5 append "35" after the year.
            string ymd = (DateTime.Now.Year).ToString() + (DateTime.Now.Month).ToString() + (DateTime.Now.Day).ToString();
            saveFileDialog.FileName = "belnoto_" + ymd + ".kpack";
            saveFileDialog.Filter = "Belnoto Pack File (*.kpack)|*.kpack";

            try {
                // If the dialog is cancelled nothing is written, but the form still reaches Close
                // below. Only a write failure returns and keeps it open, and finally disposes the
                // dialog in every case.
                if (saveFileDialog.ShowDialog() == DialogResult.OK) {

                    File.WriteAllText(saveFileDialog.FileName, json_entry);
                }
            }
            catch (Exception e2) {
                MessageBox.Show("Could not save Belnoto Export file, " + saveFileDialog.FileName + ". " + e2.Message, "Belnoto Desktop");
                return;
            }
            finally {
                saveFileDialog.Dispose();
            }
            Close();
        }

        /// <summary>
        /// The button is hidden in the designer, so this handler is not reachable from the UI.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            // no options yet
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also stops and releases the autocomplete timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExport));
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txtEntry = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmrAutoCompleteDelay = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(556, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type an existing folder, keyword, text function, macro, or letter command.";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(15, 75);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(851, 186);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // txtEntry
            // 
            this.txtEntry.Location = new System.Drawing.Point(15, 48);
            this.txtEntry.Name = "txtEntry";
            this.txtEntry.Size = new System.Drawing.Size(851, 21);
            this.txtEntry.TabIndex = 2;
            this.txtEntry.TextChanged += new System.EventHandler(this.txtEntry_TextChanged);
            this.txtEntry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntry_KeyDown);
            // 
            // btnAdd
            // 
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Location = new System.Drawing.Point(15, 267);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(177, 35);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(198, 267);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(177, 35);
            this.btnOptions.TabIndex = 6;
            this.btnOptions.Text = "Options (Ctrl + M)";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Visible = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(198, 540);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(177, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(15, 348);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.Size = new System.Drawing.Size(851, 186);
            this.dataGridView2.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 318);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(556, 27);
            this.label2.TabIndex = 8;
            this.label2.Text = "Entries that will be exported:";
            // 
            // btnRemove
            // 
            this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRemove.Location = new System.Drawing.Point(15, 540);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(177, 35);
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnExport
            // 
            this.btnExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExport.Location = new System.Drawing.Point(689, 539);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(177, 35);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "Export to file";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // tmrAutoCompleteDelay
            // 
            this.tmrAutoCompleteDelay.Interval = 250;
            this.tmrAutoCompleteDelay.Tick += new System.EventHandler(this.tmrAutoCompleteDelay_Tick);
            // 
            // frmExport
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(878, 586);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtEntry);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export entries";
            this.Load += new System.EventHandler(this.frmExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }

    /// <summary>
    /// One exported entry. option_name and option_value are parallel lists that pair by index.
    /// Letter commands fill them from their replacements, and text functions and macros store one
    /// "text" option. Fields start as empty strings and lists, so unused ones serialize as "" and
    /// [] rather than null.
    /// </summary>
    public class Entry_To_Export
    {
        public string entry = "";
        public string target = "";
        public string the_path = "";
        public string type = "";
        public List<string> option_name = new List<string>();
        public List<string> option_value = new List<string>();
    }
}
