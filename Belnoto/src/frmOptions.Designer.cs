namespace Belnoto
{
    partial class frmOptions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbEnterUnrecognizedCommand = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbCTRL = new System.Windows.Forms.ComboBox();
            this.cmbTab = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbShift = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkShowKeyboardHelp = new System.Windows.Forms.CheckBox();
            this.edit_settings_2 = new System.Windows.Forms.Label();
            this.edit_settings_1 = new System.Windows.Forms.Label();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClearAutocomplete = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAutocompleteLimit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkWindowsExplorer = new System.Windows.Forms.CheckBox();
            this.chkDefaultWebBrowser = new System.Windows.Forms.CheckBox();
            this.txtSearchURL = new System.Windows.Forms.TextBox();
            this.chkLoadAtStartup = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtHotkey = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbModifiers = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.rdoSkinRememberPosition = new System.Windows.Forms.RadioButton();
            this.rdoSkinAlwaysCenter = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.btnRemoveSkin = new System.Windows.Forms.Button();
            this.btnMakeDefaultSkin = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentSkin = new System.Windows.Forms.TextBox();
            this.lstSkins = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.chkIndexOnDemand = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFileTypeHelp = new System.Windows.Forms.Label();
            this.txtFileTypes = new System.Windows.Forms.TextBox();
            this.cmdRemoveAutoIndex = new System.Windows.Forms.Button();
            this.cmdAddAutoIndex = new System.Windows.Forms.Button();
            this.chkTopLevelFolders = new System.Windows.Forms.CheckBox();
            this.chkAllFileTypes = new System.Windows.Forms.CheckBox();
            this.chkSubfolders = new System.Windows.Forms.CheckBox();
            this.lstAutoIndex = new System.Windows.Forms.CheckedListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRefreshInterval = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.chkSearchOpenFolderWindows = new System.Windows.Forms.CheckBox();
            this.lblSearchFileTypeHelp = new System.Windows.Forms.Label();
            this.txtSearchFileTypes = new System.Windows.Forms.TextBox();
            this.btnSearchRemoveFolder = new System.Windows.Forms.Button();
            this.btnSearchAddFolder = new System.Windows.Forms.Button();
            this.chkSearchTopLevelFolders = new System.Windows.Forms.CheckBox();
            this.chkSearchIndexAllFileTypes = new System.Windows.Forms.CheckBox();
            this.chkSearchSubfolders = new System.Windows.Forms.CheckBox();
            this.lstSearchFolders = new System.Windows.Forms.CheckedListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnConfigureQuickTabWindowMappings = new System.Windows.Forms.Button();
            this.lblPositionWindowExamples = new System.Windows.Forms.Label();
            this.lblPositionWindow = new System.Windows.Forms.Label();
            this.txtPositionWindow = new System.Windows.Forms.TextBox();
            this.chkDoubleLetter = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbQuickTab = new System.Windows.Forms.ComboBox();
            this.lstQuickTab = new System.Windows.Forms.ListBox();
            this.lblQuickTabSummary = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.cmbClipboardMonitorPasswordSetting = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.chkClearHistoryClearClipboard = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.chkUseTabKeyToToggleRows = new System.Windows.Forms.CheckBox();
            this.txtMaximumTextLengthPerItem = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtClipboardMonitorInterval = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.chkEnableClipboardMonitoring = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtMaximumItemsForClipboard = new System.Windows.Forms.TextBox();
            this.lblClipboard = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.autoindexBrowseFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(1, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(591, 505);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbEnterUnrecognizedCommand);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.cmbCTRL);
            this.tabPage1.Controls.Add(this.cmbTab);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.cmbShift);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.chkShowKeyboardHelp);
            this.tabPage1.Controls.Add(this.edit_settings_2);
            this.tabPage1.Controls.Add(this.edit_settings_1);
            this.tabPage1.Controls.Add(this.btnClearHistory);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.btnClearAutocomplete);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtAutocompleteLimit);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.chkWindowsExplorer);
            this.tabPage1.Controls.Add(this.chkDefaultWebBrowser);
            this.tabPage1.Controls.Add(this.txtSearchURL);
            this.tabPage1.Controls.Add(this.chkLoadAtStartup);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(583, 477);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General options";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmbEnterUnrecognizedCommand
            // 
            this.cmbEnterUnrecognizedCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnterUnrecognizedCommand.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEnterUnrecognizedCommand.FormattingEnabled = true;
            this.cmbEnterUnrecognizedCommand.Location = new System.Drawing.Point(13, 322);
            this.cmbEnterUnrecognizedCommand.Name = "cmbEnterUnrecognizedCommand";
            this.cmbEnterUnrecognizedCommand.Size = new System.Drawing.Size(210, 23);
            this.cmbEnterUnrecognizedCommand.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(11, 295);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(296, 15);
            this.label20.TabIndex = 37;
            this.label20.Text = "When pressing Enter for an unrecognized command:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label19.Location = new System.Drawing.Point(557, 255);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 15);
            this.label19.TabIndex = 36;
            this.label19.Text = "?";
            this.label19.Click += new System.EventHandler(this.label19_Click);
            // 
            // cmbCTRL
            // 
            this.cmbCTRL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCTRL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCTRL.FormattingEnabled = true;
            this.cmbCTRL.Location = new System.Drawing.Point(156, 218);
            this.cmbCTRL.Name = "cmbCTRL";
            this.cmbCTRL.Size = new System.Drawing.Size(210, 23);
            this.cmbCTRL.TabIndex = 35;
            // 
            // cmbTab
            // 
            this.cmbTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTab.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTab.FormattingEnabled = true;
            this.cmbTab.Location = new System.Drawing.Point(156, 185);
            this.cmbTab.Name = "cmbTab";
            this.cmbTab.Size = new System.Drawing.Size(210, 23);
            this.cmbTab.TabIndex = 34;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(11, 188);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(117, 15);
            this.label18.TabIndex = 33;
            this.label18.Text = "When pressing Tab:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(11, 221);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(129, 15);
            this.label17.TabIndex = 32;
            this.label17.Text = "When pressing CTRL:";
            // 
            // cmbShift
            // 
            this.cmbShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShift.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbShift.FormattingEnabled = true;
            this.cmbShift.Location = new System.Drawing.Point(156, 152);
            this.cmbShift.Name = "cmbShift";
            this.cmbShift.Size = new System.Drawing.Size(210, 23);
            this.cmbShift.TabIndex = 31;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(10, 255);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 15);
            this.label16.TabIndex = 30;
            this.label16.Text = "Web search URL:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 15);
            this.label1.TabIndex = 29;
            this.label1.Text = "When pressing Shift:";
            // 
            // chkShowKeyboardHelp
            // 
            this.chkShowKeyboardHelp.AutoSize = true;
            this.chkShowKeyboardHelp.Checked = true;
            this.chkShowKeyboardHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowKeyboardHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowKeyboardHelp.Location = new System.Drawing.Point(14, 101);
            this.chkShowKeyboardHelp.Name = "chkShowKeyboardHelp";
            this.chkShowKeyboardHelp.Size = new System.Drawing.Size(330, 19);
            this.chkShowKeyboardHelp.TabIndex = 28;
            this.chkShowKeyboardHelp.Text = "Show keyboard help when typing an unrecognized entry.";
            this.chkShowKeyboardHelp.UseVisualStyleBackColor = true;
            // 
            // edit_settings_2
            // 
            this.edit_settings_2.AutoSize = true;
            this.edit_settings_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edit_settings_2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.edit_settings_2.Location = new System.Drawing.Point(493, 77);
            this.edit_settings_2.Name = "edit_settings_2";
            this.edit_settings_2.Size = new System.Drawing.Size(74, 15);
            this.edit_settings_2.TabIndex = 27;
            this.edit_settings_2.Text = "edit settings";
            this.edit_settings_2.Visible = false;
            this.edit_settings_2.Click += new System.EventHandler(this.edit_settings_2_Click);
            // 
            // edit_settings_1
            // 
            this.edit_settings_1.AutoSize = true;
            this.edit_settings_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edit_settings_1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.edit_settings_1.Location = new System.Drawing.Point(493, 51);
            this.edit_settings_1.Name = "edit_settings_1";
            this.edit_settings_1.Size = new System.Drawing.Size(74, 15);
            this.edit_settings_1.TabIndex = 26;
            this.edit_settings_1.Text = "edit settings";
            this.edit_settings_1.Visible = false;
            this.edit_settings_1.Click += new System.EventHandler(this.edit_settings_1_Click);
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearHistory.Location = new System.Drawing.Point(455, 416);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(101, 27);
            this.btnClearHistory.TabIndex = 25;
            this.btnClearHistory.Text = "Clear list";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(347, 416);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(101, 27);
            this.button4.TabIndex = 24;
            this.button4.Text = "View items";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 422);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(292, 15);
            this.label5.TabIndex = 21;
            this.label5.Text = "Press the hotkey + down arrow to access the history.";
            // 
            // btnClearAutocomplete
            // 
            this.btnClearAutocomplete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAutocomplete.Location = new System.Drawing.Point(455, 377);
            this.btnClearAutocomplete.Name = "btnClearAutocomplete";
            this.btnClearAutocomplete.Size = new System.Drawing.Size(101, 27);
            this.btnClearAutocomplete.TabIndex = 20;
            this.btnClearAutocomplete.Text = "Clear list";
            this.btnClearAutocomplete.UseVisualStyleBackColor = true;
            this.btnClearAutocomplete.Click += new System.EventHandler(this.btnClearAutocomplete_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(347, 376);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(101, 27);
            this.button1.TabIndex = 19;
            this.button1.Text = "View items";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(245, 382);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "characters.";
            // 
            // txtAutocompleteLimit
            // 
            this.txtAutocompleteLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAutocompleteLimit.Location = new System.Drawing.Point(180, 379);
            this.txtAutocompleteLimit.Name = "txtAutocompleteLimit";
            this.txtAutocompleteLimit.Size = new System.Drawing.Size(59, 21);
            this.txtAutocompleteLimit.TabIndex = 17;
            this.txtAutocompleteLimit.Text = "8000";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 382);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 21);
            this.label2.TabIndex = 16;
            this.label2.Text = "Autocomplete character limit:";
            // 
            // chkWindowsExplorer
            // 
            this.chkWindowsExplorer.AutoSize = true;
            this.chkWindowsExplorer.Checked = true;
            this.chkWindowsExplorer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWindowsExplorer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWindowsExplorer.Location = new System.Drawing.Point(14, 76);
            this.chkWindowsExplorer.Name = "chkWindowsExplorer";
            this.chkWindowsExplorer.Size = new System.Drawing.Size(260, 19);
            this.chkWindowsExplorer.TabIndex = 13;
            this.chkWindowsExplorer.Text = "Use Windows Explorer for opening folders.";
            this.chkWindowsExplorer.UseVisualStyleBackColor = true;
            this.chkWindowsExplorer.CheckedChanged += new System.EventHandler(this.chkWindowsExplorer_CheckedChanged);
            // 
            // chkDefaultWebBrowser
            // 
            this.chkDefaultWebBrowser.AutoSize = true;
            this.chkDefaultWebBrowser.Checked = true;
            this.chkDefaultWebBrowser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefaultWebBrowser.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDefaultWebBrowser.Location = new System.Drawing.Point(14, 50);
            this.chkDefaultWebBrowser.Name = "chkDefaultWebBrowser";
            this.chkDefaultWebBrowser.Size = new System.Drawing.Size(275, 19);
            this.chkDefaultWebBrowser.TabIndex = 12;
            this.chkDefaultWebBrowser.Text = "Use default web browser for launching URLs.";
            this.chkDefaultWebBrowser.UseVisualStyleBackColor = true;
            this.chkDefaultWebBrowser.CheckedChanged += new System.EventHandler(this.chkDefaultWebBrowser_CheckedChanged);
            // 
            // txtSearchURL
            // 
            this.txtSearchURL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchURL.Location = new System.Drawing.Point(156, 252);
            this.txtSearchURL.Name = "txtSearchURL";
            this.txtSearchURL.Size = new System.Drawing.Size(397, 21);
            this.txtSearchURL.TabIndex = 3;
            this.txtSearchURL.Text = "http://www.google.com/search?hl=en&q=%belnoto_entry%";
            // 
            // chkLoadAtStartup
            // 
            this.chkLoadAtStartup.AutoSize = true;
            this.chkLoadAtStartup.Checked = true;
            this.chkLoadAtStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoadAtStartup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLoadAtStartup.Location = new System.Drawing.Point(14, 23);
            this.chkLoadAtStartup.Name = "chkLoadAtStartup";
            this.chkLoadAtStartup.Size = new System.Drawing.Size(165, 19);
            this.chkLoadAtStartup.TabIndex = 0;
            this.chkLoadAtStartup.Text = "Load at Windows startup.";
            this.chkLoadAtStartup.UseVisualStyleBackColor = true;
            this.chkLoadAtStartup.CheckedChanged += new System.EventHandler(this.chkLoadAtStartup_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtHotkey);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.cmbModifiers);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(583, 477);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Hotkey";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtHotkey
            // 
            this.txtHotkey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHotkey.Location = new System.Drawing.Point(82, 276);
            this.txtHotkey.Name = "txtHotkey";
            this.txtHotkey.ReadOnly = true;
            this.txtHotkey.Size = new System.Drawing.Size(173, 21);
            this.txtHotkey.TabIndex = 7;
            this.txtHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHotkey_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(15, 279);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 15);
            this.label7.TabIndex = 6;
            this.label7.Text = "Hotkey:";
            // 
            // cmbModifiers
            // 
            this.cmbModifiers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModifiers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbModifiers.FormattingEnabled = true;
            this.cmbModifiers.Location = new System.Drawing.Point(82, 227);
            this.cmbModifiers.Name = "cmbModifiers";
            this.cmbModifiers.Size = new System.Drawing.Size(177, 23);
            this.cmbModifiers.TabIndex = 5;
            this.cmbModifiers.SelectedIndexChanged += new System.EventHandler(this.cmbModifiers_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "Modifiers:";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(548, 73);
            this.label4.TabIndex = 0;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.rdoSkinRememberPosition);
            this.tabPage3.Controls.Add(this.rdoSkinAlwaysCenter);
            this.tabPage3.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.btnRemoveSkin);
            this.tabPage3.Controls.Add(this.btnMakeDefaultSkin);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.txtCurrentSkin);
            this.tabPage3.Controls.Add(this.lstSkins);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(583, 477);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Skin";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // rdoSkinRememberPosition
            // 
            this.rdoSkinRememberPosition.AutoSize = true;
            this.rdoSkinRememberPosition.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSkinRememberPosition.Location = new System.Drawing.Point(19, 362);
            this.rdoSkinRememberPosition.Name = "rdoSkinRememberPosition";
            this.rdoSkinRememberPosition.Size = new System.Drawing.Size(351, 19);
            this.rdoSkinRememberPosition.TabIndex = 7;
            this.rdoSkinRememberPosition.Text = "Remember position when user manually drags the window.";
            this.rdoSkinRememberPosition.UseVisualStyleBackColor = true;
            // 
            // rdoSkinAlwaysCenter
            // 
            this.rdoSkinAlwaysCenter.AutoSize = true;
            this.rdoSkinAlwaysCenter.Checked = true;
            this.rdoSkinAlwaysCenter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSkinAlwaysCenter.Location = new System.Drawing.Point(19, 336);
            this.rdoSkinAlwaysCenter.Name = "rdoSkinAlwaysCenter";
            this.rdoSkinAlwaysCenter.Size = new System.Drawing.Size(364, 19);
            this.rdoSkinAlwaysCenter.TabIndex = 6;
            this.rdoSkinAlwaysCenter.TabStop = true;
            this.rdoSkinAlwaysCenter.Text = "Always position Belnoto at the center of the primary monitor.";
            this.rdoSkinAlwaysCenter.UseVisualStyleBackColor = true;
            this.rdoSkinAlwaysCenter.CheckedChanged += new System.EventHandler(this.rdoSkinAlwaysCenter_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(406, 175);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(154, 33);
            this.button2.TabIndex = 5;
            this.button2.Text = "Get more skins";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btnRemoveSkin
            // 
            this.btnRemoveSkin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveSkin.Location = new System.Drawing.Point(406, 120);
            this.btnRemoveSkin.Name = "btnRemoveSkin";
            this.btnRemoveSkin.Size = new System.Drawing.Size(154, 33);
            this.btnRemoveSkin.TabIndex = 4;
            this.btnRemoveSkin.Text = "Remove Skin";
            this.btnRemoveSkin.UseVisualStyleBackColor = true;
            this.btnRemoveSkin.Click += new System.EventHandler(this.btnRemoveSkin_Click);
            // 
            // btnMakeDefaultSkin
            // 
            this.btnMakeDefaultSkin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeDefaultSkin.Location = new System.Drawing.Point(406, 80);
            this.btnMakeDefaultSkin.Name = "btnMakeDefaultSkin";
            this.btnMakeDefaultSkin.Size = new System.Drawing.Size(154, 33);
            this.btnMakeDefaultSkin.TabIndex = 1;
            this.btnMakeDefaultSkin.Text = "Make default skin";
            this.btnMakeDefaultSkin.UseVisualStyleBackColor = true;
            this.btnMakeDefaultSkin.Click += new System.EventHandler(this.btnMakeDefaultSkin_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(15, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 15);
            this.label8.TabIndex = 3;
            this.label8.Text = "Current skin:";
            // 
            // txtCurrentSkin
            // 
            this.txtCurrentSkin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentSkin.Location = new System.Drawing.Point(99, 43);
            this.txtCurrentSkin.Name = "txtCurrentSkin";
            this.txtCurrentSkin.ReadOnly = true;
            this.txtCurrentSkin.Size = new System.Drawing.Size(283, 21);
            this.txtCurrentSkin.TabIndex = 2;
            // 
            // lstSkins
            // 
            this.lstSkins.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSkins.FormattingEnabled = true;
            this.lstSkins.ItemHeight = 15;
            this.lstSkins.Location = new System.Drawing.Point(19, 80);
            this.lstSkins.Name = "lstSkins";
            this.lstSkins.Size = new System.Drawing.Size(363, 229);
            this.lstSkins.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.chkIndexOnDemand);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.lblFileTypeHelp);
            this.tabPage4.Controls.Add(this.txtFileTypes);
            this.tabPage4.Controls.Add(this.cmdRemoveAutoIndex);
            this.tabPage4.Controls.Add(this.cmdAddAutoIndex);
            this.tabPage4.Controls.Add(this.chkTopLevelFolders);
            this.tabPage4.Controls.Add(this.chkAllFileTypes);
            this.tabPage4.Controls.Add(this.chkSubfolders);
            this.tabPage4.Controls.Add(this.lstAutoIndex);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.txtRefreshInterval);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(583, 477);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Autoindex";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label15.Location = new System.Drawing.Point(554, 134);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 15);
            this.label15.TabIndex = 17;
            this.label15.Text = "?";
            this.label15.Click += new System.EventHandler(this.label15_Click);
            // 
            // chkIndexOnDemand
            // 
            this.chkIndexOnDemand.AutoSize = true;
            this.chkIndexOnDemand.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIndexOnDemand.Location = new System.Drawing.Point(410, 133);
            this.chkIndexOnDemand.Name = "chkIndexOnDemand";
            this.chkIndexOnDemand.Size = new System.Drawing.Size(121, 19);
            this.chkIndexOnDemand.TabIndex = 16;
            this.chkIndexOnDemand.Text = "Index on demand";
            this.chkIndexOnDemand.UseVisualStyleBackColor = true;
            this.chkIndexOnDemand.CheckedChanged += new System.EventHandler(this.chkIndexOnDemand_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(16, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(134, 15);
            this.label10.TabIndex = 15;
            this.label10.Text = "Refresh the index every";
            // 
            // lblFileTypeHelp
            // 
            this.lblFileTypeHelp.AutoSize = true;
            this.lblFileTypeHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileTypeHelp.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblFileTypeHelp.Location = new System.Drawing.Point(554, 243);
            this.lblFileTypeHelp.Name = "lblFileTypeHelp";
            this.lblFileTypeHelp.Size = new System.Drawing.Size(14, 15);
            this.lblFileTypeHelp.TabIndex = 12;
            this.lblFileTypeHelp.Text = "?";
            this.lblFileTypeHelp.Visible = false;
            this.lblFileTypeHelp.Click += new System.EventHandler(this.lblFileTypeHelp_Click);
            // 
            // txtFileTypes
            // 
            this.txtFileTypes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileTypes.Location = new System.Drawing.Point(410, 240);
            this.txtFileTypes.Name = "txtFileTypes";
            this.txtFileTypes.Size = new System.Drawing.Size(138, 21);
            this.txtFileTypes.TabIndex = 11;
            this.txtFileTypes.Visible = false;
            this.txtFileTypes.TextChanged += new System.EventHandler(this.txtFileTypes_TextChanged);
            // 
            // cmdRemoveAutoIndex
            // 
            this.cmdRemoveAutoIndex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRemoveAutoIndex.Location = new System.Drawing.Point(276, 399);
            this.cmdRemoveAutoIndex.Name = "cmdRemoveAutoIndex";
            this.cmdRemoveAutoIndex.Size = new System.Drawing.Size(117, 33);
            this.cmdRemoveAutoIndex.TabIndex = 10;
            this.cmdRemoveAutoIndex.Text = "&Remove";
            this.cmdRemoveAutoIndex.UseVisualStyleBackColor = true;
            this.cmdRemoveAutoIndex.Click += new System.EventHandler(this.cmdRemoveAutoIndex_Click);
            // 
            // cmdAddAutoIndex
            // 
            this.cmdAddAutoIndex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddAutoIndex.Location = new System.Drawing.Point(153, 399);
            this.cmdAddAutoIndex.Name = "cmdAddAutoIndex";
            this.cmdAddAutoIndex.Size = new System.Drawing.Size(117, 33);
            this.cmdAddAutoIndex.TabIndex = 9;
            this.cmdAddAutoIndex.Text = "&Add";
            this.cmdAddAutoIndex.UseVisualStyleBackColor = true;
            this.cmdAddAutoIndex.Click += new System.EventHandler(this.cmdAddAutoIndex_Click);
            // 
            // chkTopLevelFolders
            // 
            this.chkTopLevelFolders.AutoSize = true;
            this.chkTopLevelFolders.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTopLevelFolders.Location = new System.Drawing.Point(410, 183);
            this.chkTopLevelFolders.Name = "chkTopLevelFolders";
            this.chkTopLevelFolders.Size = new System.Drawing.Size(155, 19);
            this.chkTopLevelFolders.TabIndex = 7;
            this.chkTopLevelFolders.Text = "Include top level folders";
            this.chkTopLevelFolders.UseVisualStyleBackColor = true;
            this.chkTopLevelFolders.CheckedChanged += new System.EventHandler(this.chkTopLevelFolders_CheckedChanged);
            // 
            // chkAllFileTypes
            // 
            this.chkAllFileTypes.AutoSize = true;
            this.chkAllFileTypes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAllFileTypes.Location = new System.Drawing.Point(410, 208);
            this.chkAllFileTypes.Name = "chkAllFileTypes";
            this.chkAllFileTypes.Size = new System.Drawing.Size(122, 19);
            this.chkAllFileTypes.TabIndex = 6;
            this.chkAllFileTypes.Text = "Index all file types";
            this.chkAllFileTypes.UseVisualStyleBackColor = true;
            this.chkAllFileTypes.CheckedChanged += new System.EventHandler(this.chkAllFileTypes_CheckedChanged);
            // 
            // chkSubfolders
            // 
            this.chkSubfolders.AutoSize = true;
            this.chkSubfolders.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSubfolders.Location = new System.Drawing.Point(410, 158);
            this.chkSubfolders.Name = "chkSubfolders";
            this.chkSubfolders.Size = new System.Drawing.Size(128, 19);
            this.chkSubfolders.TabIndex = 5;
            this.chkSubfolders.Text = "Include subfolders";
            this.chkSubfolders.UseVisualStyleBackColor = true;
            this.chkSubfolders.CheckedChanged += new System.EventHandler(this.chkSubfolders_CheckedChanged);
            // 
            // lstAutoIndex
            // 
            this.lstAutoIndex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAutoIndex.FormattingEnabled = true;
            this.lstAutoIndex.Location = new System.Drawing.Point(19, 133);
            this.lstAutoIndex.Name = "lstAutoIndex";
            this.lstAutoIndex.Size = new System.Drawing.Size(374, 260);
            this.lstAutoIndex.TabIndex = 4;
            this.lstAutoIndex.SelectedIndexChanged += new System.EventHandler(this.lstAutoIndex_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(197, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 15);
            this.label11.TabIndex = 3;
            this.label11.Text = "minutes.";
            // 
            // txtRefreshInterval
            // 
            this.txtRefreshInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefreshInterval.Location = new System.Drawing.Point(156, 97);
            this.txtRefreshInterval.MaxLength = 2;
            this.txtRefreshInterval.Name = "txtRefreshInterval";
            this.txtRefreshInterval.Size = new System.Drawing.Size(35, 21);
            this.txtRefreshInterval.TabIndex = 2;
            this.txtRefreshInterval.Text = "10";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(15, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(545, 73);
            this.label9.TabIndex = 0;
            this.label9.Text = resources.GetString("label9.Text");
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.chkSearchOpenFolderWindows);
            this.tabPage7.Controls.Add(this.lblSearchFileTypeHelp);
            this.tabPage7.Controls.Add(this.txtSearchFileTypes);
            this.tabPage7.Controls.Add(this.btnSearchRemoveFolder);
            this.tabPage7.Controls.Add(this.btnSearchAddFolder);
            this.tabPage7.Controls.Add(this.chkSearchTopLevelFolders);
            this.tabPage7.Controls.Add(this.chkSearchIndexAllFileTypes);
            this.tabPage7.Controls.Add(this.chkSearchSubfolders);
            this.tabPage7.Controls.Add(this.lstSearchFolders);
            this.tabPage7.Controls.Add(this.label22);
            this.tabPage7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage7.Location = new System.Drawing.Point(4, 24);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(583, 477);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Search";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // chkSearchOpenFolderWindows
            // 
            this.chkSearchOpenFolderWindows.AutoSize = true;
            this.chkSearchOpenFolderWindows.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchOpenFolderWindows.Location = new System.Drawing.Point(19, 96);
            this.chkSearchOpenFolderWindows.Name = "chkSearchOpenFolderWindows";
            this.chkSearchOpenFolderWindows.Size = new System.Drawing.Size(241, 19);
            this.chkSearchOpenFolderWindows.TabIndex = 23;
            this.chkSearchOpenFolderWindows.Text = "Search open folder windows in taskbar.";
            this.chkSearchOpenFolderWindows.UseVisualStyleBackColor = true;
            this.chkSearchOpenFolderWindows.Visible = false;
            this.chkSearchOpenFolderWindows.CheckedChanged += new System.EventHandler(this.chkSearchOpenFolderWindows_CheckedChanged);
            // 
            // lblSearchFileTypeHelp
            // 
            this.lblSearchFileTypeHelp.AutoSize = true;
            this.lblSearchFileTypeHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchFileTypeHelp.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblSearchFileTypeHelp.Location = new System.Drawing.Point(554, 218);
            this.lblSearchFileTypeHelp.Name = "lblSearchFileTypeHelp";
            this.lblSearchFileTypeHelp.Size = new System.Drawing.Size(14, 15);
            this.lblSearchFileTypeHelp.TabIndex = 22;
            this.lblSearchFileTypeHelp.Text = "?";
            this.lblSearchFileTypeHelp.Visible = false;
            this.lblSearchFileTypeHelp.Click += new System.EventHandler(this.lblSearchFileTypeHelp_Click);
            // 
            // txtSearchFileTypes
            // 
            this.txtSearchFileTypes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchFileTypes.Location = new System.Drawing.Point(410, 215);
            this.txtSearchFileTypes.Name = "txtSearchFileTypes";
            this.txtSearchFileTypes.Size = new System.Drawing.Size(138, 21);
            this.txtSearchFileTypes.TabIndex = 21;
            this.txtSearchFileTypes.Visible = false;
            this.txtSearchFileTypes.TextChanged += new System.EventHandler(this.txtSearchFileTypes_TextChanged);
            // 
            // btnSearchRemoveFolder
            // 
            this.btnSearchRemoveFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchRemoveFolder.Location = new System.Drawing.Point(276, 399);
            this.btnSearchRemoveFolder.Name = "btnSearchRemoveFolder";
            this.btnSearchRemoveFolder.Size = new System.Drawing.Size(117, 33);
            this.btnSearchRemoveFolder.TabIndex = 20;
            this.btnSearchRemoveFolder.Text = "&Remove";
            this.btnSearchRemoveFolder.UseVisualStyleBackColor = true;
            this.btnSearchRemoveFolder.Click += new System.EventHandler(this.btnSearchRemoveFolder_Click);
            // 
            // btnSearchAddFolder
            // 
            this.btnSearchAddFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchAddFolder.Location = new System.Drawing.Point(153, 399);
            this.btnSearchAddFolder.Name = "btnSearchAddFolder";
            this.btnSearchAddFolder.Size = new System.Drawing.Size(117, 33);
            this.btnSearchAddFolder.TabIndex = 19;
            this.btnSearchAddFolder.Text = "&Add";
            this.btnSearchAddFolder.UseVisualStyleBackColor = true;
            this.btnSearchAddFolder.Click += new System.EventHandler(this.btnSearchAddFolder_Click);
            // 
            // chkSearchTopLevelFolders
            // 
            this.chkSearchTopLevelFolders.AutoSize = true;
            this.chkSearchTopLevelFolders.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchTopLevelFolders.Location = new System.Drawing.Point(410, 158);
            this.chkSearchTopLevelFolders.Name = "chkSearchTopLevelFolders";
            this.chkSearchTopLevelFolders.Size = new System.Drawing.Size(141, 19);
            this.chkSearchTopLevelFolders.TabIndex = 17;
            this.chkSearchTopLevelFolders.Text = "Search folder names";
            this.chkSearchTopLevelFolders.UseVisualStyleBackColor = true;
            this.chkSearchTopLevelFolders.CheckedChanged += new System.EventHandler(this.chkSearchTopLevelFolders_CheckedChanged);
            // 
            // chkSearchIndexAllFileTypes
            // 
            this.chkSearchIndexAllFileTypes.AutoSize = true;
            this.chkSearchIndexAllFileTypes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchIndexAllFileTypes.Location = new System.Drawing.Point(410, 183);
            this.chkSearchIndexAllFileTypes.Name = "chkSearchIndexAllFileTypes";
            this.chkSearchIndexAllFileTypes.Size = new System.Drawing.Size(122, 19);
            this.chkSearchIndexAllFileTypes.TabIndex = 16;
            this.chkSearchIndexAllFileTypes.Text = "Index all file types";
            this.chkSearchIndexAllFileTypes.UseVisualStyleBackColor = true;
            this.chkSearchIndexAllFileTypes.CheckedChanged += new System.EventHandler(this.chkSearchIndexAllFileTypes_CheckedChanged);
            // 
            // chkSearchSubfolders
            // 
            this.chkSearchSubfolders.AutoSize = true;
            this.chkSearchSubfolders.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearchSubfolders.Location = new System.Drawing.Point(410, 132);
            this.chkSearchSubfolders.Name = "chkSearchSubfolders";
            this.chkSearchSubfolders.Size = new System.Drawing.Size(128, 19);
            this.chkSearchSubfolders.TabIndex = 15;
            this.chkSearchSubfolders.Text = "Include subfolders";
            this.chkSearchSubfolders.UseVisualStyleBackColor = true;
            this.chkSearchSubfolders.CheckedChanged += new System.EventHandler(this.chkSearchSubfolders_CheckedChanged);
            // 
            // lstSearchFolders
            // 
            this.lstSearchFolders.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSearchFolders.FormattingEnabled = true;
            this.lstSearchFolders.Location = new System.Drawing.Point(19, 133);
            this.lstSearchFolders.Name = "lstSearchFolders";
            this.lstSearchFolders.Size = new System.Drawing.Size(374, 260);
            this.lstSearchFolders.TabIndex = 14;
            this.lstSearchFolders.SelectedIndexChanged += new System.EventHandler(this.lstSearchFolders_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(15, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(545, 73);
            this.label22.TabIndex = 13;
            this.label22.Text = resources.GetString("label22.Text");
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnConfigureQuickTabWindowMappings);
            this.tabPage5.Controls.Add(this.lblPositionWindowExamples);
            this.tabPage5.Controls.Add(this.lblPositionWindow);
            this.tabPage5.Controls.Add(this.txtPositionWindow);
            this.tabPage5.Controls.Add(this.chkDoubleLetter);
            this.tabPage5.Controls.Add(this.label14);
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.cmbQuickTab);
            this.tabPage5.Controls.Add(this.lstQuickTab);
            this.tabPage5.Controls.Add(this.lblQuickTabSummary);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(583, 477);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "QuickTab";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnConfigureQuickTabWindowMappings
            // 
            this.btnConfigureQuickTabWindowMappings.Location = new System.Drawing.Point(18, 156);
            this.btnConfigureQuickTabWindowMappings.Name = "btnConfigureQuickTabWindowMappings";
            this.btnConfigureQuickTabWindowMappings.Size = new System.Drawing.Size(199, 35);
            this.btnConfigureQuickTabWindowMappings.TabIndex = 32;
            this.btnConfigureQuickTabWindowMappings.Text = "Configure window mappings";
            this.btnConfigureQuickTabWindowMappings.UseVisualStyleBackColor = true;
            this.btnConfigureQuickTabWindowMappings.Click += new System.EventHandler(this.btnConfigureQuickTabWindowMappings_Click);
            // 
            // lblPositionWindowExamples
            // 
            this.lblPositionWindowExamples.AutoSize = true;
            this.lblPositionWindowExamples.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPositionWindowExamples.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblPositionWindowExamples.Location = new System.Drawing.Point(306, 449);
            this.lblPositionWindowExamples.Name = "lblPositionWindowExamples";
            this.lblPositionWindowExamples.Size = new System.Drawing.Size(86, 15);
            this.lblPositionWindowExamples.TabIndex = 27;
            this.lblPositionWindowExamples.Text = "See examples";
            this.lblPositionWindowExamples.Visible = false;
            this.lblPositionWindowExamples.Click += new System.EventHandler(this.lblPositionWindowExamples_Click);
            // 
            // lblPositionWindow
            // 
            this.lblPositionWindow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPositionWindow.Location = new System.Drawing.Point(306, 328);
            this.lblPositionWindow.Name = "lblPositionWindow";
            this.lblPositionWindow.Size = new System.Drawing.Size(258, 107);
            this.lblPositionWindow.TabIndex = 8;
            this.lblPositionWindow.Text = "This will change the position or size of the topmost window on your screen. Examples: left=0,top=0,width=50%,height=50%.  left=right,top=bottom,width=50%,height=50%";
            this.lblPositionWindow.Visible = false;
            // 
            // txtPositionWindow
            // 
            this.txtPositionWindow.Location = new System.Drawing.Point(309, 292);
            this.txtPositionWindow.Name = "txtPositionWindow";
            this.txtPositionWindow.Size = new System.Drawing.Size(255, 21);
            this.txtPositionWindow.TabIndex = 7;
            this.txtPositionWindow.Text = "left=0,top=0";
            this.txtPositionWindow.Visible = false;
            this.txtPositionWindow.TextChanged += new System.EventHandler(this.txtPositionWindow_TextChanged);
            // 
            // chkDoubleLetter
            // 
            this.chkDoubleLetter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDoubleLetter.Location = new System.Drawing.Point(18, 123);
            this.chkDoubleLetter.Name = "chkDoubleLetter";
            this.chkDoubleLetter.Size = new System.Drawing.Size(546, 36);
            this.chkDoubleLetter.TabIndex = 6;
            this.chkDoubleLetter.Text = "Bring matching window to front when user presses the hotkey and types the same letter twice.";
            this.chkDoubleLetter.UseVisualStyleBackColor = true;
            this.chkDoubleLetter.CheckedChanged += new System.EventHandler(this.chkDoubleLetter_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(306, 218);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 15);
            this.label14.TabIndex = 5;
            this.label14.Text = "then do this:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(16, 218);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(116, 15);
            this.label13.TabIndex = 4;
            this.label13.Text = "If user presses this:";
            // 
            // cmbQuickTab
            // 
            this.cmbQuickTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuickTab.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbQuickTab.FormattingEnabled = true;
            this.cmbQuickTab.Location = new System.Drawing.Point(309, 250);
            this.cmbQuickTab.Name = "cmbQuickTab";
            this.cmbQuickTab.Size = new System.Drawing.Size(255, 23);
            this.cmbQuickTab.TabIndex = 2;
            this.cmbQuickTab.SelectedIndexChanged += new System.EventHandler(this.cmbQuickTab_SelectedIndexChanged);
            // 
            // lstQuickTab
            // 
            this.lstQuickTab.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstQuickTab.FormattingEnabled = true;
            this.lstQuickTab.ItemHeight = 15;
            this.lstQuickTab.Location = new System.Drawing.Point(20, 250);
            this.lstQuickTab.Name = "lstQuickTab";
            this.lstQuickTab.Size = new System.Drawing.Size(255, 214);
            this.lstQuickTab.TabIndex = 1;
            this.lstQuickTab.SelectedIndexChanged += new System.EventHandler(this.lstQuickTab_SelectedIndexChanged);
            // 
            // lblQuickTabSummary
            // 
            this.lblQuickTabSummary.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuickTabSummary.Location = new System.Drawing.Point(15, 18);
            this.lblQuickTabSummary.Name = "lblQuickTabSummary";
            this.lblQuickTabSummary.Size = new System.Drawing.Size(548, 102);
            this.lblQuickTabSummary.TabIndex = 0;
            this.lblQuickTabSummary.Text = resources.GetString("lblQuickTabSummary.Text");
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.cmbClipboardMonitorPasswordSetting);
            this.tabPage9.Controls.Add(this.label30);
            this.tabPage9.Controls.Add(this.chkClearHistoryClearClipboard);
            this.tabPage9.Controls.Add(this.label29);
            this.tabPage9.Controls.Add(this.label28);
            this.tabPage9.Controls.Add(this.label27);
            this.tabPage9.Controls.Add(this.chkUseTabKeyToToggleRows);
            this.tabPage9.Controls.Add(this.txtMaximumTextLengthPerItem);
            this.tabPage9.Controls.Add(this.label26);
            this.tabPage9.Controls.Add(this.label25);
            this.tabPage9.Controls.Add(this.txtClipboardMonitorInterval);
            this.tabPage9.Controls.Add(this.label24);
            this.tabPage9.Controls.Add(this.chkEnableClipboardMonitoring);
            this.tabPage9.Controls.Add(this.label23);
            this.tabPage9.Controls.Add(this.txtMaximumItemsForClipboard);
            this.tabPage9.Controls.Add(this.lblClipboard);
            this.tabPage9.Location = new System.Drawing.Point(4, 24);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(583, 477);
            this.tabPage9.TabIndex = 9;
            this.tabPage9.Text = "Clipboard";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // cmbClipboardMonitorPasswordSetting
            // 
            this.cmbClipboardMonitorPasswordSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClipboardMonitorPasswordSetting.FormattingEnabled = true;
            this.cmbClipboardMonitorPasswordSetting.Location = new System.Drawing.Point(14, 436);
            this.cmbClipboardMonitorPasswordSetting.Name = "cmbClipboardMonitorPasswordSetting";
            this.cmbClipboardMonitorPasswordSetting.Size = new System.Drawing.Size(547, 23);
            this.cmbClipboardMonitorPasswordSetting.TabIndex = 30;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(11, 393);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(550, 40);
            this.label30.TabIndex = 29;
            this.label30.Text = "If any sensitive data is copied to the clipboard, use the 'clear clipboard' keyword to clear this data, or configure the setting below to hide potential passwords from the window.";
            // 
            // chkClearHistoryClearClipboard
            // 
            this.chkClearHistoryClearClipboard.AutoSize = true;
            this.chkClearHistoryClearClipboard.Checked = true;
            this.chkClearHistoryClearClipboard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClearHistoryClearClipboard.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClearHistoryClearClipboard.Location = new System.Drawing.Point(14, 361);
            this.chkClearHistoryClearClipboard.Name = "chkClearHistoryClearClipboard";
            this.chkClearHistoryClearClipboard.Size = new System.Drawing.Size(341, 19);
            this.chkClearHistoryClearClipboard.TabIndex = 28;
            this.chkClearHistoryClearClipboard.Text = "Clear the history when the 'clear clipboard' keyword is run.";
            this.chkClearHistoryClearClipboard.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label29.Location = new System.Drawing.Point(218, 293);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(142, 15);
            this.label29.TabIndex = 27;
            this.label29.Text = "Range: 100 to 1,000,000";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label28.Location = new System.Drawing.Point(218, 224);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(94, 15);
            this.label28.TabIndex = 26;
            this.label28.Text = "Range: 1 to 250";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(218, 160);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(125, 15);
            this.label27.TabIndex = 25;
            this.label27.Text = "Range: 500 to 30,000";
            this.label27.Click += new System.EventHandler(this.label27_Click);
            // 
            // chkUseTabKeyToToggleRows
            // 
            this.chkUseTabKeyToToggleRows.AutoSize = true;
            this.chkUseTabKeyToToggleRows.Checked = true;
            this.chkUseTabKeyToToggleRows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseTabKeyToToggleRows.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseTabKeyToToggleRows.Location = new System.Drawing.Point(14, 326);
            this.chkUseTabKeyToToggleRows.Name = "chkUseTabKeyToToggleRows";
            this.chkUseTabKeyToToggleRows.Size = new System.Drawing.Size(353, 19);
            this.chkUseTabKeyToToggleRows.TabIndex = 4;
            this.chkUseTabKeyToToggleRows.Text = "Use Tab key to toggle rows in the Clipboard Monitor window.";
            this.chkUseTabKeyToToggleRows.UseVisualStyleBackColor = true;
            // 
            // txtMaximumTextLengthPerItem
            // 
            this.txtMaximumTextLengthPerItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaximumTextLengthPerItem.Location = new System.Drawing.Point(219, 264);
            this.txtMaximumTextLengthPerItem.MaxLength = 7;
            this.txtMaximumTextLengthPerItem.Name = "txtMaximumTextLengthPerItem";
            this.txtMaximumTextLengthPerItem.Size = new System.Drawing.Size(65, 21);
            this.txtMaximumTextLengthPerItem.TabIndex = 3;
            this.txtMaximumTextLengthPerItem.Text = "100000";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(11, 267);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(169, 15);
            this.label26.TabIndex = 22;
            this.label26.Text = "Maximum text length per item:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(290, 135);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(173, 15);
            this.label25.TabIndex = 21;
            this.label25.Text = "millisecond(s) for new entries.";
            // 
            // txtClipboardMonitorInterval
            // 
            this.txtClipboardMonitorInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClipboardMonitorInterval.Location = new System.Drawing.Point(219, 132);
            this.txtClipboardMonitorInterval.MaxLength = 5;
            this.txtClipboardMonitorInterval.Name = "txtClipboardMonitorInterval";
            this.txtClipboardMonitorInterval.Size = new System.Drawing.Size(65, 21);
            this.txtClipboardMonitorInterval.TabIndex = 1;
            this.txtClipboardMonitorInterval.Text = "1000";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(11, 135);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(204, 15);
            this.label24.TabIndex = 19;
            this.label24.Text = "Check the Windows clipboard every ";
            // 
            // chkEnableClipboardMonitoring
            // 
            this.chkEnableClipboardMonitoring.AutoSize = true;
            this.chkEnableClipboardMonitoring.Checked = true;
            this.chkEnableClipboardMonitoring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableClipboardMonitoring.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableClipboardMonitoring.Location = new System.Drawing.Point(14, 100);
            this.chkEnableClipboardMonitoring.Name = "chkEnableClipboardMonitoring";
            this.chkEnableClipboardMonitoring.Size = new System.Drawing.Size(181, 19);
            this.chkEnableClipboardMonitoring.TabIndex = 0;
            this.chkEnableClipboardMonitoring.Text = "Enable clipboard monitoring";
            this.chkEnableClipboardMonitoring.UseVisualStyleBackColor = true;
            this.chkEnableClipboardMonitoring.CheckedChanged += new System.EventHandler(this.chkEnableClipboardMonitoring_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(13, 199);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(200, 15);
            this.label23.TabIndex = 17;
            this.label23.Text = "Maximum number of items to store:";
            // 
            // txtMaximumItemsForClipboard
            // 
            this.txtMaximumItemsForClipboard.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaximumItemsForClipboard.Location = new System.Drawing.Point(219, 196);
            this.txtMaximumItemsForClipboard.MaxLength = 4;
            this.txtMaximumItemsForClipboard.Name = "txtMaximumItemsForClipboard";
            this.txtMaximumItemsForClipboard.Size = new System.Drawing.Size(65, 21);
            this.txtMaximumItemsForClipboard.TabIndex = 2;
            this.txtMaximumItemsForClipboard.Text = "50";
            // 
            // lblClipboard
            // 
            this.lblClipboard.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClipboard.Location = new System.Drawing.Point(11, 18);
            this.lblClipboard.Name = "lblClipboard";
            this.lblClipboard.Size = new System.Drawing.Size(566, 79);
            this.lblClipboard.TabIndex = 1;
            this.lblClipboard.Text = resources.GetString("lblClipboard.Text");
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(439, 513);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(149, 33);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(596, 556);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Belnoto Desktop Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtSearchURL;
        private System.Windows.Forms.CheckBox chkLoadAtStartup;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.CheckBox chkDefaultWebBrowser;
        public System.Windows.Forms.CheckBox chkWindowsExplorer;
        private System.Windows.Forms.TextBox txtAutocompleteLimit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClearHistory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnClearAutocomplete;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Label edit_settings_2;
        public System.Windows.Forms.Label edit_settings_1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtHotkey;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbModifiers;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnRemoveSkin;
        private System.Windows.Forms.Button btnMakeDefaultSkin;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCurrentSkin;
        private System.Windows.Forms.ListBox lstSkins;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox chkTopLevelFolders;
        private System.Windows.Forms.CheckBox chkAllFileTypes;
        private System.Windows.Forms.CheckBox chkSubfolders;
        private System.Windows.Forms.CheckedListBox lstAutoIndex;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRefreshInterval;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button cmdRemoveAutoIndex;
        private System.Windows.Forms.Button cmdAddAutoIndex;
        private System.Windows.Forms.Label lblFileTypeHelp;
        private System.Windows.Forms.TextBox txtFileTypes;
        private System.Windows.Forms.FolderBrowserDialog autoindexBrowseFolder;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label lblQuickTabSummary;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbQuickTab;
        private System.Windows.Forms.ListBox lstQuickTab;
        private System.Windows.Forms.RadioButton rdoSkinRememberPosition;
        private System.Windows.Forms.RadioButton rdoSkinAlwaysCenter;
        private System.Windows.Forms.CheckBox chkDoubleLetter;
        private System.Windows.Forms.CheckBox chkIndexOnDemand;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbShift;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox chkShowKeyboardHelp;
        private System.Windows.Forms.ComboBox cmbTab;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbCTRL;
        public System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label lblSearchFileTypeHelp;
        private System.Windows.Forms.TextBox txtSearchFileTypes;
        private System.Windows.Forms.Button btnSearchRemoveFolder;
        private System.Windows.Forms.Button btnSearchAddFolder;
        private System.Windows.Forms.CheckBox chkSearchTopLevelFolders;
        private System.Windows.Forms.CheckBox chkSearchIndexAllFileTypes;
        private System.Windows.Forms.CheckBox chkSearchSubfolders;
        private System.Windows.Forms.CheckedListBox lstSearchFolders;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkSearchOpenFolderWindows;
        private System.Windows.Forms.ComboBox cmbEnterUnrecognizedCommand;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label lblPositionWindow;
        private System.Windows.Forms.TextBox txtPositionWindow;
        public System.Windows.Forms.Label lblPositionWindowExamples;
        private System.Windows.Forms.Button btnConfigureQuickTabWindowMappings;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Label lblClipboard;
        private System.Windows.Forms.TextBox txtMaximumTextLengthPerItem;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtClipboardMonitorInterval;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox chkEnableClipboardMonitoring;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtMaximumItemsForClipboard;
        private System.Windows.Forms.CheckBox chkUseTabKeyToToggleRows;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox chkClearHistoryClearClipboard;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbClipboardMonitorPasswordSetting;
    }
}
