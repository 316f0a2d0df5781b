namespace WelveTix
{
    partial class frmMachine
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMachine));
            this.label1 = new System.Windows.Forms.Label();
            this.lstPreviouslySyncedMachine = new System.Windows.Forms.ListBox();
            this.txtAddMachine = new System.Windows.Forms.TextBox();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.rdoAddMachine = new System.Windows.Forms.RadioButton();
            this.rdoDownloadSettings = new System.Windows.Forms.RadioButton();
            this.lblBackupFolderFirst = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblManageOrRemoveMachines = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(580, 67);
            this.label1.TabIndex = 0;
            this.label1.Text = "Do you want to run WelveTix in the background on this machine? Or do you want to download the Belnoto Desktop settings from a previously synced machine to this one?";
            // 
            // lstPreviouslySyncedMachine
            // 
            this.lstPreviouslySyncedMachine.FormattingEnabled = true;
            this.lstPreviouslySyncedMachine.ItemHeight = 15;
            this.lstPreviouslySyncedMachine.Location = new System.Drawing.Point(18, 318);
            this.lstPreviouslySyncedMachine.Name = "lstPreviouslySyncedMachine";
            this.lstPreviouslySyncedMachine.Size = new System.Drawing.Size(577, 94);
            this.lstPreviouslySyncedMachine.TabIndex = 2;
            // 
            // txtAddMachine
            // 
            this.txtAddMachine.Location = new System.Drawing.Point(15, 124);
            this.txtAddMachine.MaxLength = 36;
            this.txtAddMachine.Name = "txtAddMachine";
            this.txtAddMachine.Size = new System.Drawing.Size(580, 21);
            this.txtAddMachine.TabIndex = 3;
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(275, 532);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(157, 45);
            this.btnContinue.TabIndex = 5;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(438, 532);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(157, 45);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // rdoAddMachine
            // 
            this.rdoAddMachine.AutoSize = true;
            this.rdoAddMachine.Checked = true;
            this.rdoAddMachine.Location = new System.Drawing.Point(15, 99);
            this.rdoAddMachine.Name = "rdoAddMachine";
            this.rdoAddMachine.Size = new System.Drawing.Size(332, 19);
            this.rdoAddMachine.TabIndex = 8;
            this.rdoAddMachine.TabStop = true;
            this.rdoAddMachine.Text = "Run WelveTix in the background on this machine:";
            this.rdoAddMachine.UseVisualStyleBackColor = true;
            // 
            // rdoDownloadSettings
            // 
            this.rdoDownloadSettings.AutoSize = true;
            this.rdoDownloadSettings.Location = new System.Drawing.Point(15, 293);
            this.rdoDownloadSettings.Name = "rdoDownloadSettings";
            this.rdoDownloadSettings.Size = new System.Drawing.Size(429, 19);
            this.rdoDownloadSettings.TabIndex = 9;
            this.rdoDownloadSettings.Text = "Download Belnoto Desktop settings from a previously synced machine:";
            this.rdoDownloadSettings.UseVisualStyleBackColor = true;
            // 
            // lblBackupFolderFirst
            // 
            this.lblBackupFolderFirst.Location = new System.Drawing.Point(15, 422);
            this.lblBackupFolderFirst.Name = "lblBackupFolderFirst";
            this.lblBackupFolderFirst.Size = new System.Drawing.Size(580, 67);
            this.lblBackupFolderFirst.TabIndex = 10;
            this.lblBackupFolderFirst.Text = "This will copy the settings on your current machine to a backup folder first. Then it will download the settings from a previously synced machine to your current machine.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 154);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(580, 124);
            this.label3.TabIndex = 11;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // lblManageOrRemoveMachines
            // 
            this.lblManageOrRemoveMachines.AutoSize = true;
            this.lblManageOrRemoveMachines.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblManageOrRemoveMachines.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblManageOrRemoveMachines.Location = new System.Drawing.Point(428, 474);
            this.lblManageOrRemoveMachines.Name = "lblManageOrRemoveMachines";
            this.lblManageOrRemoveMachines.Size = new System.Drawing.Size(167, 15);
            this.lblManageOrRemoveMachines.TabIndex = 12;
            this.lblManageOrRemoveMachines.Text = "Manage or remove machines";
            this.lblManageOrRemoveMachines.Click += new System.EventHandler(this.lblManageOrRemoveMachines_Click);
            // 
            // frmMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 588);
            this.Controls.Add(this.lblManageOrRemoveMachines);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblBackupFolderFirst);
            this.Controls.Add(this.rdoDownloadSettings);
            this.Controls.Add(this.rdoAddMachine);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.txtAddMachine);
            this.Controls.Add(this.lstPreviouslySyncedMachine);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmMachine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WelveTix Beta: Add machine";
            this.Load += new System.EventHandler(this.frmMachine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstPreviouslySyncedMachine;
        public System.Windows.Forms.TextBox txtAddMachine;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.RadioButton rdoAddMachine;
        private System.Windows.Forms.RadioButton rdoDownloadSettings;
        private System.Windows.Forms.Label lblBackupFolderFirst;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblManageOrRemoveMachines;
    }
}
