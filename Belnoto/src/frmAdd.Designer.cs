namespace Belnoto
{
    partial class frmAdd
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabKeyword;
        private System.Windows.Forms.TabPage tabTextFunction;
        private System.Windows.Forms.TabPage tabLetterCommands;
        private System.Windows.Forms.Label lblName;
        public System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblTarget;
        public System.Windows.Forms.TextBox txtTarget;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblTextFunction;
        public System.Windows.Forms.TextBox txtTextFunction;
        private System.Windows.Forms.Label lblFolder;
        public System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.ListBox lstLetterCommands;
        private System.Windows.Forms.Label lblLetter;
        private System.Windows.Forms.TextBox txtLetter;
        private System.Windows.Forms.Label lblLetterURL;
        private System.Windows.Forms.TextBox txtLetterURL;
        private System.Windows.Forms.Label lblLetterReplacements;
        private System.Windows.Forms.TextBox txtLetterReplacements;
        private System.Windows.Forms.Button btnSaveLetterCommand;
        private System.Windows.Forms.Button btnRemoveLetterCommand;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabKeyword = new System.Windows.Forms.TabPage();
            this.tabTextFunction = new System.Windows.Forms.TabPage();
            this.tabLetterCommands = new System.Windows.Forms.TabPage();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.txtTarget = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblTextFunction = new System.Windows.Forms.Label();
            this.txtTextFunction = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.lstLetterCommands = new System.Windows.Forms.ListBox();
            this.lblLetter = new System.Windows.Forms.Label();
            this.txtLetter = new System.Windows.Forms.TextBox();
            this.lblLetterURL = new System.Windows.Forms.Label();
            this.txtLetterURL = new System.Windows.Forms.TextBox();
            this.lblLetterReplacements = new System.Windows.Forms.Label();
            this.txtLetterReplacements = new System.Windows.Forms.TextBox();
            this.btnSaveLetterCommand = new System.Windows.Forms.Button();
            this.btnRemoveLetterCommand = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabKeyword.SuspendLayout();
            this.tabTextFunction.SuspendLayout();
            this.tabLetterCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 15);
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(390, 21);
            this.txtName.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabKeyword);
            this.tabControl1.Controls.Add(this.tabTextFunction);
            this.tabControl1.Controls.Add(this.tabLetterCommands);
            this.tabControl1.Location = new System.Drawing.Point(12, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(470, 230);
            this.tabControl1.TabIndex = 1;
            // 
            // tabKeyword
            // 
            this.tabKeyword.Controls.Add(this.lblTarget);
            this.tabKeyword.Controls.Add(this.txtTarget);
            this.tabKeyword.Controls.Add(this.btnBrowse);
            this.tabKeyword.Location = new System.Drawing.Point(4, 24);
            this.tabKeyword.Name = "tabKeyword";
            this.tabKeyword.Size = new System.Drawing.Size(462, 202);
            this.tabKeyword.Text = "Keyword";
            // 
            // lblTarget
            // 
            this.lblTarget.Location = new System.Drawing.Point(8, 12);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(440, 32);
            this.lblTarget.Text = "Target: the program, file, folder or web address to launch.";
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(8, 48);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(360, 21);
            this.txtTarget.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(374, 46);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // tabTextFunction
            // 
            this.tabTextFunction.Controls.Add(this.lblTextFunction);
            this.tabTextFunction.Controls.Add(this.txtTextFunction);
            this.tabTextFunction.Location = new System.Drawing.Point(4, 24);
            this.tabTextFunction.Name = "tabTextFunction";
            this.tabTextFunction.Size = new System.Drawing.Size(462, 202);
            this.tabTextFunction.Text = "Text function";
            // 
            // lblTextFunction
            // 
            this.lblTextFunction.Location = new System.Drawing.Point(8, 8);
            this.lblTextFunction.Name = "lblTextFunction";
            this.lblTextFunction.Size = new System.Drawing.Size(440, 18);
            this.lblTextFunction.Text = "Text to insert into the window you are typing in:";
            // 
            // txtTextFunction
            // 
            this.txtTextFunction.AcceptsReturn = true;
            this.txtTextFunction.Location = new System.Drawing.Point(8, 30);
            this.txtTextFunction.Multiline = true;
            this.txtTextFunction.Name = "txtTextFunction";
            this.txtTextFunction.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTextFunction.Size = new System.Drawing.Size(446, 164);
            this.txtTextFunction.TabIndex = 0;
            // 
            // tabLetterCommands
            // 
            this.tabLetterCommands.Controls.Add(this.lstLetterCommands);
            this.tabLetterCommands.Controls.Add(this.lblLetter);
            this.tabLetterCommands.Controls.Add(this.txtLetter);
            this.tabLetterCommands.Controls.Add(this.lblLetterURL);
            this.tabLetterCommands.Controls.Add(this.txtLetterURL);
            this.tabLetterCommands.Controls.Add(this.lblLetterReplacements);
            this.tabLetterCommands.Controls.Add(this.txtLetterReplacements);
            this.tabLetterCommands.Controls.Add(this.btnSaveLetterCommand);
            this.tabLetterCommands.Controls.Add(this.btnRemoveLetterCommand);
            this.tabLetterCommands.Location = new System.Drawing.Point(4, 24);
            this.tabLetterCommands.Name = "tabLetterCommands";
            this.tabLetterCommands.Size = new System.Drawing.Size(462, 202);
            this.tabLetterCommands.Text = "Letter commands";
            // 
            // lstLetterCommands
            // 
            this.lstLetterCommands.Location = new System.Drawing.Point(8, 8);
            this.lstLetterCommands.Name = "lstLetterCommands";
            this.lstLetterCommands.Size = new System.Drawing.Size(446, 82);
            this.lstLetterCommands.TabIndex = 0;
            this.lstLetterCommands.SelectedIndexChanged += new System.EventHandler(this.lstLetterCommands_SelectedIndexChanged);
            // 
            // lblLetter
            // 
            this.lblLetter.Location = new System.Drawing.Point(8, 100);
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Size = new System.Drawing.Size(90, 18);
            this.lblLetter.Text = "Letter:";
            // 
            // txtLetter
            // 
            this.txtLetter.Location = new System.Drawing.Point(110, 97);
            this.txtLetter.MaxLength = 1;
            this.txtLetter.Name = "txtLetter";
            this.txtLetter.Size = new System.Drawing.Size(30, 21);
            this.txtLetter.TabIndex = 1;
            // 
            // lblLetterURL
            // 
            this.lblLetterURL.Location = new System.Drawing.Point(8, 127);
            this.lblLetterURL.Name = "lblLetterURL";
            this.lblLetterURL.Size = new System.Drawing.Size(90, 18);
            this.lblLetterURL.Text = "URL:";
            // 
            // txtLetterURL
            // 
            this.txtLetterURL.Location = new System.Drawing.Point(110, 124);
            this.txtLetterURL.Name = "txtLetterURL";
            this.txtLetterURL.Size = new System.Drawing.Size(344, 21);
            this.txtLetterURL.TabIndex = 2;
            // 
            // lblLetterReplacements
            // 
            this.lblLetterReplacements.Location = new System.Drawing.Point(8, 154);
            this.lblLetterReplacements.Name = "lblLetterReplacements";
            this.lblLetterReplacements.Size = new System.Drawing.Size(100, 18);
            this.lblLetterReplacements.Text = "Replacements:";
            // 
            // txtLetterReplacements
            // 
            this.txtLetterReplacements.Location = new System.Drawing.Point(110, 151);
            this.txtLetterReplacements.Name = "txtLetterReplacements";
            this.txtLetterReplacements.Size = new System.Drawing.Size(344, 21);
            this.txtLetterReplacements.TabIndex = 3;
            // 
            // btnSaveLetterCommand
            // 
            this.btnSaveLetterCommand.Location = new System.Drawing.Point(262, 176);
            this.btnSaveLetterCommand.Name = "btnSaveLetterCommand";
            this.btnSaveLetterCommand.Size = new System.Drawing.Size(92, 23);
            this.btnSaveLetterCommand.TabIndex = 4;
            this.btnSaveLetterCommand.Text = "&Save letter";
            this.btnSaveLetterCommand.Click += new System.EventHandler(this.btnSaveLetterCommand_Click);
            // 
            // btnRemoveLetterCommand
            // 
            this.btnRemoveLetterCommand.Location = new System.Drawing.Point(362, 176);
            this.btnRemoveLetterCommand.Name = "btnRemoveLetterCommand";
            this.btnRemoveLetterCommand.Size = new System.Drawing.Size(92, 23);
            this.btnRemoveLetterCommand.TabIndex = 5;
            this.btnRemoveLetterCommand.Text = "&Remove letter";
            this.btnRemoveLetterCommand.Click += new System.EventHandler(this.btnRemoveLetterCommand_Click);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 288);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(80, 15);
            this.lblFolder.Text = "Belnoto folder:";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(110, 285);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(280, 21);
            this.txtFolder.TabIndex = 2;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(396, 283);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(86, 25);
            this.btnFolder.TabIndex = 3;
            this.btnFolder.Text = "&Choose...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(296, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&Save";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(392, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(494, 362);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add keyword";
            this.Load += new System.EventHandler(this.frmAdd_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabKeyword.ResumeLayout(false);
            this.tabKeyword.PerformLayout();
            this.tabTextFunction.ResumeLayout(false);
            this.tabTextFunction.PerformLayout();
            this.tabLetterCommands.ResumeLayout(false);
            this.tabLetterCommands.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
