/*
 * Confirmation dialog for deleting a Belnoto folder, whose grid lists the entries it holds. When
 * Delete is clicked, btnDelete_Click goes through each grid row. Rows typed "Belnoto folder" drop
 * the matching folder from Globals.Keyword_Folders. Other rows detach their matching keyword: text
 * function and macro files are first renamed from their folder-based name to the folder-less name,
 * then the keyword's path is cleared. After that it removes the folder itself, saves keywords and
 * labels, and refreshes the parent and sibling forms.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace Belnoto
{
    public class frmRemoveFolder : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        public frmManageFolders frmManageFolders_instance;
        public DataGridView dataGridView1;
        public Label label1;
        public Label label2;
        public Button btnDelete;
        public Button btnDoNotDelete;
        /// <summary>
        /// Selects the folder removed at the end of btnDelete_Click and the text boxes it clears;
        /// left empty, it only matches a folder whose path is "".
        /// </summary>
        public String folder_path_to_delete = "";

        /// <summary>
        /// The parent is kept so btnDelete_Click can reach its grid and the folder and add forms
        /// behind it.
        /// </summary>
        public frmRemoveFolder(frmManageFolders parent)
        {
            InitializeComponent();
            frmManageFolders_instance = parent;
        }

        private void btnDoNotDelete_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column order is what btnDelete_Click relies on, since it reads cells 0 to 3 by index as
        /// name, type, path and target.
        /// </summary>
        public void Remove_Setup_Columns(DataGridView this_datagridview)
        {
            this_datagridview.ColumnCount = 4;
            this_datagridview.Columns[0].Name = "Name";
            this_datagridview.Columns[1].Name = "Type";
            this_datagridview.Columns[2].Name = "Path";
            this_datagridview.Columns[3].Name = "Target";
            this_datagridview.Columns[0].Width =  175;
            this_datagridview.Columns[1].Width = 100;
            this_datagridview.Columns[2].Width = 100;
            this_datagridview.Columns[3].Width = 500;
            this_datagridview.RowHeadersWidth = 30;
        }

        private void frmRemoveFolder_Load(object sender, EventArgs e)
        {

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int count;

            // Rows whose Name cell is empty, such as the grid's new-row placeholder, are skipped.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (dataGridView1.Rows[i].Cells[0].Value != null)
                {
                    String keyword_name = dataGridView1.Rows[i].Cells[0].Value.ToString();
                    String entry_type = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    String path = dataGridView1.Rows[i].Cells[2].Value.ToString();
                    String target = dataGridView1.Rows[i].Cells[3].Value.ToString();

                    // For folder rows the Name cell holds the folder path, so only the first
                    // folder with that path is removed; the break keeps j from running past the
                    // shortened list.
                    if (entry_type == "Belnoto folder")
                    {
                        count = Globals.Keyword_Folders.Count();
                        for (int j = 0; j < count; j++)
                        {
                            if (Globals.Keyword_Folders[j].path == keyword_name)
                            {
                                Globals.Keyword_Folders.RemoveAt(j);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Only the first keyword with this name, among the first keyword_count
                        // entries, is detached.
                        for (int j = 0; j < Globals.keyword_count; j++)
                        {
                            if (Globals.Keyword_List[j].name == keyword_name)
                            {
                                if (entry_type == "text function")
                                {
                                    String existing_path = "";
                                    String new_path = "";
                                    try
                                    {
                                        // The current file name is built from the target minus its
                                        // first nine characters, with the row's folder path passed
                                        // in; the new name passes an empty path. A target shorter
                                        // than nine characters throws here and ends in the message
                                        // below.
                                        existing_path = Globals.WorkPath + "\\text functions\\" + Globals.replace_invalid_filename_characters(target.Substring(9) + ".txt", path, false);
                                        new_path = Globals.WorkPath + "\\text functions\\" + Globals.replace_invalid_filename_characters(target.Substring(9) + ".txt", "", false);
                                        File.Move(existing_path, new_path);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed move is reported, and the entry keeps its
                                        // folder path, which still names its file.
                                        MessageBox.Show("A text function in this folder, " + existing_path + ", could not be renamed to " + new_path + ". " + ex.Message, "Belnoto Desktop");
                                        break;
                                    }
                                }
                                else
                                {
                                    if (entry_type == "macro")
                                    {
                                        String existing_path = "";
                                        String new_path = "";
                                        try
                                        {
                                            // Macro files are named from the keyword name plus
                                            // ".kmcr", not from the target.
                                            existing_path = Globals.WorkPath + "\\macros\\" + Globals.replace_invalid_filename_characters((keyword_name + ".kmcr"), path, false);
                                            new_path = Globals.WorkPath + "\\macros\\" + Globals.replace_invalid_filename_characters((keyword_name + ".kmcr"), "", false);
                                            File.Move(existing_path, new_path);
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("A macro in this folder, " + existing_path + ", could not be renamed to the new folder, " + new_path + ". " + ex.Message, "Belnoto Desktop");
                                            // As with text functions, leaving the loop here keeps
                                            // the macro's folder path.
                                            break;
                                        }
                                    }
                                }
                                    
                                // Every matched entry whose file was moved loses its folder,
                                // including entries whose type is neither text function nor macro.
                                Globals.Keyword_List[j].path = ""; // remove reference to the old path
                                // Stops after the first name match, so a duplicate name further on
                                // is left unchanged.
                                break;
                            }
                        }

                    }
                }
            }

            // Runs after the row loop, so folders listed in the grid are already gone before the
            // deleted folder itself is looked up.
            count = (from x in Globals.Keyword_Folders select x).Count();
            for (int j = 0; j < count; j++)
            {
                if (Globals.Keyword_Folders[j].path == folder_path_to_delete)
                {
                    Globals.Keyword_Folders.RemoveAt(j);
                    break;
                }
            }

            // Both lists are saved even when some file renames failed; those entries simply keep
            // their folder paths.
            Globals.Keywords_Save_To_File();
            Globals.Labels_Save_To_File();
            // Reloads the parent's folder grid from the updated lists.
            this.frmManageFolders_instance.Add_Folders(frmManageFolders_instance.dataGridView1);

            // The sibling form's list is rebuilt from scratch, so removed folders disappear from
            // it.
            frmManageFolders_instance.frmFolders_instance.lstExistingLabels.Items.Clear();
            foreach (Keyword_Folder k in Globals.Keyword_Folders)
            {
                frmManageFolders_instance.frmFolders_instance.lstExistingLabels.Items.Add(k.path);
            }

            // Clears the text and the stored guid together, so no selection is left pointing at
            // the removed folder.
            if (frmManageFolders_instance.frmFolders_instance.txtFolderForThisEntry.Text == folder_path_to_delete)
            {
                frmManageFolders_instance.frmFolders_instance.txtFolderForThisEntry.Text = "";
                frmManageFolders_instance.frmFolders_instance.selected_folder_guid = "";
            }

            // Same clearing for the add form's folder box.
            if (frmManageFolders_instance.frmFolders_instance.frmAdd_instance.txtFolder.Text == folder_path_to_delete)
            {
                frmManageFolders_instance.frmFolders_instance.frmAdd_instance.txtFolder.Text = "";
                frmManageFolders_instance.frmFolders_instance.frmAdd_instance.selected_folder_guid = "";
            }

            this.Close();
        }

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDoNotDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(15, 46);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(591, 240);
            this.dataGridView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(591, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "Are you sure you want to delete this Belnoto folder? It currently contains thes" +
                "e items:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 306);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(591, 54);
            this.label2.TabIndex = 2;
            this.label2.Text = "If you continue, any folders inside of this folder will be deleted.\r\nEntries insi" +
                "de the folder will not be deleted. They will still exist in Belnoto, but they" +
                " will not be associated to a folder.";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDelete.Location = new System.Drawing.Point(15, 376);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(290, 49);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Yes, delete this Belnoto folder";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDoNotDelete
            // 
            this.btnDoNotDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDoNotDelete.Location = new System.Drawing.Point(316, 376);
            this.btnDoNotDelete.Name = "btnDoNotDelete";
            this.btnDoNotDelete.Size = new System.Drawing.Size(290, 49);
            this.btnDoNotDelete.TabIndex = 4;
            this.btnDoNotDelete.Text = "No, do not delete this Belnoto folder";
            this.btnDoNotDelete.UseVisualStyleBackColor = true;
            this.btnDoNotDelete.Click += new System.EventHandler(this.btnDoNotDelete_Click);
            // 
            // frmRemoveFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnDoNotDelete;
            this.ClientSize = new System.Drawing.Size(620, 437);
            this.Controls.Add(this.btnDoNotDelete);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmRemoveFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delete Belnoto Folder";
            this.Load += new System.EventHandler(this.frmRemoveFolder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
