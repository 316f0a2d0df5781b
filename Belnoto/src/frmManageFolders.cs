/*
 * Lists every folder in Globals.Keyword_Folders by path in a one-column grid. A Delete click maps
 * the selected path back to a folder and gathers that folder and all its descendants by parent
 * GUID. It then fills a new frmRemoveFolder grid with those descendants and with every keyword
 * whose path matches any gathered folder. Add_Folders clears the grid first, so calling it again
 * rebuilds the list rather than appending to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// Lists the Belnoto folders; deleting one opens frmRemoveFolder with the folder's
    /// subfolders and entries, which refreshes this screen after the delete.
    /// </summary>
    public partial class frmManageFolders : Form
    {
        public frmFolders frmFolders_instance;

        public frmManageFolders(frmFolders parent)
        {
            InitializeComponent();
            frmFolders_instance = parent;
        }

        private void frmManageFolders_Load(object sender, EventArgs e)
        {
            // The column must exist before Add_Folders adds one-cell rows.
            dataGridView1.ColumnCount = 1;
            dataGridView1.Columns[0].Name = "Belnoto folder";
            dataGridView1.Columns[0].Width = 400;
            dataGridView1.RowHeadersWidth = 30;
            Add_Folders(dataGridView1);
        }

        public void Add_Folders(DataGridView this_datagridview)
        {
            this_datagridview.Rows.Clear();
            foreach (Keyword_Folder folder in Globals.Keyword_Folders)
            {
                this_datagridview.Rows.Add(folder.path);
            }
        }

        /// <summary>
        /// Opens the delete dialog for the selected folder, its grid holding every folder inside
        /// it ("Belnoto folder", named by path) and every entry in those folders ("keyword",
        /// "text function" or "macro", as the export screen tells them apart).
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // The path is the lookup key, so if two folders share a path, FirstOrDefault picks the
            // first.
            string folder_path = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            Keyword_Folder folder = Globals.Keyword_Folders.FirstOrDefault(f => f.path == folder_path);
            if (folder == null)
            {
                return;
            }

            List<Keyword_Folder> folders = new List<Keyword_Folder>();
            // The selected folder goes in first, which is why the loop below skips one entry to
            // list only its descendants.
            Add_Subfolders(folder, folders);

            frmRemoveFolder remove_form = new frmRemoveFolder(this);
            remove_form.Remove_Setup_Columns(remove_form.dataGridView1);
            remove_form.folder_path_to_delete = folder_path;
            foreach (Keyword_Folder subfolder in folders.Skip(1))
            {
                // The parent is found by GUID, and an empty string is shown when no folder
                // matches.
                Keyword_Folder parent = Globals.Keyword_Folders.FirstOrDefault(f => f.GUID == subfolder.parent);
                remove_form.dataGridView1.Rows.Add(subfolder.path, "Belnoto folder", (parent != null) ? parent.path : "", "folder");
            }
            foreach (Keyword keyword in Globals.Keyword_List.Where(k => folders.Any(f => f.path == k.path)))
            {
                string type = "keyword";
                // "function:" is 9 characters, so it must be followed by at least one more:
                // "function:" alone stays "keyword", while "function:x" becomes "text function".
                if (keyword.target.Length > 9 && keyword.target.IndexOf("function:") == 0)
                {
                    type = "text function";
                }
                else if (keyword.target == "macro")
                {
                    type = "macro";
                }
                remove_form.dataGridView1.Rows.Add(keyword.name, type, keyword.path, keyword.target);
            }
            // Show is non-modal, so this handler returns while the dialog stays open.
            remove_form.Show();
        }

        private static void Add_Subfolders(Keyword_Folder folder, List<Keyword_Folder> folders)
        {
            folders.Add(folder);
            // The walk is depth-first, so each folder precedes its children, and a child with an
            // empty GUID is skipped along with its subtree.
            foreach (Keyword_Folder child in Globals.Keyword_Folders.Where(f => f.parent == folder.GUID && f.GUID.Length > 0).ToList())
            {
                Add_Subfolders(child, folders);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
