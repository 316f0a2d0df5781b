namespace Belnoto
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox txtEntry;
        public System.Windows.Forms.Label lblKeyboardHelp;
        public System.Windows.Forms.Timer tmrBelnotoClipboard;
        private System.Windows.Forms.Timer tmrPopupDelay;
        private System.Windows.Forms.Timer tmrReminders;
        private System.Windows.Forms.Timer tmrAutoIndex;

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
            this.components = new System.ComponentModel.Container();
            this.txtEntry = new System.Windows.Forms.TextBox();
            this.lblKeyboardHelp = new System.Windows.Forms.Label();
            this.tmrBelnotoClipboard = new System.Windows.Forms.Timer(this.components);
            this.tmrPopupDelay = new System.Windows.Forms.Timer(this.components);
            this.tmrReminders = new System.Windows.Forms.Timer(this.components);
            this.tmrAutoIndex = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txtEntry
            // 
            this.txtEntry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEntry.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntry.Location = new System.Drawing.Point(8, 8);
            this.txtEntry.Name = "txtEntry";
            this.txtEntry.Size = new System.Drawing.Size(390, 22);
            this.txtEntry.TabIndex = 0;
            this.txtEntry.TextChanged += new System.EventHandler(this.txtEntry_TextChanged);
            this.txtEntry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntry_KeyDown);
            this.txtEntry.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEntry_KeyUp);
            // 
            // lblKeyboardHelp
            // 
            this.lblKeyboardHelp.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyboardHelp.Location = new System.Drawing.Point(8, 36);
            this.lblKeyboardHelp.Name = "lblKeyboardHelp";
            this.lblKeyboardHelp.Size = new System.Drawing.Size(390, 14);
            this.lblKeyboardHelp.TabIndex = 1;
            this.lblKeyboardHelp.Text = "Enter: launch   Up/Down: select   Esc: hide   Right-click a result for more";
            // 
            // tmrBelnotoClipboard
            // 
            this.tmrBelnotoClipboard.Interval = 1000;
            this.tmrBelnotoClipboard.Tick += new System.EventHandler(this.tmrBelnotoClipboard_Tick);
            // 
            // tmrPopupDelay
            // 
            this.tmrPopupDelay.Interval = 100;
            this.tmrPopupDelay.Tick += new System.EventHandler(this.tmrPopupDelay_Tick);
            // 
            // tmrReminders
            // 
            this.tmrReminders.Interval = 5000;
            this.tmrReminders.Tick += new System.EventHandler(this.tmrReminders_Tick);
            // 
            // tmrAutoIndex
            // 
            this.tmrAutoIndex.Interval = 600000;
            this.tmrAutoIndex.Tick += new System.EventHandler(this.tmrAutoIndex_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(43, 47, 54);
            this.ClientSize = new System.Drawing.Size(406, 54);
            this.Controls.Add(this.lblKeyboardHelp);
            this.Controls.Add(this.txtEntry);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Belnoto Interface";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
