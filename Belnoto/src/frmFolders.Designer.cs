namespace Belnoto
{
    partial class frmFolders
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListBox lstExistingLabels;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtFolderForThisEntry;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNewFolder;
        private System.Windows.Forms.Button btnNewFolder;
        private System.Windows.Forms.Button btnNoFolder;
        private System.Windows.Forms.Button btnManageFolders;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lstExistingLabels = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFolderForThisEntry = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNewFolder = new System.Windows.Forms.TextBox();
            this.btnNewFolder = new System.Windows.Forms.Button();
            this.btnNoFolder = new System.Windows.Forms.Button();
            this.btnManageFolders = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 18);
            this.label1.Text = "Belnoto folders:";
            // 
            // lstExistingLabels
            // 
            this.lstExistingLabels.Location = new System.Drawing.Point(12, 32);
            this.lstExistingLabels.Name = "lstExistingLabels";
            this.lstExistingLabels.Size = new System.Drawing.Size(360, 160);
            this.lstExistingLabels.TabIndex = 0;
            this.lstExistingLabels.SelectedIndexChanged += new System.EventHandler(this.lstExistingLabels_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 18);
            this.label2.Text = "Folder for this entry:";
            // 
            // txtFolderForThisEntry
            // 
            this.txtFolderForThisEntry.Location = new System.Drawing.Point(146, 201);
            this.txtFolderForThisEntry.Name = "txtFolderForThisEntry";
            this.txtFolderForThisEntry.ReadOnly = true;
            this.txtFolderForThisEntry.Size = new System.Drawing.Size(226, 21);
            this.txtFolderForThisEntry.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(360, 18);
            this.label3.Text = "New folder, inside the folder selected above:";
            // 
            // txtNewFolder
            // 
            this.txtNewFolder.Location = new System.Drawing.Point(12, 258);
            this.txtNewFolder.Name = "txtNewFolder";
            this.txtNewFolder.Size = new System.Drawing.Size(250, 21);
            this.txtNewFolder.TabIndex = 2;
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.Location = new System.Drawing.Point(268, 256);
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Size = new System.Drawing.Size(104, 25);
            this.btnNewFolder.TabIndex = 3;
            this.btnNewFolder.Text = "&Create folder";
            this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            // 
            // btnNoFolder
            // 
            this.btnNoFolder.Location = new System.Drawing.Point(12, 294);
            this.btnNoFolder.Name = "btnNoFolder";
            this.btnNoFolder.Size = new System.Drawing.Size(104, 25);
            this.btnNoFolder.TabIndex = 4;
            this.btnNoFolder.Text = "&No folder";
            this.btnNoFolder.Click += new System.EventHandler(this.btnNoFolder_Click);
            // 
            // btnManageFolders
            // 
            this.btnManageFolders.Location = new System.Drawing.Point(122, 294);
            this.btnManageFolders.Name = "btnManageFolders";
            this.btnManageFolders.Size = new System.Drawing.Size(130, 25);
            this.btnManageFolders.TabIndex = 5;
            this.btnManageFolders.Text = "&Manage folders...";
            this.btnManageFolders.Click += new System.EventHandler(this.btnManageFolders_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 332);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(288, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 372);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstExistingLabels);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFolderForThisEntry);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNewFolder);
            this.Controls.Add(this.btnNewFolder);
            this.Controls.Add(this.btnNoFolder);
            this.Controls.Add(this.btnManageFolders);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFolders";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Belnoto folders";
            this.Load += new System.EventHandler(this.frmFolders_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
