/*
 * Runs the hotkey step of setup and writes the chosen hotkey into options.ini under Belnoto5Path.
 * On load it settles which folder holds the settings. If options.ini is already there, it calls
 * ExitApplication(true) and closes. If only the Belnoto 4 folder exists, it copies that folder
 * forward. The read-only text box turns each key press into a display name in Text and the key
 * value in Tag, and the combo box index picks the modifier flags. Any close of the form copies the
 * default options.ini if needed, saves the hotkey, then hands off to frmSetupPriorVersion or
 * exits.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Belnoto_install {
            /// <summary>
            /// The form's work is done in its Load and FormClosing handlers, both wired in
            /// InitializeComponent; the single Next button only starts the close.
            /// </summary>
            public class frmSetupHotkey : System.Windows.Forms.Form
			{
			    /// <summary>
				/// Required designer variable.
				/// </summary>
                private System.ComponentModel.IContainer components = null;
                private System.Windows.Forms.Label label1;
                /// <summary>
                /// Text holds the display name and Tag the key value as a string;
                /// SaveHotkeyToINIFile writes both and calls ToString on Tag, so Tag must not
                /// become null.
                /// </summary>
                private System.Windows.Forms.TextBox txtHotkey;
                private System.Windows.Forms.Label label7;
                /// <summary>
                /// Only the item index is read when saving, so the order of the items added in Load
                /// is part of what ends up in options.ini.
                /// </summary>
                private System.Windows.Forms.ComboBox cmbModifiers;
                private System.Windows.Forms.Label label6;
                private System.Windows.Forms.Button button1;

                public frmSetupHotkey()
				{
					//
					// Required for Windows Form Designer support
					//
					InitializeComponent();
				}

                /// <summary>
                /// Order matters: the settings path is fixed first, then the already-set-up check,
                /// then the Belnoto 4 upgrade, and only then are the controls filled in.
                /// </summary>
                private void frmSetupHotkey_Load(object sender, System.EventArgs e)
				{

                    // Must run before the options.ini check below, because that check reads
                    // Belnoto5Path. When the default options.ini has Extract_Not_Install = 1,
                    // settings are kept in the install folder itself.
                    if (SetupGlobals.ReadINI("Extract","Extract_Not_Install", SetupGlobals.InstallDir + "\\default settings\\options.ini") == "1")  {
                        SetupGlobals.Belnoto5Path = SetupGlobals.InstallDir;
                    }

                    // When a settings file is already in place the step is skipped:
                    // ExitApplication(true) is called and Close still raises FormClosing.
                    if (File.Exists(SetupGlobals.Belnoto5Path + "\\options.ini"))
                    {
                        // Setup has already run once
                        SetupGlobals.ExitApplication(true);
                        Close();
                        return;
                    }


                    // Upgrade Belnoto Desktop 4 install
                    if ( !Directory.Exists(SetupGlobals.Belnoto5Path) && Directory.Exists(SetupGlobals.Belnoto4Path) )
                    {
                        // Reached only when the new folder is missing and the version 4 folder
                        // exists, so an existing Belnoto5Path is never copied over. For example,
                        // with only the version 4 folder present, its whole contents are copied,
                        // its skins folder is replaced by the default skins, and the skin option
                        // is set to Belnoto Slate.
                        try
                        {
                            SetupGlobals.Copy(SetupGlobals.Belnoto4Path, SetupGlobals.Belnoto5Path);
                            // The old skins, if the copied data has any, give way to the new ones.
                            if (Directory.Exists(SetupGlobals.Belnoto5Path + "\\skins")) {
                                Directory.Delete(SetupGlobals.Belnoto5Path + "\\skins", true);
                            }
                                SetupGlobals.Copy(SetupGlobals.InstallDir + "\\default settings\\skins", SetupGlobals.Belnoto5Path + "\\skins");
                            // If options.ini exists in Belnoto5Path after this point, FormClosing
                            // keeps it instead of copying the default file.
                            SetupGlobals.WriteINI("options", "skin", "Belnoto Slate", SetupGlobals.Belnoto5Path + "\\options.ini");
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the two copies, the delete or the INI write lands
                            // here; the message names both folders.
                            MessageBox.Show("Could not copy data from the " + SetupGlobals.Belnoto4Path + " path to the " + SetupGlobals.Belnoto5Path + ". " + ex.Message);
                            SetupGlobals.ExitApplication(false);
                        }
                    }

                    // Replaces the shorter designer text of label1 with the full welcome text.
                    label1.Text = "Welcome to Belnoto Desktop! It will stay hidden when you are not using it. When you want to perform any task on your computer, press a hotkey to display Belnoto Desktop, type a few letters of a command, and press Enter to launch it." + Environment.NewLine + Environment.NewLine +
                        "We recommend using the semicolon as your hotkey because this lets you navigate around your computer in the fastest possible way. Just tap the semicolon key with your pinky finger and start typing a command. Your fingers will stay on the home row of the keyboard, so you can launch anything in a couple of seconds. If you need to type a semicolon in a text field, you can tap the key twice or press Semicolon + Space or Semicolon + Enter to simulate the respective keystrokes." + Environment.NewLine + Environment.NewLine +
                        "If you want to use a different hotkey, you can select it below. Other popular hotkeys include Shift + Space and Alt + Space.";

                    // The order of these eight entries must match the index checks in
                    // SaveHotkeyToINIFile: 0 none, 1 Shift, 2 Ctrl, 3 Alt, 4 Windows, 5 Ctrl+Alt,
                    // 6 Shift+Ctrl, 7 Shift+Alt.
                    cmbModifiers.Items.Add("None");
                    cmbModifiers.Items.Add("Shift +");
                    cmbModifiers.Items.Add("Ctrl +");
                    cmbModifiers.Items.Add("Alt +");
                    cmbModifiers.Items.Add("Windows key +");
                    cmbModifiers.Items.Add("Ctrl + Alt +");
                    cmbModifiers.Items.Add("Shift + Ctrl +");
                    cmbModifiers.Items.Add("Shift + Alt +");
                    // Starts on None, which together with the designer's default ';' text and
                    // '186' tag makes a bare semicolon the hotkey if the user changes nothing.
                    cmbModifiers.SelectedIndex = 0;

                }

                /// <summary>
                /// Because the box is read-only, the key itself inserts nothing; this handler alone
                /// sets what is shown. For example, pressing Space shows 'Space' and sets Tag to
                /// '32'.
                /// </summary>
                private void txtHotkey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
				{

					int key = e.KeyValue;
					
                    // Key values 96 to 111 are the numeric keypad keys in the Keys enumeration;
                    // they clear the text and return before Tag is set, so Tag keeps the value of
                    // the previous key.
                    if ( key > 95 && key < 112)
                    {
                        txtHotkey.Text = "";
                        return;
                    }

                    switch (key)
                    {

                        case 8:
                            // Backspace
                            txtHotkey.Text = "Backspace";
                            break;
                        // Tab clears the shown name but still reaches the Tag update below, so Tag
                        // becomes '9' while Text is empty.
                        case 9:
                            // TAB
                            txtHotkey.Text = "";
                            break;
                        case 13:
							//ENTER
							txtHotkey.Text = "Enter";
                            break;
						case 32:
							//SPACE
							txtHotkey.Text = "Space";
                            break;
						case 112:
							//F1
							txtHotkey.Text = "F1";
                            break;
						case 113:
							//F2
							txtHotkey.Text = "F2";
                            break;
						case 114:
							//F3
							txtHotkey.Text = "F3";
                            break;
						case 115:
							//F4
							txtHotkey.Text = "F4";
                            break;
						case 116:
							//F5
							txtHotkey.Text = "F5";
                            break;
						case 117:
							//F6
							txtHotkey.Text = "F6";
                            break;
						case 118:
							//F7
							txtHotkey.Text = "F7";
                            break;
						case 119:
							//F8
							txtHotkey.Text = "F8";
                            break;
						case 120:
							//F9
							txtHotkey.Text = "F9";
                            break;
						case 121:
							//F10
							txtHotkey.Text = "F10";
                            break;
						case 122:
							//F11
							txtHotkey.Text = "F11";
                            break;
						case 123:
							//F12
							txtHotkey.Text = "F12";
                            break;
						case 124:
							//F13
							txtHotkey.Text = "F13";
                            break;
						case 125:
							//F14
							txtHotkey.Text = "F14";
                            break;
						case 126:
							//F15
							txtHotkey.Text = "F15";
                            break;
						case 127:
							//F16
							txtHotkey.Text = "F16";
                            break;
						case 128:
							//F17
							txtHotkey.Text = "F17";
                            break;
						case 129:
							//F18
							txtHotkey.Text = "F18";
                            break;
						case 130:
							//F19
							txtHotkey.Text = "F19";
                            break;
						case 131:
							//F20
							txtHotkey.Text = "F20";
                            break;
                        case 144:
							//NUM LOCK
							txtHotkey.Text = "Num Lock";
                            break;
						case 145:
							//SCROLL LOCK
							txtHotkey.Text = "Scroll Lock";
                            break;
						case 45:
							//insert
							txtHotkey.Text = "Insert";
                            break;
						case 36:
							//home
							txtHotkey.Text ="Home";
                            break;
						case 33:
							//page up
							txtHotkey.Text = "Page Up";
                            break;
						case 46:
							//delete
							txtHotkey.Text = "Delete";
                            break;
						case 35:
							//end
							txtHotkey.Text = "End";
                            break;
						case 34:
							//pagedown
							txtHotkey.Text = "Page Down";
                            break;
						case 19:
							//pause
							txtHotkey.Text = "Pause";
                            break;
                        // 186 is also the designer's default Tag, so choosing the semicolon again
                        // gives the same pair as never pressing a key.
                        case 186:
                            // semicolon:
                            txtHotkey.Text = ";";
                            break;
						default:
                            // Any key not listed shows its Keys enumeration name, for example 'A'
                            // for value 65.
                            txtHotkey.Text = e.KeyCode.ToString();
							break;

					}
                    // Every case of the switch reaches this line, so Text and Tag come from the
                    // same key press.
                    txtHotkey.Tag = e.KeyValue.ToString();

				}

                /// <summary>
                /// Next only closes the form; saving the hotkey and moving on happen in
                /// frmSetupHotkey_FormClosing.
                /// </summary>
                private void button1_Click(object sender, System.EventArgs e)
                {
                    Close();
                }

                /// <summary>
                /// Returns true after showing frmSetupPriorVersion when the Belnoto3Path folder
                /// exists and keywords.ini is not yet in Belnoto5Path. The caller then cancels this
                /// form's close, leaving it hidden but open. Otherwise it calls
                /// ExitApplication(true) and returns false.
                /// </summary>
                private bool CheckForOldVersion()
                {
                    string idx_path = SetupGlobals.Belnoto5Path + "\\keywords.ini";

                    if (System.IO.Directory.Exists(SetupGlobals.Belnoto3Path) && !System.IO.File.Exists(idx_path))
                    {
                        // We've detected a prior installation of Belnoto 3 and the user hasn't already imported keywords
                        frmSetupPriorVersion prior_version_form = new frmSetupPriorVersion();
                        // Show is modeless, so this returns at once; the prior-version form
                        // finishes setup in its own FormClosing.
                        prior_version_form.Show();
                        return true; // will now be handled in frmSetupPriorVersion
                    }
                    SetupGlobals.ExitApplication(true);
                    return false;
                }

                /// <summary>
                /// Writes into Belnoto5Path\options.ini. The file must already exist, which
                /// FormClosing makes sure of before calling this.
                /// </summary>
                private void SaveHotkeyToINIFile()
                {
                    // The three quicktab values are non-zero only when the modifier is None (index
                    // 0); any modifier sets all three to 0.
                    if (cmbModifiers.SelectedIndex == 0)
                    {
                        SetupGlobals.WriteINI("quicktab", "hotkey_plus_enter", "3", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("quicktab", "hotkey_plus_space", "2", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("quicktab", "hotkey_plus_hotkey", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else
                    {
                        SetupGlobals.WriteINI("quicktab", "hotkey_plus_enter", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("quicktab", "hotkey_plus_space", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("quicktab", "hotkey_plus_hotkey", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }


                    // Each branch for indices 0 to 7 writes all four modifier flags, so a value
                    // left from an earlier save is overwritten. For example, index 6 (Shift + Ctrl
                    // +) writes ctrl 1, alt 0, shift 1, windows 0. An index above 7 would leave
                    // the flags as they were.
                    if (cmbModifiers.SelectedIndex == 0)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else if (cmbModifiers.SelectedIndex == 1)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else if (cmbModifiers.SelectedIndex == 2)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else if (cmbModifiers.SelectedIndex == 3)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else if (cmbModifiers.SelectedIndex == 4)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else if (cmbModifiers.SelectedIndex == 5)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else if (cmbModifiers.SelectedIndex == 6)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                    else if (cmbModifiers.SelectedIndex == 7)
                    {
                        SetupGlobals.WriteINI("hotkey", "hotkey_ctrl", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_alt", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_shift", "1", SetupGlobals.Belnoto5Path + "\\options.ini");
                        SetupGlobals.WriteINI("hotkey", "hotkey_windows", "0", SetupGlobals.Belnoto5Path + "\\options.ini");
                    }
                     
                    // Text may be empty after Tab or a keypad key and is saved as it is; Tag holds
                    // the matching key value, or the previous one after a keypad key.
                    string hotkey_txt = txtHotkey.Text;
                    string hotkey_ascii_code = txtHotkey.Tag.ToString();

                    SetupGlobals.WriteINI("hotkey", "hotkey", hotkey_txt, SetupGlobals.Belnoto5Path + "\\options.ini");
                    SetupGlobals.WriteINI("hotkey", "hotkey_ascii_code", hotkey_ascii_code, SetupGlobals.Belnoto5Path + "\\options.ini");

                }

                /// <summary>
                /// Does the saving for every close of this form, whether from Next, the title bar
                /// or the Close in Load, unless SetupGlobals.closing_program is already true. The
                /// steps run in order: hide the form, make sure Belnoto5Path and options.ini exist,
                /// save the hotkey, then offer the old-version import or exit.
                /// </summary>
                private void frmSetupHotkey_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
                {

                    if (!SetupGlobals.closing_program)
                    {

                        // Hidden first, so the form is gone from the screen even when the close is
                        // later cancelled for the prior-version form.
                        this.Visible = false;
                        
                        try
                        {

                            if (!System.IO.Directory.Exists(SetupGlobals.Belnoto5Path))
                            {
                                // Pauses 250 ms after creating the folder, before the copy into
                                // it.
                                System.IO.Directory.CreateDirectory(SetupGlobals.Belnoto5Path);
                                System.Threading.Thread.Sleep(250);
                            }

                            // An existing options.ini, such as one brought over from Belnoto 4, is
                            // kept; the copy runs with overwrite false and only when no
                            // options.ini exists.
                            if ( ! File.Exists(SetupGlobals.Belnoto5Path + "\\options.ini")) {
                                File.Copy(SetupGlobals.InstallDir + "\\default settings\\options.ini", SetupGlobals.Belnoto5Path + "\\options.ini", false);
                            }

                        }
                        catch
                        {
                         
                            MessageBox.Show("The options.ini file could not be copied from " + SetupGlobals.InstallDir + "\\default settings to " + SetupGlobals.Belnoto5Path + ". Please make sure the file exists and your Windows permissions are correct. Then try reinstalling Belnoto Desktop.", "Belnoto Desktop Setup");
                            SetupGlobals.ExitApplication(false);	
                            // No hotkey is written into a missing options.ini, so the next run
                            // still sets it up.
                            return;
                        }

                        // Waits half a second before the INI writes that follow.
                        System.Threading.Thread.Sleep(500);
                        SaveHotkeyToINIFile();

                        if (!SetupGlobals.closing_program)
                        {
                            // Don't bother checking for old version if we've closed the program
                            if (CheckForOldVersion())
                            {
                                // Cancelling keeps this hidden form open while
                                // frmSetupPriorVersion takes over.
                                e.Cancel = true;
                                return;
                            }
                            SetupGlobals.ExitApplication(false);
                        }
                    }

                   
                }

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    // InitializeComponent never assigns components, so the controls are released
                    // through base.Dispose.
                    if (disposing && components != null)
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Designer layout: it sets txtHotkey as ReadOnly with Tag '186' and Text ';' as
                /// the default hotkey, and it wires the Load, FormClosing, KeyDown and Click
                /// handlers. Without that wiring none of the setup logic above would run.
                /// </summary>
                private void InitializeComponent()
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupHotkey));
                    this.label1 = new System.Windows.Forms.Label();
                    this.txtHotkey = new System.Windows.Forms.TextBox();
                    this.label7 = new System.Windows.Forms.Label();
                    this.cmbModifiers = new System.Windows.Forms.ComboBox();
                    this.label6 = new System.Windows.Forms.Label();
                    this.button1 = new System.Windows.Forms.Button();
                    this.SuspendLayout();
                    //
                    // label1
                    //
                    this.label1.Location = new System.Drawing.Point(14, 21);
                    this.label1.Name = "label1";
                    this.label1.Size = new System.Drawing.Size(467, 235);
                    this.label1.TabIndex = 0;
                    this.label1.Text = "Belnoto Desktop stays hidden when you are not using it. You can activate it by pressing a hotkey on the keyboard. Then type a few letters of a command and press enter to launch that task.";
                    //
                    // txtHotkey
                    //
                    this.txtHotkey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.txtHotkey.Location = new System.Drawing.Point(84, 313);
                    this.txtHotkey.Name = "txtHotkey";
                    this.txtHotkey.ReadOnly = true;
                    this.txtHotkey.Size = new System.Drawing.Size(173, 22);
                    this.txtHotkey.TabIndex = 11;
                    this.txtHotkey.Tag = "186";
                    this.txtHotkey.Text = ";";
                    this.txtHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHotkey_KeyDown);
                    //
                    // label7
                    //
                    this.label7.AutoSize = true;
                    this.label7.Location = new System.Drawing.Point(14, 316);
                    this.label7.Name = "label7";
                    this.label7.Size = new System.Drawing.Size(47, 15);
                    this.label7.TabIndex = 10;
                    this.label7.Text = "Hotkey:";
                    //
                    // cmbModifiers
                    //
                    this.cmbModifiers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.cmbModifiers.FormattingEnabled = true;
                    this.cmbModifiers.Location = new System.Drawing.Point(84, 271);
                    this.cmbModifiers.Name = "cmbModifiers";
                    this.cmbModifiers.Size = new System.Drawing.Size(177, 23);
                    this.cmbModifiers.TabIndex = 9;
                    //
                    // label6
                    //
                    this.label6.AutoSize = true;
                    this.label6.Location = new System.Drawing.Point(14, 275);
                    this.label6.Name = "label6";
                    this.label6.Size = new System.Drawing.Size(60, 15);
                    this.label6.TabIndex = 8;
                    this.label6.Text = "Modifiers:";
                    //
                    // button1
                    //
                    this.button1.Location = new System.Drawing.Point(349, 347);
                    this.button1.Name = "button1";
                    this.button1.Size = new System.Drawing.Size(132, 35);
                    this.button1.TabIndex = 12;
                    this.button1.Text = "&Next";
                    this.button1.UseVisualStyleBackColor = true;
                    this.button1.Click += new System.EventHandler(this.button1_Click);
                    //
                    // frmSetupHotkey
                    //
                    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                    this.ClientSize = new System.Drawing.Size(495, 396);
                    this.Controls.Add(this.button1);
                    this.Controls.Add(this.txtHotkey);
                    this.Controls.Add(this.label7);
                    this.Controls.Add(this.cmbModifiers);
                    this.Controls.Add(this.label6);
                    this.Controls.Add(this.label1);
                    this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                    this.MaximizeBox = false;
                    this.MinimizeBox = false;
                    this.Name = "frmSetupHotkey";
                    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    this.Text = "Hotkey setup";
                    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetupHotkey_FormClosing);
                    this.Load += new System.EventHandler(this.frmSetupHotkey_Load);
                    this.ResumeLayout(false);
                    this.PerformLayout();
                }
			}

}
