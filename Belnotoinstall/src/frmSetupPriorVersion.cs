/*
 * Asks whether to bring keywords, letter commands and text functions over from the Belnoto3Path
 * folder into Belnoto5Path, and does the copying when the form closes.
 * frmSetupHotkey.CheckForOldVersion shows this form. Both buttons only set import_settings and
 * close. FormClosing checks that the old files exist, copies them, writes an s-replacements entry
 * into the new lettercommands.ini, copies the text functions, and calls ExitApplication(true).
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Belnoto_install
{

    public class frmSetupPriorVersion : System.Windows.Forms.Form

    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnImportSettings;
        private System.Windows.Forms.Button btnDoNotImport;

        /// <summary>
        /// Defaults to true, so closing by the title bar or by pressing Enter (AcceptButton)
        /// imports as well; only the Do not import button sets it to false.
        /// </summary>
        private bool import_settings = true;

        public frmSetupPriorVersion()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void frmSetupPriorVersion_Load(object sender, System.EventArgs e)
        {
            label1.Text = "It looks like you have a prior version of Belnoto is installed. Belnoto 4 can import your keywords, text functions, and letter commands into this version, or you can start with fresh settings. Here are a few things you should know about the new version:" + Environment.NewLine + Environment.NewLine +
                "- Existing notes, reminders, skins, and macros cannot be imported into this new version. However, all of your keywords, text functions, and letter commands can be imported." + Environment.NewLine +
                "- Your old Belnoto settings will be saved in the " + SetupGlobals.Belnoto3Path + " directory. New settings will be stored in " + SetupGlobals.Belnoto5Path + "." + Environment.NewLine +
                "- Belnoto 4 was rewritten from scratch in C#. Some things may look a little different, but all the major features are still there." + Environment.NewLine +
                "- There are now two keyword lists -- your custom list of keywords that you're used to, and a new list that Belnoto generates in the background called autoindex. Autoindex will include commonly used files on your Desktop, Start Menu, and My Documents folder, and Belnoto will automatically refresh this list. You can adjust these settings by typing 'options' as a keyword.";
        }

        private void btnDoNotImport_Click(object sender, System.EventArgs e)
        {
            import_settings = false;
            Close();
        }

        /// <summary>
        /// When the old files are missing, the close is cancelled so the user can pick Do not
        /// import. A failed INI copy calls ExitApplication(false) and returns. A failed
        /// text-function copy only shows a warning and still reaches ExitApplication(true).
        /// </summary>
        private void frmSetupPriorVersion_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            if (import_settings)
            {
                if (!File.Exists(SetupGlobals.Belnoto3Path + "\\lettercommands.ini") || !File.Exists(SetupGlobals.Belnoto3Path + "\\keywords.ini"))
                {
                    MessageBox.Show("The settings for your old Belnoto version could not be found. Expected to find " + SetupGlobals.Belnoto3Path + "\\lettercommands.ini and " + SetupGlobals.Belnoto3Path + "\\keywords.ini, but these files do not exist. You might be using a version of Belnoto that is too old to work with this one. It's recommended that you not import any settings. You can manually import your keywords.ini file by copying it from the old location to " + SetupGlobals.Belnoto5Path + ".", "Belnoto Setup");
                    e.Cancel = true;
                    return;
                }

                try
                {
                    // Overwrite is false, so a lettercommands.ini or keywords.ini already in
                    // Belnoto5Path makes the copy throw, and the catch below ends setup.
                    File.Copy(SetupGlobals.Belnoto3Path + "\\lettercommands.ini", SetupGlobals.Belnoto5Path + "\\lettercommands.ini", false);
                    File.Copy(SetupGlobals.Belnoto3Path + "\\keywords.ini", SetupGlobals.Belnoto5Path + "\\keywords.ini", false);

                    // Some substitutions for text functions must be done
                    SetupGlobals.WriteINI("letters", "s-replacements", "# >> %23,.@ >> %40,.& >> %26,.? >> %3F,.+ >> %2B,.", SetupGlobals.Belnoto5Path + "\\lettercommands.ini");
                }
                catch
                {
                    MessageBox.Show("Some files could not be copied from the " + SetupGlobals.Belnoto3Path + " directory to the " + SetupGlobals.Belnoto5Path + " directory. Please check your Windows permissions and try installing again.", "Belnoto Setup");
                    SetupGlobals.ExitApplication(false);
                    return;
                }

                string old_textfunc_path = SetupGlobals.Belnoto3Path + "\\scripts";
                string new_textfunc_path = SetupGlobals.Belnoto5Path + "\\text functions";

                if (!System.IO.Directory.Exists(new_textfunc_path))
                {
                    System.IO.Directory.CreateDirectory(new_textfunc_path);
                    Thread.Sleep(200);
                }

                try
                {
                    // GetFiles throws when the scripts folder is missing, which lands in the catch
                    // below and only shows a message.
                    foreach (string current_file_path in Directory.GetFiles(old_textfunc_path))
                    {

                        string current_file = System.IO.Path.GetFileName(current_file_path);

                        // Only copy text and function files
                        if (RightStr(current_file, 4) != ".txt" || LeftStr(current_file, 4) == "note") continue;
                        // The test above is case-sensitive: 'greet.txt' and 'Notes.txt' are
                        // copied, while 'note1.txt', 'a.TXT' and 'list.ini' are skipped. A name
                        // already in the new folder makes the copy throw, which ends the loop at
                        // that file.
                        System.IO.File.Copy(current_file_path, Path.Combine(new_textfunc_path, current_file), false);
                    }
                }
                catch
                {
                    MessageBox.Show("The text function files could not be copied from " + old_textfunc_path + " to " + new_textfunc_path + ". You will need to manually copy these files over for your text functions to work properly.", "Belnoto Setup");
                }
            }

            SetupGlobals.ExitApplication(true);
        }

        private void btnImportSettings_Click(object sender, System.EventArgs e)
        {
            import_settings = true;
            Close();

        }

        /// <summary>
        /// Returns the last length characters, or the whole string when it is shorter;
        /// RightStr("a.txt", 4) gives ".txt" and RightStr("ab", 4) gives "ab".
        /// </summary>
        private string RightStr(string txt, int length)
        {
            if (txt.Length < length) return txt;
            return txt.Substring(txt.Length - length);
        }

        /// <summary>
        /// Same rule from the left: LeftStr("note1.txt", 4) gives "note", and a shorter name comes
        /// back whole.
        /// </summary>
        private string LeftStr(string txt, int length)
        {
            if (txt.Length < length) return txt;
            return txt.Substring(0, length);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupPriorVersion));
            this.label1 = new System.Windows.Forms.Label();
            this.btnImportSettings = new System.Windows.Forms.Button();
            this.btnDoNotImport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(563, 333);
            this.label1.TabIndex = 0;
            //
            // btnImportSettings
            //
            this.btnImportSettings.Location = new System.Drawing.Point(13, 363);
            this.btnImportSettings.Name = "btnImportSettings";
            this.btnImportSettings.Size = new System.Drawing.Size(236, 39);
            this.btnImportSettings.TabIndex = 13;
            this.btnImportSettings.Text = "&Import settings from my old version.";
            this.btnImportSettings.UseVisualStyleBackColor = true;
            this.btnImportSettings.Click += new System.EventHandler(this.btnImportSettings_Click);
            //
            // btnDoNotImport
            //
            this.btnDoNotImport.Location = new System.Drawing.Point(337, 363);
            this.btnDoNotImport.Name = "btnDoNotImport";
            this.btnDoNotImport.Size = new System.Drawing.Size(236, 39);
            this.btnDoNotImport.TabIndex = 14;
            this.btnDoNotImport.Text = "&Do not import any settings.";
            this.btnDoNotImport.UseVisualStyleBackColor = true;
            this.btnDoNotImport.Click += new System.EventHandler(this.btnDoNotImport_Click);
            //
            // frmSetupPriorVersion
            //
            this.AcceptButton = this.btnImportSettings;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(585, 414);
            this.Controls.Add(this.btnDoNotImport);
            this.Controls.Add(this.btnImportSettings);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetupPriorVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prior version detected";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetupPriorVersion_FormClosing);
            this.Load += new System.EventHandler(this.frmSetupPriorVersion_Load);
            this.ResumeLayout(false);
        }
    }
}
