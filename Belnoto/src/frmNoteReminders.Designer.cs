namespace Belnoto
{
    partial class frmNoteReminders
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ListView lstReminders;
        private System.Windows.Forms.ColumnHeader colNote;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnDismiss;
        private System.Windows.Forms.Button btnClose;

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
            this.lstReminders = new System.Windows.Forms.ListView();
            this.colNote = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnDismiss = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstReminders
            // 
            this.lstReminders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colNote, this.colTime, this.colType });
            this.lstReminders.FullRowSelect = true;
            this.lstReminders.HideSelection = false;
            this.lstReminders.Location = new System.Drawing.Point(12, 12);
            this.lstReminders.MultiSelect = false;
            this.lstReminders.Name = "lstReminders";
            this.lstReminders.Size = new System.Drawing.Size(480, 220);
            this.lstReminders.TabIndex = 0;
            this.lstReminders.View = System.Windows.Forms.View.Details;
            this.lstReminders.SelectedIndexChanged += new System.EventHandler(this.lstReminders_SelectedIndexChanged);
            this.colNote.Text = "Note";
            this.colNote.Width = 240;
            this.colTime.Text = "Time";
            this.colTime.Width = 130;
            this.colType.Text = "Repeat";
            this.colType.Width = 100;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(12, 244);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(130, 28);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "&Remove reminder";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnDismiss
            // 
            this.btnDismiss.Location = new System.Drawing.Point(148, 244);
            this.btnDismiss.Name = "btnDismiss";
            this.btnDismiss.Size = new System.Drawing.Size(130, 28);
            this.btnDismiss.TabIndex = 2;
            this.btnDismiss.Text = "&Dismiss until next";
            this.btnDismiss.Click += new System.EventHandler(this.btnDismiss_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(408, 244);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmNoteReminders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(504, 284);
            this.Controls.Add(this.lstReminders);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnDismiss);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoteReminders";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reminders";
            this.Load += new System.EventHandler(this.frmNoteReminders_Load);
            this.ResumeLayout(false);
        }
    }
}
