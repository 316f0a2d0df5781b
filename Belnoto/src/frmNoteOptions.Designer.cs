namespace Belnoto
{
    partial class frmNoteOptions
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbColor;
        public System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Button btnTextColor;
        private System.Windows.Forms.Button btnFont;
        public System.Windows.Forms.CheckBox chkSound;
        public System.Windows.Forms.TextBox txtSoundFile;
        private System.Windows.Forms.Button btnBrowseSound;
        public System.Windows.Forms.CheckBox chkSoundLoop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.lblPreview = new System.Windows.Forms.Label();
            this.btnTextColor = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.txtSoundFile = new System.Windows.Forms.TextBox();
            this.btnBrowseSound = new System.Windows.Forms.Button();
            this.chkSoundLoop = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 18);
            this.label1.Text = "Note colour:";
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.Location = new System.Drawing.Point(106, 12);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(226, 21);
            this.cmbColor.TabIndex = 0;
            this.cmbColor.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // lblPreview
            // 
            this.lblPreview.Location = new System.Drawing.Point(12, 44);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(320, 60);
            this.lblPreview.Text = "Note text";
            // 
            // btnTextColor
            // 
            this.btnTextColor.Location = new System.Drawing.Point(12, 112);
            this.btnTextColor.Name = "btnTextColor";
            this.btnTextColor.Size = new System.Drawing.Size(120, 26);
            this.btnTextColor.TabIndex = 1;
            this.btnTextColor.Text = "Text &colour...";
            this.btnTextColor.Click += new System.EventHandler(this.btnTextColor_Click);
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(138, 112);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(120, 26);
            this.btnFont.TabIndex = 2;
            this.btnFont.Text = "&Font...";
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // chkSound
            // 
            this.chkSound.Location = new System.Drawing.Point(12, 150);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(320, 20);
            this.chkSound.TabIndex = 3;
            this.chkSound.Text = "Play a sound when the reminder is due:";
            // 
            // txtSoundFile
            // 
            this.txtSoundFile.Location = new System.Drawing.Point(12, 174);
            this.txtSoundFile.Name = "txtSoundFile";
            this.txtSoundFile.Size = new System.Drawing.Size(236, 21);
            this.txtSoundFile.TabIndex = 4;
            // 
            // btnBrowseSound
            // 
            this.btnBrowseSound.Location = new System.Drawing.Point(252, 172);
            this.btnBrowseSound.Name = "btnBrowseSound";
            this.btnBrowseSound.Size = new System.Drawing.Size(80, 25);
            this.btnBrowseSound.TabIndex = 5;
            this.btnBrowseSound.Text = "&Browse...";
            this.btnBrowseSound.Click += new System.EventHandler(this.btnBrowseSound_Click);
            // 
            // chkSoundLoop
            // 
            this.chkSoundLoop.Location = new System.Drawing.Point(12, 202);
            this.chkSoundLoop.Name = "chkSoundLoop";
            this.chkSoundLoop.Size = new System.Drawing.Size(320, 20);
            this.chkSoundLoop.TabIndex = 6;
            this.chkSoundLoop.Text = "Repeat the sound until the note is clicked.";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(166, 234);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(252, 234);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Sound files (*.wav)|*.wav|All files (*.*)|*.*";
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowEffects = true;
            // 
            // frmNoteOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 272);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbColor);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.btnTextColor);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.chkSound);
            this.Controls.Add(this.txtSoundFile);
            this.Controls.Add(this.btnBrowseSound);
            this.Controls.Add(this.chkSoundLoop);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoteOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Note options";
            this.Load += new System.EventHandler(this.frmNoteOptions_Load);
            this.ResumeLayout(false);
        }
    }
}
