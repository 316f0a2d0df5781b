using System;
using System.Linq;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// Picks the Belnoto folder of the entry being added, or makes a new one inside the folder
    /// selected; OK writes the choice into the add form.
    /// </summary>
    public partial class frmFolders : Form
    {
        public frmAdd frmAdd_instance;
        public string selected_folder_guid = "";

        public frmFolders(frmAdd parent)
        {
            InitializeComponent();
            frmAdd_instance = parent;
        }

        private void frmFolders_Load(object sender, EventArgs e)
        {
            lstExistingLabels.Items.Clear();
            foreach (Keyword_Folder folder in Globals.Keyword_Folders)
            {
                lstExistingLabels.Items.Add(folder.path);
            }
        }

        private void lstExistingLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches by path, so paths must stay unique. With no item selected, as after
            // ClearSelected, nothing matches and nothing changes here.
            Keyword_Folder folder = Globals.Keyword_Folders.FirstOrDefault(f => lstExistingLabels.SelectedItem != null && f.path == lstExistingLabels.SelectedItem.ToString());
            if (folder != null)
            {
                txtFolderForThisEntry.Text = folder.path;
                selected_folder_guid = folder.GUID;
            }
        }

        /// <summary>
        /// Makes a folder with a new GUID inside the selected folder (at the top when none is
        /// selected), saves labels.ini and chooses it.
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            string name = txtNewFolder.Text.Trim();
            // The path joins names with '/', so a slash inside a name would read as an extra
            // level.
            if (name.Length == 0 || name.IndexOf('/') != -1)
            {
                MessageBox.Show("Please type a name for the new folder, without a slash.", "Belnoto Desktop");
                return;
            }
            Keyword_Folder parent = Globals.Keyword_Folders.FirstOrDefault(f => f.GUID == selected_folder_guid);
            Keyword_Folder folder = new Keyword_Folder();
            folder.GUID = Guid.NewGuid().ToString();
            folder.parent = (parent != null) ? parent.GUID : "";
            // For example, parent "Work" and name "Ideas" give "Work/Ideas"; with no parent the
            // name alone is the path.
            folder.path = (parent != null) ? parent.path + "/" + name : name;
            // Two folders with the same path would make every path lookup find only the first.
            if (Globals.Keyword_Folders.Any(f => f.path == folder.path))
            {
                MessageBox.Show("The folder " + folder.path + " already exists.", "Belnoto Desktop");
                return;
            }
            Globals.Keyword_Folders.Add(folder);
            Globals.Labels_Save_To_File();
            lstExistingLabels.Items.Add(folder.path);
            // Selecting it raises SelectedIndexChanged, which makes the new folder the chosen one
            // and the parent of the next one created.
            lstExistingLabels.SelectedItem = folder.path;
            txtNewFolder.Text = "";
        }

        private void btnNoFolder_Click(object sender, EventArgs e)
        {
            lstExistingLabels.ClearSelected();
            txtFolderForThisEntry.Text = "";
            selected_folder_guid = "";
        }

        private void btnManageFolders_Click(object sender, EventArgs e)
        {
            new frmManageFolders(this).Show();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK writes back to the add form; Cancel closes without changing it.
            frmAdd_instance.txtFolder.Text = txtFolderForThisEntry.Text;
            frmAdd_instance.selected_folder_guid = selected_folder_guid;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
