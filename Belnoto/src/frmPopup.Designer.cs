namespace Belnoto
{
    partial class frmPopup
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ImageList imageListLarge;
        public System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.Button btnEnter;
        public System.Windows.Forms.ContextMenuStrip contextMenu1;
        public System.Windows.Forms.ToolStripMenuItem launchToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem changeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ImageList autocompleteImageListLarge;
        public System.Windows.Forms.ImageList autocompleteImageListSmall;
        private System.Windows.Forms.ToolStripMenuItem addCustomKeywordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyTargetToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openContainingFolderToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopup));
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.btnEnter = new System.Windows.Forms.Button();
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.launchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTargetToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addCustomKeywordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autocompleteImageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.autocompleteImageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "tick");
            this.imageListSmall.Images.SetKeyName(1, "ball");
            // 
            // imageListLarge
            // 
            this.imageListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(700, 400);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(1, 1);
            this.btnEnter.TabIndex = 1;
            this.btnEnter.Text = "button1";
            this.btnEnter.UseVisualStyleBackColor = true;
            // 
            // contextMenu1
            // 
            this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.launchToolStripMenuItem,
            this.copyTargetToClipboardToolStripMenuItem,
            this.openContainingFolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.addCustomKeywordToolStripMenuItem,
            this.changeToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.contextMenu1.Name = "contextMenu1";
            this.contextMenu1.Size = new System.Drawing.Size(204, 142);
            this.contextMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu1_Opening);
            // 
            // launchToolStripMenuItem
            // 
            this.launchToolStripMenuItem.Name = "launchToolStripMenuItem";
            this.launchToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.launchToolStripMenuItem.Text = "&Launch";
            this.launchToolStripMenuItem.Click += new System.EventHandler(this.launchToolStripMenuItem_Click);
            // 
            // copyTargetToClipboardToolStripMenuItem
            // 
            this.copyTargetToClipboardToolStripMenuItem.Name = "copyTargetToClipboardToolStripMenuItem";
            this.copyTargetToClipboardToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.copyTargetToClipboardToolStripMenuItem.Text = "&Copy target to clipboard";
            this.copyTargetToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyTargetToClipboardToolStripMenuItem_Click);
            // 
            // openContainingFolderToolStripMenuItem
            // 
            this.openContainingFolderToolStripMenuItem.Name = "openContainingFolderToolStripMenuItem";
            this.openContainingFolderToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.openContainingFolderToolStripMenuItem.Text = "&Open containing folder";
            this.openContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.openContainingFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(200, 6);
            // 
            // addCustomKeywordToolStripMenuItem
            // 
            this.addCustomKeywordToolStripMenuItem.Name = "addCustomKeywordToolStripMenuItem";
            this.addCustomKeywordToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.addCustomKeywordToolStripMenuItem.Text = "&Add custom keyword";
            this.addCustomKeywordToolStripMenuItem.Visible = false;
            this.addCustomKeywordToolStripMenuItem.Click += new System.EventHandler(this.addCustomKeywordToolStripMenuItem_Click);
            // 
            // changeToolStripMenuItem
            // 
            this.changeToolStripMenuItem.Name = "changeToolStripMenuItem";
            this.changeToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.changeToolStripMenuItem.Text = "&Edit";
            this.changeToolStripMenuItem.Click += new System.EventHandler(this.changeToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // autocompleteImageListLarge
            // 
            this.autocompleteImageListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.autocompleteImageListLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.autocompleteImageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // autocompleteImageListSmall
            // 
            this.autocompleteImageListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.autocompleteImageListSmall.ImageSize = new System.Drawing.Size(24, 24);
            this.autocompleteImageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(133, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // frmPopup
            // 
            this.AcceptButton = this.btnEnter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(406, 206);
            this.ControlBox = false;
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmPopup_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmPopup_Paint);
            this.contextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
