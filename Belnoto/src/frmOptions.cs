/*
 * Shows the program's settings in a seven-tab options dialog and saves them again. frmOptions_Load
 * reads Globals.OptionsINI, the autoindex and search INI files and the current user's registry Run
 * key into the controls, then sets finished_loading so the guarded change handlers start treating
 * changes as the user's. Autoindex and search folders are held in two entry lists that stay
 * index-aligned with their checked list boxes, and the side check boxes and text boxes edit the
 * entry of the selected row. Most settings are written in frmOptions_FormClosing, which also
 * pushes live values into the parent frmMain. QuickTab mappings, the double-letter switch, the
 * skin choice, folder removals and the clear-list buttons write at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Belnoto
{
    public partial class frmOptions : Form
    {
        public string mac_address = "";
        /// <summary>
        /// Holds one entry per row of lstAutoIndex, in the same order. Every handler on the
        /// Autoindex tab indexes this list with lstAutoIndex.SelectedIndex, so an entry and its row
        /// must be added and removed together.
        /// </summary>
        public List<autoindex_entry> autoindex_entries = new List<autoindex_entry>();
        /// <summary>
        /// Same pairing as autoindex_entries, but with the rows of lstSearchFolders on the Search
        /// tab.
        /// </summary>
        private List<search_entry> search_entries = new List<search_entry>();

        /// <summary>
        /// The main form this dialog edits. The save reaches into it for the clipboard timer,
        /// limits, explorer path and window centring, and calls its hotkey and URL helpers.
        /// </summary>
        frmMain frmMain_instance;
        /// <summary>
        /// Set by chkLoadAtStartup_CheckedChanged. The registry Run value is only examined on close
        /// while this is true.
        /// </summary>
        private bool changed_startup_setting = false;
        /// <summary>
        /// Set by a captured key or a user change of modifiers. It gates both the hotkey INI writes
        /// and the re-registration in frmMain.
        /// </summary>
        private bool hotkey_modified = false;
        /// <summary>
        /// Stays false while Load assigns control values, so guarded handlers ignore those
        /// assignments.
        /// </summary>
        private bool finished_loading = false;

        /// <summary>
        /// These flags are read inside Load_Autoindex_Tab, so they only work if set before the form
        /// is first shown. They are tested in the order autoindex, search, clipboard, and the first
        /// true one wins.
        /// </summary>
        public bool start_with_autoindex_tab = false; 
        public bool start_with_search_tab = false;
        public bool start_with_clipboard_tab = false;

        /// <summary>
        /// Keeps the parent so later steps can update its live state. Load has not run yet at this
        /// point.
        /// </summary>
        public frmOptions(frmMain parent)
        {
            // Creates the controls and wires their handlers. Any handler that fires from here on
            // can see frmMain_instance still unset, because it is assigned on the next line.
            InitializeComponent();
            frmMain_instance = parent;
        }

        #region load
        /// <summary>
        /// Runs once, on first show, before finished_loading is set. Each setting is read with a
        /// fallback value, mapped onto a control, and combo and list items are added in code. Many
        /// assignments here raise CheckedChanged or SelectedIndexChanged, which is why several
        /// handlers test finished_loading.
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            // The flag comes from options.ini in the install's default settings folder, not from
            // Globals.OptionsINI. Only the exact string "1" takes the portable branch; any other
            // result leaves the startup option usable.
            if (Globals.ReadINI("Extract", "Extract_Not_Install", Globals.InstallDir + "\\default settings\\options.ini") != "1")
            {
                // You can only enable "load at Windows startup" if this is not the portable version.
                // This setting is loaded from the Windows registry, because we can't store settings in the app directory in case the app is installed
                // in Program Files.
                try
                {
                    // The Run key is opened writable. If the key is missing, OpenSubKey returns
                    // null, and the exception lands in the catch below.
                    RegistryKey run_key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    // GetValue returns "" when the value is absent. A value of a non-string
                    // registry type makes the cast throw, and the catch then shows the box
                    // unchecked.
                    string belnoto5 = (string)run_key.GetValue("Belnoto5", "");
                    run_key.Close();

                    // Any non-empty Belnoto5 value counts as enabled. Its path is not compared
                    // with the current executable.
                    if (belnoto5.Length > 0) // If there appears to be a value set
                    {
                        chkLoadAtStartup.Checked = true;
                    }
                    else
                    {
                        // The designer starts this box checked, so unchecking it here or in the
                        // two branches below raises chkLoadAtStartup_CheckedChanged and sets
                        // changed_startup_setting without any user action. The save then takes the
                        // removal branch, which deletes only a value that exists.
                        chkLoadAtStartup.Checked = false;
                    }
                }
                catch
                {
                    chkLoadAtStartup.Checked = false;
                }
            }
            else
            {
                chkLoadAtStartup.Checked = false;
                // The box is disabled in the portable copy. frmOptions_FormClosing repeats the
                // same INI test and leaves the registry alone in that case.
                chkLoadAtStartup.Enabled = false;
            }

            // Use default browser setting
            if (Globals.ReadIntFromINI("options", "default_browser", Globals.OptionsINI, 1) == 1)
            {
                // With the fallback 1 passed above, a missing key means the default browser.
                chkDefaultWebBrowser.Checked = true;
            }
            else
            {
                chkDefaultWebBrowser.Checked = false;
                // Load runs before finished_loading is set, so this unchecking does not open the
                // custom browser dialog through chkDefaultWebBrowser_CheckedChanged. The link the
                // designer hides is shown instead, so the custom settings can still be reached.
                edit_settings_1.Visible = true;
            }

            // Use Windows Explorer setting
            if (Globals.ReadIntFromINI("options", "windows_explorer", Globals.OptionsINI, 1) == 1)
            {
                chkWindowsExplorer.Checked = true;
            }
            else
            {
                chkWindowsExplorer.Checked = false;
                // Same pattern as the browser: the link to the custom explorer settings appears
                // only when Windows Explorer is not used.
                edit_settings_2.Visible = true;
            }

            // Search URL
            txtSearchURL.Text = Globals.ReadINI("options", "search_url", Globals.OptionsINI);

            // Show keyboard help setting
            if (Globals.ReadIntFromINI("options", "show_keyboard_help", Globals.OptionsINI, 1) == 1)
            {
                // The designer default is checked, and only a stored value other than 1 unchecks
                // it.
                chkShowKeyboardHelp.Checked = true;
            }
            else
            {
                chkShowKeyboardHelp.Checked = false;
            }

            // Populate items for "when pressing..." options
            int iShift = Globals.ReadIntFromINI("options", "when_pressing_shift", Globals.OptionsINI, 2); // 2 = search local
            int iTab = Globals.ReadIntFromINI("options", "when_pressing_tab", Globals.OptionsINI, 1); // 1 = move to next item
            int iCtrl = Globals.ReadIntFromINI("options", "when_pressing_ctrl", Globals.OptionsINI, 3); // 3 = search web

            int iEnter = Globals.ReadIntFromINI("options", "when_pressing_enter_unrecognized_entry", Globals.OptionsINI, 2); // 2 = search local

            // Each item's position is the number stored in the INI, because frmOptions_FormClosing
            // saves SelectedIndex directly. Inserting or reordering items changes the meaning of
            // saved values, and the Shift, Tab and CTRL lists share the same four items.
            cmbShift.Items.Add("Do nothing");
            cmbShift.Items.Add("Move selection down");
            cmbShift.Items.Add("Search computer for entry");
            cmbShift.Items.Add("Search the web for entry");

            cmbTab.Items.Add("Do nothing");
            cmbTab.Items.Add("Move selection down");
            cmbTab.Items.Add("Search computer for entry");
            cmbTab.Items.Add("Search the web for entry");

            cmbCTRL.Items.Add("Do nothing");
            cmbCTRL.Items.Add("Move selection down");
            cmbCTRL.Items.Add("Search computer for entry");
            cmbCTRL.Items.Add("Search the web for entry");

            // The Enter list has three items, not four, so its stored numbers 0 to 2 do not line
            // up with the other three lists.
            cmbEnterUnrecognizedCommand.Items.Add("Show error");
            cmbEnterUnrecognizedCommand.Items.Add("Search computer for entry");
            cmbEnterUnrecognizedCommand.Items.Add("Search the web for entry");

            // Any stored value other than 0, 1 or 2 selects the last item. For example, 7 and -1
            // both give index 3, and that index is what the next save writes.
            if (iShift == 0) { cmbShift.SelectedIndex = 0; }
            else if (iShift == 1) { cmbShift.SelectedIndex = 1; }
            else if (iShift == 2) { cmbShift.SelectedIndex = 2; }
            else { cmbShift.SelectedIndex = 3; }

            if (iTab == 0) { cmbTab.SelectedIndex = 0; }
            else if (iTab == 1) { cmbTab.SelectedIndex = 1; }
            else if (iTab == 2) { cmbTab.SelectedIndex = 2; }
            else { cmbTab.SelectedIndex = 3; }

            if (iCtrl == 0) { cmbCTRL.SelectedIndex = 0; }
            else if (iCtrl == 1) { cmbCTRL.SelectedIndex = 1; }
            else if (iCtrl == 2) { cmbCTRL.SelectedIndex = 2; }
            else { cmbCTRL.SelectedIndex = 3; }

            // Here anything except 0 and 1 selects index 2, the last of the three items.
            if (iEnter == 0) { cmbEnterUnrecognizedCommand.SelectedIndex = 0; }
            else if (iEnter == 1) { cmbEnterUnrecognizedCommand.SelectedIndex = 1; }
            else { cmbEnterUnrecognizedCommand.SelectedIndex = 2; }

            // Web autocomplete limit
            txtAutocompleteLimit.Text = Globals.ReadINI("options", "autocomplete_char_limit", Globals.OptionsINI);

            // Modifiers
            cmbModifiers.Items.Add("None");
            // These eight items must stay in this order. The if chain below picks an index from
            // the four stored flags, and the save turns the index back into flags with the same
            // numbering.
            cmbModifiers.Items.Add("Shift +");
            cmbModifiers.Items.Add("Ctrl +");
            cmbModifiers.Items.Add("Alt +");
            cmbModifiers.Items.Add("Windows key +");
            cmbModifiers.Items.Add("Ctrl + Alt +");
            cmbModifiers.Items.Add("Shift + Ctrl +");
            cmbModifiers.Items.Add("Shift + Alt +");

            // Determine which combination of modifiers (shift ctrl alt and/or win) are being used
            int hotkey_ctrl = Globals.ReadIntFromINI("hotkey", "hotkey_ctrl", Globals.OptionsINI, 0);
            int hotkey_alt = Globals.ReadIntFromINI("hotkey", "hotkey_alt", Globals.OptionsINI, 0);
            int hotkey_shift = Globals.ReadIntFromINI("hotkey", "hotkey_shift", Globals.OptionsINI, 0);
            int hotkey_windows = Globals.ReadIntFromINI("hotkey", "hotkey_windows", Globals.OptionsINI, 0);

            // Only the eight combinations listed in cmbModifiers are recognised. Any other set of
            // flags, for example Ctrl+Alt+Shift, falls back to "None" on screen. It is not written
            // back unless the user changes the hotkey.
            if (hotkey_shift == 0 && hotkey_ctrl == 0 && hotkey_alt == 0 && hotkey_windows == 0)
            {
                // Setting SelectedIndex raises cmbModifiers_SelectedIndexChanged. finished_loading
                // is still false, so hotkey_modified stays false, and an untouched dialog neither
                // rewrites nor re-registers the hotkey.
                cmbModifiers.SelectedIndex = 0;
            }
            else if (hotkey_shift == 1 && hotkey_ctrl == 0 && hotkey_alt == 0 && hotkey_windows == 0)
            {
                cmbModifiers.SelectedIndex = 1;
            }
            else if (hotkey_shift == 0 && hotkey_ctrl == 1 && hotkey_alt == 0 && hotkey_windows == 0)
            {
                cmbModifiers.SelectedIndex = 2;
            }
            else if (hotkey_shift == 0 && hotkey_ctrl == 0 && hotkey_alt == 1 && hotkey_windows == 0)
            {
                cmbModifiers.SelectedIndex = 3;
            }
            else if (hotkey_shift == 0 && hotkey_ctrl == 0 && hotkey_alt == 0 && hotkey_windows == 1)
            {
                cmbModifiers.SelectedIndex = 4;
            }
            else if (hotkey_shift == 0 && hotkey_ctrl == 1 && hotkey_alt == 1 && hotkey_windows == 0)
            {
                cmbModifiers.SelectedIndex = 5;
            }
            else if (hotkey_shift == 1 && hotkey_ctrl == 1 && hotkey_alt == 0 && hotkey_windows == 0)
            {
                cmbModifiers.SelectedIndex = 6;
            }
            else if (hotkey_shift == 1 && hotkey_ctrl == 0 && hotkey_alt == 1 && hotkey_windows == 0)
            {
                cmbModifiers.SelectedIndex = 7;
            }
            else
            {
                cmbModifiers.SelectedIndex = 0;
            }

            // Populate Hotkey 
            txtHotkey.Text = Globals.ReadINI("hotkey", "hotkey", Globals.OptionsINI);
            // Tag carries the stored key code as text beside the display name in Text.
            // txtHotkey_KeyDown replaces both, and the save writes Tag back as hotkey_ascii_code.
            txtHotkey.Tag = Globals.ReadINI("hotkey", "hotkey_ascii_code", Globals.OptionsINI);

            // Populate skins
            txtCurrentSkin.Text = Globals.ReadINI("options", "skin", Globals.OptionsINI);
            // Each subfolder of the skins folder counts as a skin, and only its folder name, taken
            // with Path.GetFileName, is listed.
            string[] directories = Directory.GetDirectories(Globals.WorkPath + "\\skins");

            int iCounter = 0;
            foreach (string s in directories)
            {
                string dirname = Path.GetFileName(s);
                lstSkins.Items.Add(dirname);
                // An exact, case-sensitive match with the stored skin name selects that row. With
                // no match nothing is selected, and btnMakeDefaultSkin does nothing until the user
                // picks one.
                if (txtCurrentSkin.Text == dirname)
                {
                    lstSkins.SelectedIndex = iCounter;
                }
                iCounter++;
            }

            // Position window settings
            if (Globals.ReadIntFromINI("options", "always_center_belnoto", Globals.OptionsINI, 1) == 1)
            {
                // The two radio buttons share tabPage3, so checking one clears the other. The
                // designer starts with rdoSkinAlwaysCenter checked.
                rdoSkinAlwaysCenter.Checked = true;
            }
            else
            {
                rdoSkinRememberPosition.Checked = true;
            }

            // The autoindex tab is loaded first. It also applies the requested starting tab, so
            // the tab switch happens before the search list is filled.
            this.Load_Autoindex_Tab();
            this.Load_Search_Tab();

            // Double letter key
            int iDoubleLetter = Globals.ReadIntFromINI("quicktab", "double_letter_enabled", Globals.OptionsINI, 1);
            // The mappings button is enabled only while double-letter switching is on. After
            // loading, chkDoubleLetter_CheckedChanged keeps the two in step.
            if (iDoubleLetter == 1)
            {
                chkDoubleLetter.Checked = true;
                btnConfigureQuickTabWindowMappings.Enabled = true;
            }
            else
            {
                chkDoubleLetter.Checked = false;
                btnConfigureQuickTabWindowMappings.Enabled = false;
            }

            // Replaces the text the designer loaded from the form's resources.
            lblQuickTabSummary.Text = "QuickTab includes a variety of ways to control windows on your screen. You can press the hotkey on your keyboard, "
                                    + "type a few letters that appear in a window's title, and press the hotkey again to set focus to that window. You can also "
                                    + "press the hotkey and type first letter of the window caption twice. This will generally be faster than using Alt + Tab "
                                    + "if you need to navigate between several windows.";

            // These item texts are more than labels. txtPositionWindow_TextChanged builds its INI
            // key from them, so "hotkey + F2" becomes "hotkey_plus_f2", which must match the key
            // names spelled out in both QuickTab handlers.
            lstQuickTab.Items.Add("hotkey + hotkey");
            lstQuickTab.Items.Add("hotkey + space");
            lstQuickTab.Items.Add("hotkey + enter");
            lstQuickTab.Items.Add("hotkey + shift");
            lstQuickTab.Items.Add("hotkey + ctrl");
            lstQuickTab.Items.Add("hotkey + tab");
            lstQuickTab.Items.Add("hotkey + F1");
            lstQuickTab.Items.Add("hotkey + F2");
            lstQuickTab.Items.Add("hotkey + F3");
            lstQuickTab.Items.Add("hotkey + F4");
            lstQuickTab.Items.Add("hotkey + F5");
            lstQuickTab.Items.Add("hotkey + F6");
            lstQuickTab.Items.Add("hotkey + F7");
            lstQuickTab.Items.Add("hotkey + F8");
            lstQuickTab.Items.Add("hotkey + F9");
            lstQuickTab.Items.Add("hotkey + F10");
            lstQuickTab.Items.Add("hotkey + F11");
            lstQuickTab.Items.Add("hotkey + F12");
            // finished_loading is false here, so lstQuickTab_SelectedIndexChanged returns without
            // touching cmbQuickTab. The combo is filled and set just below instead.
            lstQuickTab.SelectedIndex = 0;

            // Item positions are the stored action numbers. Index 8, Position window, is tested by
            // number in both QuickTab handlers to show the position text box.
            cmbQuickTab.Items.Add("Nothing");
            cmbQuickTab.Items.Add("Insert hotkey");
            cmbQuickTab.Items.Add("Insert hotkey plus space");
            cmbQuickTab.Items.Add("Insert hotkey plus enter");
            cmbQuickTab.Items.Add("Minimize window");
            cmbQuickTab.Items.Add("Maximize window");
            cmbQuickTab.Items.Add("Close window");
            cmbQuickTab.Items.Add("Equivalent to Alt + Tab");
            cmbQuickTab.Items.Add("Position window");
            cmbQuickTab.Items.Add("Show help page");

            int iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_hotkey", Globals.OptionsINI, 1);
            // This raises cmbQuickTab_SelectedIndexChanged, which has no finished_loading test.
            // With row 0 selected it writes the value straight back as hotkey_plus_hotkey, and a
            // stored 8 also reveals the position controls.
            cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;

            // Clipboard settings
            int clipboard_enabled = Globals.ReadIntFromINI("clipboard", "enabled", Globals.OptionsINI, 1);
            int clipboard_item_max_length = Globals.ReadIntFromINI("clipboard", "clipboard_item_max_length", Globals.OptionsINI, 100000);
            int clipboard_max_count = Globals.ReadIntFromINI("clipboard", "clipboard_max_count", Globals.OptionsINI, 50);
            int clipboard_interval = Globals.ReadIntFromINI("clipboard", "interval", Globals.OptionsINI, 1000);
            int clipboard_tab_to_toggle = Globals.ReadIntFromINI("clipboard", "tab_to_toggle", Globals.OptionsINI, 0);
            int clipboard_clear_history = Globals.ReadIntFromINI("clipboard", "clear_history_when_clearing_clipboard", Globals.OptionsINI, 1);
            int clipboard_password_detection = Globals.ReadIntFromINI("clipboard", "clipboard_password_detection", Globals.OptionsINI, 2);
            // The start and end lengths only appear in the item texts below; this form never
            // writes them.
            int clipboard_password_detection_start = Globals.ReadIntFromINI("clipboard", "clipboard_password_detection_start", Globals.OptionsINI, 4);
            int clipboard_password_detection_end = Globals.ReadIntFromINI("clipboard", "clipboard_password_detection_end", Globals.OptionsINI, 30);

            if (clipboard_enabled == 1)
            {
                chkEnableClipboardMonitoring.Checked = true;
            }
            else
            {
                chkEnableClipboardMonitoring.Checked = false;
            }

            // Matches the "Range: 100 to 1,000,000" hint on the tab. An out-of-range value such as
            // 50 shows as 100000, and the save on close writes that number.
            if (clipboard_item_max_length < 100 || clipboard_item_max_length > 1000000)
            {
                clipboard_item_max_length = 100000;
            }

            // For example, a stored 0 or 300 both show as 50.
            if (clipboard_max_count < 1 || clipboard_max_count > 250)
            {
                clipboard_max_count = 50;
            }

            // For example, a stored 200 ms shows as 1000.
            if (clipboard_interval < 500 || clipboard_interval > 30000)
            {
                clipboard_interval = 1000;
            }

            // Any non-zero value counts as on.
            if (clipboard_tab_to_toggle == 0)
            {
                chkUseTabKeyToToggleRows.Checked = false;
            }
            else
            {
                chkUseTabKeyToToggleRows.Checked = true;
            }

            if (clipboard_clear_history == 1)
            {
                chkClearHistoryClearClipboard.Checked = true;
            }
            else
            {
                chkClearHistoryClearClipboard.Checked = false;
            }

            // The text boxes receive the range-checked numbers, not the raw INI text.
            txtClipboardMonitorInterval.Text = clipboard_interval.ToString();
            txtMaximumItemsForClipboard.Text = clipboard_max_count.ToString();
            txtMaximumTextLengthPerItem.Text = clipboard_item_max_length.ToString();

            cmbClipboardMonitorPasswordSetting.Items.Add("Do not hide anything");
            // With the fallbacks 4 and 30, this item reads "Hide entries between 4 and 30
            // characters".
            cmbClipboardMonitorPasswordSetting.Items.Add("Hide entries between " + clipboard_password_detection_start + " and " + clipboard_password_detection_end + " characters");
            cmbClipboardMonitorPasswordSetting.Items.Add("Hide entries between " + clipboard_password_detection_start + " and " + clipboard_password_detection_end + " characters and contain letters and numbers");
            cmbClipboardMonitorPasswordSetting.Items.Add("Hide entries between " + clipboard_password_detection_start + " and " + clipboard_password_detection_end + " characters and contain letters, numbers, and no spaces");

            // The stored number is used as the index directly, so these four items must stay in
            // this order.
            cmbClipboardMonitorPasswordSetting.SelectedIndex = clipboard_password_detection;

            // From here on, the guarded handlers treat control changes as the user's.
            finished_loading = true;
        }

        /// <summary>
        /// Fills the Autoindex tab from indexoptions.ini under WorkPath. It builds
        /// autoindex_entries row by row alongside lstAutoIndex, then selects the starting tab if
        /// one was requested.
        /// </summary>
        private void Load_Autoindex_Tab()
        {
            // Load indexing options
            string autoindex_ini_filename = Globals.WorkPath + "\\autoindex\\indexoptions.ini";
            int interval = Globals.ReadIntFromINI("settings", "refresh_interval_minutes", autoindex_ini_filename, 10);

            // Values from 0 to 60 are kept; anything else, such as 75, shows as 10. The text box
            // itself accepts two characters.
            if (interval > 60 || interval < 0) { interval = 10; }
            txtRefreshInterval.Text = interval.ToString();

            // Add folder names to the list
            string directory = "";
            // Locations are numbered item1, item2 and so on, and reading stops at the first empty
            // path. The numbers must therefore be contiguous, which SaveAutoIndexSettings keeps by
            // rewriting from item1. At most 250 are read.
            for (int i = 1; i <= 250; i++)
            {
                directory = Globals.ReadINI("locations", "item" + i + "-path", autoindex_ini_filename);
                if (directory.Length <= 0) { break; }

                // The row is added before SetItemChecked below, which needs index i - 1 to exist.
                lstAutoIndex.Items.Add(directory); // Add the directory name

                int indexondemand = Globals.ReadIntFromINI("locations", "item" + i + "-indexondemand", autoindex_ini_filename, 0);
                int subfolders = Globals.ReadIntFromINI("locations", "item" + i + "-subfolders", autoindex_ini_filename, 0);
                string filetypes = Globals.ReadINI("locations", "item" + i + "-filetypes", autoindex_ini_filename);
                int toplevelfolders = Globals.ReadIntFromINI("locations", "item" + i + "-toplevelfolders", autoindex_ini_filename, 0);

                autoindex_entry entry = new autoindex_entry();
                entry.autoindex_folder = directory;
                entry.autoindex_indexondemand = indexondemand;
                entry.autoindex_subfolders = subfolders;
                entry.autoindex_toplevelfolders = toplevelfolders;
                entry.autoindex_filetypes = filetypes;

                // The entry and its row both land at index i - 1, the alignment every handler on
                // this tab relies on.
                autoindex_entries.Add(entry);

                // With the fallback 1, a location is ticked unless it was stored as unchecked.
                int folder_checked = Globals.ReadIntFromINI("locations", "item" + i + "-checked", autoindex_ini_filename, 1);
                if (folder_checked == 1) { lstAutoIndex.SetItemChecked(i - 1, true); }
            }

            // Selecting row 0 raises lstAutoIndex_SelectedIndexChanged, which already sets the
            // side controls from entry 0. The assignments below set them from the same entry
            // again.
            if (lstAutoIndex.Items.Count > 0)
            {
                lstAutoIndex.SelectedIndex = 0;

                if (autoindex_entries[0].autoindex_indexondemand == 1) { chkIndexOnDemand.Checked = true; }
                else { chkIndexOnDemand.Checked = false; }

                if (autoindex_entries[0].autoindex_subfolders == 1) { chkSubfolders.Checked = true; }
                else { chkSubfolders.Checked = false; }

                // An empty file type string means every type. Otherwise the text box and its help
                // mark are shown with the stored list.
                if (autoindex_entries[0].autoindex_filetypes == "")
                {
                    chkAllFileTypes.Checked = true;
                }
                else
                {
                    txtFileTypes.Visible = true;
                    txtFileTypes.Text = autoindex_entries[0].autoindex_filetypes;
                    lblFileTypeHelp.Visible = true;
                }

                if (autoindex_entries[0].autoindex_toplevelfolders == 1) { chkTopLevelFolders.Checked = true; }
            }

            // Tab indices follow the order in which the designer added tabControl1's pages: 3 is
            // Autoindex, 4 is Search, and the last page is Clipboard.
            try
            {
                if (start_with_autoindex_tab)
                {
                    tabControl1.SelectTab(3);
                }
                else if (start_with_search_tab)
                {
                    tabControl1.SelectTab(4);
                }
                else if (start_with_clipboard_tab)
                {
                    int total_tabs = tabControl1.TabCount;
                    // With seven pages, TabCount - 1 is 6, the Clipboard page.
                    tabControl1.SelectTab(total_tabs - 1);
                }
            }
            catch
            {
                // Not all configuration files may contain the most recent tabs.
            }
        }

        /// <summary>
        /// Fills the Search tab from search.ini under WorkPath. It first creates the folder and an
        /// empty file if they are absent, then builds search_entries alongside the rows of
        /// lstSearchFolders.
        /// </summary>
        private void Load_Search_Tab()
        {
            string search_folder = Globals.WorkPath + "\\search";
            string search_ini_filename = Globals.WorkPath + "\\search\\search.ini";

            // Ensure that the search folder exists
            try
            {
                if (!Directory.Exists(search_folder))
                {
                    Directory.CreateDirectory(search_folder);
                }

                if (!File.Exists(search_ini_filename))
                {
                    // Without an encoding argument, File.WriteAllText writes UTF-8;
                    // SaveSearchSettings later rewrites the file with Encoding.Unicode.
                    File.WriteAllText(search_ini_filename, "");
                }
            }
            catch (Exception ex)
            {
                // A failure is reported but loading continues, and the list is filled from
                // whatever the reads below return.
                MessageBox.Show("The search file (" + search_ini_filename + ") could not be created. " + ex.Message, "Belnoto Desktop");
            }

            // Add folder names to the list
            string directory = "";
            // Same numbering as the autoindex file: item1 upward, stopping at the first empty
            // path, at most 250.
            for (int i = 1; i <= 250; i++)
            {
                directory = Globals.ReadINI("search", "item" + i + "-path", search_ini_filename);
                if (directory.Length <= 0) { break; }

                lstSearchFolders.Items.Add(directory); // Add the directory name

                int subfolders = Globals.ReadIntFromINI("search", "item" + i + "-subfolders", search_ini_filename, 0);
                string filetypes = Globals.ReadINI("search", "item" + i + "-filetypes", search_ini_filename);
                int toplevelfolders = Globals.ReadIntFromINI("search", "item" + i + "-toplevelfolders", search_ini_filename, 0);
                // The checked state goes only into the list box. search_entry.search_checked is
                // not filled here, and SaveSearchSettings reads the list box rather than the
                // entry.
                int folder_checked = Globals.ReadIntFromINI("search", "item" + i + "-checked", search_ini_filename, 1);

                search_entry entry = new search_entry();
                entry.search_folder = directory;
                entry.search_subfolders = subfolders;
                entry.search_toplevelfolders = toplevelfolders;
                entry.search_filetypes = filetypes;

                search_entries.Add(entry);

                if (folder_checked == 1) { lstSearchFolders.SetItemChecked(i - 1, true); }
            }

            if (lstSearchFolders.Items.Count > 0)
            {
                // Raises lstSearchFolders_SelectedIndexChanged, which sets all three side controls
                // from entry 0.
                lstSearchFolders.SelectedIndex = 0;

                if (search_entries[0].search_subfolders == 1) { chkSearchSubfolders.Checked = true; }

                if (search_entries[0].search_filetypes == "")
                {
                    chkSearchIndexAllFileTypes.Checked = true;
                }
                else
                {
                    txtSearchFileTypes.Visible = true;
                    txtSearchFileTypes.Text = search_entries[0].search_filetypes;
                    lblSearchFileTypeHelp.Visible = true;
                }

                if (search_entries[0].search_toplevelfolders == 1) { chkSearchTopLevelFolders.Checked = true; }
            }
        }
        #endregion load

        #region miscellaneous
        /// <summary>
        /// Acts only after Load. Without the finished_loading test, Load's own unchecking of the
        /// box would open the custom browser dialog while the form is still being filled.
        /// </summary>
        private void chkDefaultWebBrowser_CheckedChanged(object sender, EventArgs e)
        {
            if (finished_loading)
            {
                if (!chkDefaultWebBrowser.Checked)
                {
                    // Unchecking opens the custom browser dialog, and checking again only hides
                    // the link. The flag itself is saved on close.
                    this.LoadExtraOptions(1); // 1 = set default browser
                }
                else
                {
                    edit_settings_1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens frmOptions_Extra for one of three custom settings: 1 for the browser, 2 for the
        /// file explorer, 3 for a program to run; any other number does nothing. The dialog
        /// receives this form and frmMain, and option_referencing tells it which setting it edits.
        /// </summary>
        private void LoadExtraOptions(int type)
        {
            if (type == 1) 
            {
                // Use default browser
                frmOptions_Extra frmOptionsExtra = new frmOptions_Extra(this, frmMain_instance);
                // This form is disabled before the modal dialog opens.
                this.Enabled = false;
                frmOptionsExtra.option_referencing = 1;
                frmOptionsExtra.label1.Text = "Please specify the path to your browser. Normally this will be an .exe file:";
                // The stored path is shown so the user can edit it rather than retype it.
                frmOptionsExtra.txtTarget.Text = Globals.ReadINI("options", "custom_browser_path", Globals.OptionsINI);

                string custom_browser_prefix = Globals.ReadINI("options", "custom_browser_prefix", Globals.OptionsINI);
                string custom_browser_suffix = Globals.ReadINI("options", "custom_browser_suffix", Globals.OptionsINI);

                // The prefix and suffix boxes are filled only when at least one of them is set.
                // With both empty, the dialog keeps whatever its own text boxes hold.
                if (custom_browser_prefix.Length > 0 || custom_browser_suffix.Length > 0)
                {
                    frmOptionsExtra.txtPrefix.Text = custom_browser_prefix;
                    frmOptionsExtra.txtSuffix.Text = custom_browser_suffix;
                }                

                // ShowDialog blocks here until the dialog closes.
                frmOptionsExtra.ShowDialog();
            }
            else if (type == 2) 
            {
                // Use file explorer
                frmOptions_Extra frmOptionsExtra2 = new frmOptions_Extra(this, frmMain_instance);
                this.Enabled = false;
                frmOptionsExtra2.option_referencing = 2;
                frmOptionsExtra2.label1.Text = "Please specify the path to your file explorer. Normally this will be an .exe file:";
                frmOptionsExtra2.txtTarget.Text = Globals.ReadINI("options", "custom_explorer_path", Globals.OptionsINI);

                string custom_explorer_prefix = Globals.ReadINI("options", "custom_explorer_prefix", Globals.OptionsINI);
                string custom_explorer_suffix = Globals.ReadINI("options", "custom_explorer_suffix", Globals.OptionsINI);

                if (custom_explorer_prefix.Length > 0 || custom_explorer_suffix.Length > 0)
                {
                    frmOptionsExtra2.txtPrefix.Text = custom_explorer_prefix;
                    frmOptionsExtra2.txtSuffix.Text = custom_explorer_suffix;
                }

                frmOptionsExtra2.ShowDialog();
            }
            else if (type == 3) 
            {
                // Run program
                frmOptions_Extra frmOptionsExtra3 = new frmOptions_Extra(this, frmMain_instance);
                this.Enabled = false;
                frmOptionsExtra3.option_referencing = 3;
                frmOptionsExtra3.label1.Text = "Please specify the location of the program or script you want to run. Normally this will be an .exe file or .bat file:";
                // Unlike types 1 and 2, nothing is read from the INI to prefill this dialog.
                frmOptionsExtra3.ShowDialog();
            }
        }

        /// <summary>
        /// The "edit settings" link reopens the browser dialog without the user having to uncheck
        /// and recheck the box.
        /// </summary>
        private void edit_settings_1_Click(object sender, EventArgs e)
        {
            this.LoadExtraOptions(1);
        }

        private void chkWindowsExplorer_CheckedChanged(object sender, EventArgs e)
        {
            if (finished_loading)
            {
                if (!chkWindowsExplorer.Checked)
                {
                    this.LoadExtraOptions(2); // 2 = set file explorer
                }
                else
                {
                    edit_settings_2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Reopens the file explorer dialog from its link, in the same way as the browser link.
        /// </summary>
        private void edit_settings_2_Click(object sender, EventArgs e)
        {
            this.LoadExtraOptions(2);
        }

        /// <summary>
        /// Opens the program-to-run variant of the same dialog.
        /// </summary>
        private void edit_settings_3_Click(object sender, EventArgs e)
        {
            this.LoadExtraOptions(3);
        }
        #endregion miscellaneous
        
        #region button events
        /// <summary>
        /// Shows the autocomplete list in frmOptions_Extra2, the same form used for the history;
        /// only the title set here differs. It is shown modeless while this form is disabled.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmOptions_Extra2 frmOptionsExtra2 = new frmOptions_Extra2(this);
            this.Enabled = false;
            frmOptionsExtra2.Text = "Autocomplete list";
            frmOptionsExtra2.Show();
        }

        /// <summary>
        /// Same form as button1_Click, titled for the history list.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            frmOptions_Extra2 frmOptionsExtra2 = new frmOptions_Extra2(this);
            this.Enabled = false;
            frmOptionsExtra2.Text = "Items in history";
            frmOptionsExtra2.Show();
        }

        private void btnClearAutocomplete_Click(object sender, EventArgs e)
        {
            // Clear autocomplete list
            if (MessageBox.Show("Are you sure you want to clear the autocomplete list?", "Belnoto Desktop", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The in-memory list is cleared first, so it is empty even when the file write
                // below fails.
                Globals.autocomplete_list.Clear();

                string autocompletefilename = Globals.WorkPath + "\\autocomplete.txt";
                try
                {
                    // An empty autocomplete.txt replaces the old one, and the user is told if it
                    // cannot be written.
                    File.WriteAllText(autocompletefilename, "", System.Text.Encoding.Unicode);
                }
                catch
                {
                    MessageBox.Show("The autocomplete file, " + autocompletefilename + ", could not be cleared. Please check your windows permissions for this directory.", "Belnoto Desktop");
                }
            }
        }
        #endregion button events

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            // Clear history
            if (MessageBox.Show("Are you sure you want to clear the history list?", "Belnoto Desktop", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // The file is emptied before the in-memory list. If the write throws, the
                    // catch runs and Globals.History_List keeps its items.
                    File.WriteAllText(Globals.WorkPath + "\\history.json", "", System.Text.Encoding.Unicode);
                    Globals.History_List.Clear();
                }
                catch
                {
                    MessageBox.Show("The history file, " + Globals.WorkPath + "\\history.json, could not be cleared. Please check your windows permissions for this directory.", "Belnoto Desktop");
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Disabled so a second click cannot start another close while FormClosing runs. Each
            // validation failure there enables it again.
            btnClose.Enabled = false;
            // Close raises frmOptions_FormClosing, which may cancel.
            Close();
        }

        #region saving
        /// <summary>
        /// Saves the settings on every close, whether from btnClose or the window's close box.
        /// Steps run in order, and a step that cancels returns at once but leaves earlier writes in
        /// place. The autocomplete check comes before anything is written, but the three clipboard
        /// checks come after the options, hotkey, autoindex and search settings are saved.
        /// </summary>
        private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Check for valid autocomplete entry
            int result;
            // For example, "8k" cancels the close. A text that parses is saved exactly as typed
            // further down, so "0800" stays "0800".
            if (!Int32.TryParse(txtAutocompleteLimit.Text, out result))
            {
                MessageBox.Show("Please type a number for the autocomplete limit.", "Belnoto Desktop");
                btnClose.Enabled = true;
                e.Cancel = true;
                return;
            }

            // Determine whether to change the load at startup setting
            if (Globals.ReadINI("Extract", "Extract_Not_Install", Globals.InstallDir + "\\default settings\\options.ini") != "1")
            {
                // If this is not the portable application version, you can change whether to load at Windows startup.
                // This setting is saved in the Registry.
                if (changed_startup_setting)
                {
                    // The registry is touched only if the box changed during this session, which
                    // includes Load's own change from the designer default.
                    if (chkLoadAtStartup.Checked)
                    {
                        // With the fallback -1, only a stored 1 skips the registry writes.
                        if (Globals.ReadIntFromINI("options", "skip_registry", Globals.OptionsINI, -1) != 1)
                        {
                            // Add the Belnoto Desktop entry to the Startup portion of the Registry
                            try
                            {
                                // If the Run key is missing, OpenSubKey returns null, the next
                                // line throws, and the outer catch shows the message.
                                RegistryKey run_key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                                string belnoto5 = (string)run_key.GetValue("Belnoto5", "");

                                // An existing value is left alone whatever path it holds; only an
                                // absent or empty value is written.
                                if (belnoto5.Length == 0)
                                {
                                    try
                                    {
                                        // The full path of the running executable becomes the Run
                                        // value.
                                        run_key.SetValue("Belnoto5", Application.ExecutablePath.ToString());
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Belnoto Desktop was unable to modify the registry to add itself as a startup program. You may not have permission in Windows to access the registry, or UAC (User Account Control) may be blocking Belnoto Desktop from accessing it. You can check your UAC settings by going to Control Panel > Action Center > Change User Account Control settings.", "Belnoto Desktop");
                                    }
                                }
                                run_key.Close();
                            }
                            catch
                            {
                                MessageBox.Show("Belnoto Desktop was unable to modify the registry to add itself as a startup program. You may not have permission in Windows to access the registry, or UAC (User Account Control) may be blocking Belnoto Desktop from accessing it. You can check your UAC settings by going to Control Panel > Action Center > Change User Account Control settings.", "Belnoto Desktop");
                            }
                        }
                    }
                    else
                    {
                        // Remove the Belnoto Desktop entry from the Startup portion of the Registry
                        if (Globals.ReadIntFromINI("options", "skip_registry", Globals.OptionsINI, -1) != 1)
                        {
                            try
                            {
                                RegistryKey run_key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                                string belnoto5 = (string)run_key.GetValue("Belnoto5", "");

                                // Only a non-empty value is deleted. DeleteValue with false does
                                // not throw when the value is absent.
                                if (belnoto5.Length > 0)
                                {
                                    try
                                    {
                                        run_key.DeleteValue("Belnoto5", false);
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Belnoto Desktop was unable to modify the registry to remove itself from the startup programs. Please check your Windows permissions.", "Belnoto Desktop");
                                    }
                                }
                                run_key.Close();
                            }
                            catch
                            {
                                MessageBox.Show("Belnoto Desktop was unable to modify the registry to remove itself from the startup programs. Please check your Windows permissions.", "Belnoto Desktop");
                            }
                        }
                    }
                }
            }

            // Use default browser setting
            if (chkDefaultWebBrowser.Checked)
            {
                // Only the flag is written here; custom_browser_path and its prefix and suffix
                // keys are not touched.
                Globals.WriteINI("options", "default_browser", "1", Globals.OptionsINI); // Use default browser setting
            }
            else
            {
                Globals.WriteINI("options", "default_browser", "0", Globals.OptionsINI); // Use custom browser setting
            }


            // Use Windows Explorer setting
            if (chkWindowsExplorer.Checked)
            {
                Globals.WriteINI("options", "windows_explorer", "1", Globals.OptionsINI); // Use Windows Explorer
                // frmMain's custom_explorer_path is updated live. It is emptied when Windows
                // Explorer is used, and otherwise set from custom_explorer_path as it stands in
                // the INI now.
                frmMain_instance.custom_explorer_path = "";
            }
            else
            {
                Globals.WriteINI("options", "windows_explorer", "0", Globals.OptionsINI); // Use custom Explorer setting
                frmMain_instance.custom_explorer_path = Globals.ReadINI("options", "custom_explorer_path", Globals.OptionsINI);
            }

            // Show Keyboard help
            if (chkShowKeyboardHelp.Checked)
            {
                Globals.WriteINI("options", "show_keyboard_help", "1", Globals.OptionsINI); // Show Keyboard help
            }
            else
            {
                Globals.WriteINI("options", "show_keyboard_help", "0", Globals.OptionsINI); // Don't show Keyboard help
                // Only the unchecked case updates Globals.show_keyboard_help in this method;
                // checking the box writes just the INI.
                Globals.show_keyboard_help = 0;
            }

            // Set keys
            Globals.when_pressing_shift = cmbShift.SelectedIndex;
            // The Shift, Tab and CTRL choices go into Globals, so they apply at once, and into the
            // INI below. The Enter choice is written only to the INI.
            Globals.when_pressing_tab = cmbTab.SelectedIndex;
            Globals.when_pressing_ctrl = cmbCTRL.SelectedIndex;

            Globals.WriteINI("options", "when_pressing_shift", cmbShift.SelectedIndex.ToString(), Globals.OptionsINI);
            Globals.WriteINI("options", "when_pressing_tab", cmbTab.SelectedIndex.ToString(), Globals.OptionsINI);
            Globals.WriteINI("options", "when_pressing_ctrl", cmbCTRL.SelectedIndex.ToString(), Globals.OptionsINI);

            // Set Search URL
            Globals.WriteINI("options", "search_url", txtSearchURL.Text, Globals.OptionsINI);

            // Set what to do when pressing enter with an unrecognized command
            Globals.WriteINI("options", "when_pressing_enter_unrecognized_entry", cmbEnterUnrecognizedCommand.SelectedIndex.ToString(), Globals.OptionsINI);

            // Save autocomplete limit
            Globals.WriteINI("options", "autocomplete_char_limit", txtAutocompleteLimit.Text, Globals.OptionsINI);

            // Save hotkey
            if (hotkey_modified)
            {
                // Each index writes all four flags, so a stale flag from an earlier combination
                // never survives. The index order must match the cmbModifiers items added in
                // frmOptions_Load.
                if (cmbModifiers.SelectedIndex == 0)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
                }
                else if (cmbModifiers.SelectedIndex == 1)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
                }
                else if (cmbModifiers.SelectedIndex == 2)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
                }
                else if (cmbModifiers.SelectedIndex == 3)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
                }
                else if (cmbModifiers.SelectedIndex == 4)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "1", Globals.OptionsINI);
                }
                else if (cmbModifiers.SelectedIndex == 5)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
                }
                else if (cmbModifiers.SelectedIndex == 6)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
                }
                else if (cmbModifiers.SelectedIndex == 7)
                {
                    Globals.WriteINI("hotkey", "hotkey_ctrl", "0", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_alt", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_shift", "1", Globals.OptionsINI);
                    Globals.WriteINI("hotkey", "hotkey_windows", "0", Globals.OptionsINI);
                }

                string hotkey = txtHotkey.Text;
                // Tag holds a string, set from the INI in Load or from KeyValue in
                // txtHotkey_KeyDown.
                string ascii_code = txtHotkey.Tag.ToString();

                // The display name and the numeric key code are stored side by side.
                Globals.WriteINI("hotkey", "hotkey", hotkey, Globals.OptionsINI);
                Globals.WriteINI("hotkey", "hotkey_ascii_code", ascii_code, Globals.OptionsINI);

                // Unregister previous hotkey and reset it to new values
                frmMain_instance.UnregisterHotkeyHelper();
                // The INI is written first. Then the old registration is removed before SetHotKey
                // registers the new one.
                frmMain_instance.SetHotKey();
            }

            // Skin "position window" setting
            if (rdoSkinAlwaysCenter.Checked)
            {
                Globals.WriteINI("options", "always_center_belnoto", "1", Globals.OptionsINI);
                // frmMain.always_center_belnoto is set together with the INI, so the choice
                // applies without a restart.
                frmMain_instance.always_center_belnoto = 1;
            }
            else
            {
                Globals.WriteINI("options", "always_center_belnoto", "0", Globals.OptionsINI);
                frmMain_instance.always_center_belnoto = 0;
            }

            // Save indexing settings
            this.SaveAutoIndexSettings();
            // Both files are rewritten here, before the clipboard checks below, so a cancel from
            // those checks leaves them already saved.
            this.SaveSearchSettings();

            // Save clipboard settings
            if (!chkEnableClipboardMonitoring.Checked)
            {
                Globals.WriteINI("clipboard", "enabled", "0", Globals.OptionsINI);
                // The clipboard timer is switched on or off right away.
                frmMain_instance.tmrBelnotoClipboard.Enabled = false;
            }
            else
            {
                Globals.WriteINI("clipboard", "enabled", "1", Globals.OptionsINI);
                frmMain_instance.tmrBelnotoClipboard.Enabled = true;
            }

            int interval = 0;
            // For example, "abc" cancels the close, while "200" parses and is then replaced by
            // 1000.
            if (!Int32.TryParse(txtClipboardMonitorInterval.Text, out interval))
            {
                MessageBox.Show("Please type a number for the Clipboard interval.", "Belnoto Desktop");
                btnClose.Enabled = true;
                e.Cancel = true;
                return;
            }
            else
            {
                if (interval < 500 || interval > 30000) { interval = 1000; }
                // Timer intervals are in milliseconds, and the checked value goes to the timer and
                // the INI together.
                frmMain_instance.tmrBelnotoClipboard.Interval = interval;
                Globals.WriteINI("clipboard", "interval", interval.ToString(), Globals.OptionsINI);
            }

            int count = 0;
            if (!Int32.TryParse(txtMaximumItemsForClipboard.Text, out count))
            {
                MessageBox.Show("Please type a number for the Clipboard maximum number of items to store.", "Belnoto Desktop");
                btnClose.Enabled = true;
                e.Cancel = true;
                return;
            }
            else
            {
                // For example, 0 or 251 becomes 50. The text box accepts four characters.
                if (count <= 0 || count > 250) { count = 50; }
                frmMain_instance.belnoto_clipboard_max_count = count;
                Globals.WriteINI("clipboard", "clipboard_max_count", count.ToString(), Globals.OptionsINI);
            }

            int max_length = 0;
            if (!Int32.TryParse(txtMaximumTextLengthPerItem.Text, out max_length))
            {
                MessageBox.Show("Please type a number for the Clipboard maximum length per item.", "Belnoto Desktop");
                btnClose.Enabled = true;
                e.Cancel = true;
                return;
            }
            else
            {
                // Lengths under 100, or above 1,000,000, become 100000, as load reads them.
                if (max_length < 100 || max_length > 1000000) { max_length = 100000; }
                // frmMain receives the checked length together with the INI write.
                frmMain_instance.belnoto_clipboard_item_max_length = max_length;
                Globals.WriteINI("clipboard", "clipboard_item_max_length", max_length.ToString(), Globals.OptionsINI);
            }

            // The tab-to-toggle choice is only written to the INI, not pushed into frmMain.
            if (!chkUseTabKeyToToggleRows.Checked)
            {
                Globals.WriteINI("clipboard", "tab_to_toggle", "0", Globals.OptionsINI);
            }
            else
            {
                Globals.WriteINI("clipboard", "tab_to_toggle", "1", Globals.OptionsINI);
            }

            if (!chkClearHistoryClearClipboard.Checked)
            {
                Globals.WriteINI("clipboard", "clear_history_when_clearing_clipboard", "0", Globals.OptionsINI);
                frmMain_instance.belnoto_clipboard_clear_history = false;
            }
            else
            {
                Globals.WriteINI("clipboard", "clear_history_when_clearing_clipboard", "1", Globals.OptionsINI);
                frmMain_instance.belnoto_clipboard_clear_history = true;
            }

            // The combo index, 0 to 3, is stored and also handed to frmMain.
            Globals.WriteINI("clipboard", "clipboard_password_detection", cmbClipboardMonitorPasswordSetting.SelectedIndex.ToString(), Globals.OptionsINI);
            frmMain_instance.clipboard_password_detection = cmbClipboardMonitorPasswordSetting.SelectedIndex;
        }

        /// <summary>
        /// There is no finished_loading test, so this flag also turns on when Load changes the box
        /// from its designer default.
        /// </summary>
        private void chkLoadAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            changed_startup_setting = true;
        }

        /// <summary>
        /// Rewrites indexoptions.ini from autoindex_entries and the check marks in lstAutoIndex. It
        /// is called from frmOptions_FormClosing and right after a location is removed.
        /// </summary>
        private void SaveAutoIndexSettings()
        {
            string autoindex_ini_filename = Globals.WorkPath + "\\autoindex\\indexoptions.ini";
            // Emptying the file drops every key, including the settings section, so the three
            // popup delays held in frmMain are written back before the locations.
            File.WriteAllText(autoindex_ini_filename, "", System.Text.Encoding.Unicode); // Clear existing values

            Globals.WriteINI("settings", "popup_result_delay_with_no_matches", frmMain_instance.popup_result_delay_with_no_matches.ToString(), autoindex_ini_filename);
            Globals.WriteINI("settings", "popup_result_delay_with_matches", frmMain_instance.popup_result_delay_with_matches.ToString(), autoindex_ini_filename);
            Globals.WriteINI("settings", "popup_result_delay_with_folders_on_demand", frmMain_instance.popup_result_delay_with_folders_on_demand.ToString(), autoindex_ini_filename);

            int result = 0;
            // A non-number becomes 10. A number is written as typed, with no range check;
            // Load_Autoindex_Tab replaces anything outside 0 to 60, so a saved 75 shows as 10 next
            // time.
            if (!Int32.TryParse(txtRefreshInterval.Text, out result))
            {
                // Make default interval 10 minutes
                Globals.WriteINI("settings", "refresh_interval_minutes", "10", autoindex_ini_filename);
            }
            else
            {
                // Use interval specified
                Globals.WriteINI("settings", "refresh_interval_minutes", txtRefreshInterval.Text, autoindex_ini_filename);
            }

            // Items are renumbered from 1 in list order. After a removal the file therefore stays
            // contiguous, and Load_Autoindex_Tab reads every entry.
            int counter = 1;
            foreach (autoindex_entry entry in autoindex_entries)
            {
                // Write whether it's checked
                if (lstAutoIndex.GetItemChecked((counter - 1)))
                {
                    Globals.WriteINI("locations", "item" + counter + "-checked", "1", autoindex_ini_filename);
                }
                else
                {
                    Globals.WriteINI("locations", "item" + counter + "-checked", "0", autoindex_ini_filename);
                }

                Globals.WriteINI("locations", "item" + counter + "-path", entry.autoindex_folder, autoindex_ini_filename);
                Globals.WriteINI("locations", "item" + counter + "-indexondemand", entry.autoindex_indexondemand.ToString(), autoindex_ini_filename);
                Globals.WriteINI("locations", "item" + counter + "-subfolders", entry.autoindex_subfolders.ToString(), autoindex_ini_filename);
                Globals.WriteINI("locations", "item" + counter + "-filetypes", entry.autoindex_filetypes, autoindex_ini_filename);
                Globals.WriteINI("locations", "item" + counter + "-toplevelfolders", entry.autoindex_toplevelfolders.ToString(), autoindex_ini_filename);

                counter++;
            }
        }

        /// <summary>
        /// Rewrites search.ini from search_entries and the check marks in lstSearchFolders,
        /// creating the search folder if needed. It is called on close and after a folder is
        /// removed.
        /// </summary>
        private void SaveSearchSettings()
        {
            string search_ini_filename = Globals.WorkPath + "\\search\\search.ini";

            // Ensure that the search folder exists
            try
            {
                if (!Directory.Exists(Globals.WorkPath + "\\search"))
                {
                    Directory.CreateDirectory(Globals.WorkPath + "\\search");
                }

                // If the folder or the empty file cannot be made, a warning is shown and the loop
                // below still tries to write each entry.
                File.WriteAllText(search_ini_filename, "", System.Text.Encoding.Unicode); // Clear existing values
            }
            catch (Exception ex)
            {
                MessageBox.Show("Warning: Could not save search settings in " + search_ini_filename + ". " + ex.Message, "Belnoto Desktop");
            }

            // Same contiguous numbering from item1 as SaveAutoIndexSettings.
            int counter = 1;
            foreach (search_entry entry in search_entries)
            {
                // Write whether it's checked
                if (lstSearchFolders.GetItemChecked((counter - 1)))
                {
                    Globals.WriteINI("search", "item" + counter + "-checked", "1", search_ini_filename);
                }
                else
                {
                    Globals.WriteINI("search", "item" + counter + "-checked", "0", search_ini_filename);
                }

                Globals.WriteINI("search", "item" + counter + "-path", entry.search_folder, search_ini_filename);
                Globals.WriteINI("search", "item" + counter + "-subfolders", entry.search_subfolders.ToString(), search_ini_filename);
                Globals.WriteINI("search", "item" + counter + "-filetypes", entry.search_filetypes, search_ini_filename);
                Globals.WriteINI("search", "item" + counter + "-toplevelfolders", entry.search_toplevelfolders.ToString(), search_ini_filename);

                counter++;
            }
        }
        #endregion saving
        
        #region hotkey
        /// <summary>
        /// Captures one key as the hotkey. txtHotkey is read-only, so key presses do not type into
        /// it; this handler sets the display name in Text and the numeric KeyValue in Tag.
        /// </summary>
        private void txtHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue and KeyCode are not the same.
            // Example:
            //      Semicolon
            //      KeyValue:   186
            //      KeyCode:    Oem1

            hotkey_modified = true;

            int key_value = e.KeyValue;

            // Values 96 to 111 are Keys.NumPad0 through Keys.Divide on the numeric keypad. They
            // clear the text and return before Tag is set, so Tag still holds the previous code.
            if (key_value >= 96 && key_value < 112)         // Numeric keys
            { 
                txtHotkey.Text = ""; 
                return; 
            }

            // Named keys get a readable label. Anything else falls to the default, which uses the
            // Keys enum name.
            switch (key_value)
            {
                case 8:             // Backspace
                    txtHotkey.Text = "Backspace"; 
                    break;
                case 9:             // Tab
                    // Tab shows an empty name, but the break still reaches the Tag assignment
                    // below, so Tag becomes "9".
                    txtHotkey.Text = "";  // Not valid
                    break;
                case 13:            // Enter
                    txtHotkey.Text = "Enter";
                    break;
                case 32:             // Space
                    txtHotkey.Text = "Space";
                    break;
                case 112:           // F1
                    txtHotkey.Text = "F1";
                    break;
                case 113:           // F2
                    txtHotkey.Text = "F2";
                    break;
                case 114:           // F3
                    txtHotkey.Text = "F3";
                    break;
                case 115:           // F4
                    txtHotkey.Text = "F4";
                    break;
                case 116:           // F5
                    txtHotkey.Text = "F5";
                    break;
                case 117:           // F6
                    txtHotkey.Text = "F6";
                    break;
                case 118:           // F7
                    txtHotkey.Text = "F7";
                    break;
                case 119:           // F8
                    txtHotkey.Text = "F8";
                    break;
                case 120:           // F9
                    txtHotkey.Text = "F9";
                    break;
                case 121:           // F10
                    txtHotkey.Text = "F10";
                    break;
                case 122:           // F11
                    txtHotkey.Text = "F11";
                    break;
                case 123:           // F12
                    txtHotkey.Text = "F12";
                    break;
                case 124:           // F13
                    txtHotkey.Text = "F13";
                    break;
                case 125:           // F14
                    txtHotkey.Text = "F14";
                    break;
                case 126:           // F15
                    txtHotkey.Text = "F15";
                    break;
                case 127:           // F16
                    txtHotkey.Text = "F16";
                    break;
                case 128:           // F17
                    txtHotkey.Text = "F17";
                    break;
                case 129:           // F18
                    txtHotkey.Text = "F18";
                    break;
                case 130:           // F19
                    txtHotkey.Text = "F19";
                    break;
                case 131:           // F20
                    txtHotkey.Text = "F20";
                    break;
                case 144:           // NUM LOCK
                    txtHotkey.Text = "Num Lock";
                    break;
                case 145:           // SCROLL LOCK
                    txtHotkey.Text = "Scroll Lock";
                    break;
                case 45:            // Insert
                    txtHotkey.Text = "Insert";
                    break;
                case 36:            // Home
                    txtHotkey.Text = "Home";
                    break;
                case 33:            // Page Up
                    txtHotkey.Text = "Page Up";
                    break;
                case 46:            // Delete
                    txtHotkey.Text = "Delete";
                    break;
                case 35:            // End
                    txtHotkey.Text = "End";
                    break;
                case 34:            // Page down
                    txtHotkey.Text = "Page Down";
                    break;
                case 19:            // Pause
                    txtHotkey.Text = "Pause";
                    break;
                case 186:           // Semicolon
                    // 186 is Keys.Oem1, shown as ";" instead of "Oem1".
                    txtHotkey.Text = ";";
                    break;
                default:
                    // For example, the A key shows "A", the 5 on the main row shows "D5", and the
                    // comma key shows "Oemcomma".
                    txtHotkey.Text = e.KeyCode.ToString();
                    break;
            }

            // Every key that reaches the switch, Tab included, stores its KeyValue as text.
            txtHotkey.Tag = e.KeyValue.ToString();
        }

        private void chkSemicolonSpace_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the hotkey as changed, so it is saved and re-registered on close.
            hotkey_modified = true;
        }

        private void chkSemicolonEnter_CheckedChanged(object sender, EventArgs e)
        {
            hotkey_modified = true;
        }

        private void cmbModifiers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The load sets the stored combination before finished_loading; only a user's change
            // counts.
            if (finished_loading)
            {
                hotkey_modified = true;
            }
        }
        #endregion hotkey

        #region skin

        /// <summary>
        /// Opens the skins page through frmMain.RunURL.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            frmMain_instance.RunURL("http://www.launcherhub.example/plugins/skins");
        }

        private void btnMakeDefaultSkin_Click(object sender, EventArgs e)
        {
            // Only a real change is written, and the stored window position is reset. Setting the
            // same skin again, or none (after a removal), keeps its saved position.
            if (lstSkins.SelectedItem != null && lstSkins.SelectedItem.ToString() != txtCurrentSkin.Text)
            {
                txtCurrentSkin.Text = lstSkins.SelectedItem.ToString();
                // The skin name is saved at once, not on close.
                Globals.WriteINI("options", "skin", txtCurrentSkin.Text, Globals.OptionsINI);

                // Reset the position of the last Belnoto window
                Globals.WriteINI("options", "skin_position_top", null, Globals.OptionsINI);
                Globals.WriteINI("options", "skin_position_left", null, Globals.OptionsINI);
                // The new skin is used only after the program restarts.
                MessageBox.Show("The default skin has been changed. You must close Belnoto Desktop and re-open it for the change to take effect. You can close it by typing 'exit' as a keyword.", "Belnoto Desktop");
            }
        }

        private void btnRemoveSkin_Click(object sender, EventArgs e)
        {
            // After a removal no skin is selected, and there is nothing to remove.
            if (lstSkins.SelectedItem == null)
            {
                return;
            }
            // The skin in use cannot be deleted.
            if (txtCurrentSkin.Text == lstSkins.SelectedItem.ToString())
            {
                MessageBox.Show("You cannot remove the default skin. Please make another skin the default first.", "Belnoto Desktop");
                return;
            }

            if (MessageBox.Show("Are you sure you want to remove the skin, " + lstSkins.SelectedItem.ToString() + "?", "Belnoto Desktop", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Deletes the skin's folder under WorkPath\skins with everything in it, then drops
                // the row. The list is not reread from disk.
                Directory.Delete(Globals.WorkPath + "\\skins\\" + lstSkins.SelectedItem.ToString(), true);
                lstSkins.Items.RemoveAt(lstSkins.SelectedIndex);
            }
        }

        #endregion skin

        #region Autoindex

        private void cmdAddAutoIndex_Click(object sender, EventArgs e)
        {
            // A cancelled dialog adds nothing.
            if (autoindexBrowseFolder.ShowDialog() == DialogResult.OK && autoindexBrowseFolder.SelectedPath.Length > 0)
            {
                // A new location starts with every option off and all file types.
                autoindex_entry entry = new autoindex_entry();
                entry.autoindex_indexondemand = 0;
                entry.autoindex_subfolders = 0;
                entry.autoindex_filetypes = "";
                entry.autoindex_toplevelfolders = 0;
                entry.autoindex_folder = autoindexBrowseFolder.SelectedPath;
                // The entry is appended in step with the row below, so both share the same index.
                autoindex_entries.Add(entry);

                lstAutoIndex.Items.Add(autoindexBrowseFolder.SelectedPath);
                // New locations start checked, that is, indexed.
                lstAutoIndex.SetItemChecked(lstAutoIndex.Items.Count - 1, true);
                // Selecting the new row raises lstAutoIndex_SelectedIndexChanged, which shows its
                // settings. Nothing reaches disk until the form closes.
                lstAutoIndex.SelectedIndex = lstAutoIndex.Items.Count - 1;
            }
        }

        private void cmdRemoveAutoIndex_Click(object sender, EventArgs e)
        {
            // Four preset names cannot be removed. The test compares the displayed text, exactly
            // and case-sensitively.
            if (lstAutoIndex.SelectedItem.ToString() == "Desktop" || lstAutoIndex.SelectedItem.ToString() == "Start Menu" || lstAutoIndex.SelectedItem.ToString() == "Start Menu (All users)" || lstAutoIndex.SelectedItem.ToString() == "My Documents")
            {
                MessageBox.Show("You cannot remove a preset folder, such as " + lstAutoIndex.SelectedItem + ", from the list. Please uncheck the item if you do not want it to be indexed.", "Belnoto Desktop");
            }
            else
            {
                // The entry goes first, while SelectedIndex still points at the row. Removing the
                // row first would clear SelectedIndex before the entry could be found.
                autoindex_entries.RemoveAt(lstAutoIndex.SelectedIndex);
                lstAutoIndex.Items.RemoveAt(lstAutoIndex.SelectedIndex);
                if (lstAutoIndex.Items.Count > 0)
                {
                    // If rows remain, selection returns to the first one, which refreshes the side
                    // controls.
                    lstAutoIndex.SelectedIndex = 0;
                }
                // Written to disk at once, not only on close.
                this.SaveAutoIndexSettings();
            }
        }

        private void lblFileTypeHelp_Click(object sender, EventArgs e)
        {
            // Describes the format txtFileTypes expects: extensions separated by commas, without
            // dots.
            MessageBox.Show("Please type the file types you want Belnoto Desktop to index, separated by commas, not including periods." + Environment.NewLine + Environment.NewLine + "Example: doc,jpg,bmp,gif,exe", "Belnoto Desktop");
        }

        private void chkSubfolders_CheckedChanged(object sender, EventArgs e)
        {
            // The check boxes write straight into the entry for the selected row, and with no row
            // (an empty list) change nothing. Setting them from lstAutoIndex_SelectedIndexChanged
            // writes the same values back.
            if (lstAutoIndex.SelectedIndex == -1) { return; }
            if (chkSubfolders.Checked) { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_subfolders = 1; }
            else { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_subfolders = 0; }
        }

        private void chkTopLevelFolders_CheckedChanged(object sender, EventArgs e)
        {
            if (lstAutoIndex.SelectedIndex == -1) { return; }
            // Stores 1 or 0 in the selected entry, in the same way as
            // chkSubfolders_CheckedChanged.
            if (chkTopLevelFolders.Checked) { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_toplevelfolders = 1; }
            else { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_toplevelfolders = 0; }
        }

        private void chkAllFileTypes_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAllFileTypes.Checked)
            {
                // Unchecking only reveals the text box, and the entry's list stays empty until the
                // user types. If nothing is typed, selecting the row again shows all file types
                // checked.
                txtFileTypes.Visible = true;
                lblFileTypeHelp.Visible = true;
            }
            else
            {
                txtFileTypes.Visible = false;
                // Clearing the text raises txtFileTypes_TextChanged, which already writes "" to
                // the selected entry; the next line writes the same.
                txtFileTypes.Text = "";
                lblFileTypeHelp.Visible = false;
                if (lstAutoIndex.SelectedIndex > -1) { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes = ""; }
            }
        }

        /// <summary>
        /// Copies the selected entry into the side controls. Each assignment can raise that
        /// control's handler, which writes the value back into the same entry, now at the new
        /// SelectedIndex, so no other entry is touched. With no selection nothing happens.
        /// </summary>
        private void lstAutoIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstAutoIndex.SelectedIndex > -1)
            {
                if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_indexondemand == 1) { chkIndexOnDemand.Checked = true; }
                else { chkIndexOnDemand.Checked = false; }                

                if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_subfolders == 1) { chkSubfolders.Checked = true; }
                else { chkSubfolders.Checked = false; }

                // For example, moving from a row with "doc,jpg" to one with "" checks
                // chkAllFileTypes, whose handler hides and clears the text box.
                if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes == "")
                {
                    chkAllFileTypes.Checked = true;
                }
                else
                {
                    // Unchecking first makes the text box visible, and then the stored list is put
                    // in. Its TextChanged writes the same list back.
                    chkAllFileTypes.Checked = false;
                    txtFileTypes.Visible = true;
                    txtFileTypes.Text = autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes;
                    lblFileTypeHelp.Visible = true;
                }

                if (autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_toplevelfolders == 1) { chkTopLevelFolders.Checked = true; }
                else { chkTopLevelFolders.Checked = false; }
            }
        }

        private void txtFileTypes_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the text box is copied to the selected entry, so there is no separate
            // save step per row.
            if (lstAutoIndex.SelectedIndex > -1) { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_filetypes = txtFileTypes.Text; }
        }

        /// <summary>
        /// After Load, showing a QuickTab row reads that row's stored action into cmbQuickTab and,
        /// for Position window, its stored position text. The fallbacks 1, 2 and 3 for the first
        /// three rows select Insert hotkey, Insert hotkey plus space and Insert hotkey plus enter;
        /// all other rows fall back to 0, Nothing.
        /// </summary>
        private void lstQuickTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iHotkeyPlusHotkey;
            string key = "";

            if (finished_loading)
            {
                if (lstQuickTab.SelectedIndex == 0)
                {
                    key = "hotkey_plus_hotkey";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_hotkey", Globals.OptionsINI, 1);
                    // Changing cmbQuickTab here raises cmbQuickTab_SelectedIndexChanged, which
                    // writes the value for the row now selected. Viewing a row that has no stored
                    // key therefore saves its fallback.
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 1)
                {
                    key = "hotkey_plus_space";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_space", Globals.OptionsINI, 2);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 2)
                {
                    key = "hotkey_plus_enter";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_enter", Globals.OptionsINI, 3);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 3)
                {
                    key = "hotkey_plus_shift";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_shift", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 4)
                {
                    key = "hotkey_plus_ctrl";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_ctrl", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 5)
                {
                    key = "hotkey_plus_tab";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_tab", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 6)
                {
                    key = "hotkey_plus_f1";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f1", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 7)
                {
                    key = "hotkey_plus_f2";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f2", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 8)
                {
                    key = "hotkey_plus_f3";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f3", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 9)
                {
                    key = "hotkey_plus_f4";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f4", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 10)
                {
                    key = "hotkey_plus_f5";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f5", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 11)
                {
                    key = "hotkey_plus_f6";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f6", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 12)
                {
                    key = "hotkey_plus_f7";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f7", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 13)
                {
                    key = "hotkey_plus_f8";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f8", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 14)
                {
                    key = "hotkey_plus_f9";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f9", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 15)
                {
                    key = "hotkey_plus_f10";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f10", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 16)
                {
                    key = "hotkey_plus_f11";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f11", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }
                else if (lstQuickTab.SelectedIndex == 17)
                {
                    key = "hotkey_plus_f12";
                    iHotkeyPlusHotkey = Globals.ReadIntFromINI("quicktab", "hotkey_plus_f12", Globals.OptionsINI, 0);
                    cmbQuickTab.SelectedIndex = iHotkeyPlusHotkey;
                }

                // Index 8 is Position window. Its text is read from the key plus "_pos", for
                // example hotkey_plus_f2_pos for row 7.
                if (cmbQuickTab.SelectedIndex == 8)
                {
                    // Position window
                    string position_window = Globals.ReadINI("quicktab", key + "_pos", Globals.OptionsINI);
                    // Setting the text raises txtPositionWindow_TextChanged, which writes the same
                    // text back under the same key.
                    txtPositionWindow.Text = position_window;

                    txtPositionWindow.Visible = true;
                    lblPositionWindow.Visible = true;
                    lblPositionWindowExamples.Visible = true;
                }
                else
                {
                    txtPositionWindow.Visible = false;
                    lblPositionWindow.Visible = false;
                    lblPositionWindowExamples.Visible = false;
                }
            }
        }

        /// <summary>
        /// Saves the chosen action for the selected row to the INI at once. With no
        /// finished_loading test, Load's own assignment also writes. The row-to-key mapping repeats
        /// the one in lstQuickTab_SelectedIndexChanged, and the two must change together.
        /// </summary>
        private void cmbQuickTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            string key = "";

            if (lstQuickTab.SelectedIndex == 0)
            {
                key = "hotkey_plus_hotkey";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 1)
            {
                key = "hotkey_plus_space";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 2)
            {
                key = "hotkey_plus_enter";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 3)
            {
                key = "hotkey_plus_shift";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 4)
            {
                key = "hotkey_plus_ctrl";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 5)
            {
                key = "hotkey_plus_tab";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 6)
            {
                key = "hotkey_plus_f1";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 7)
            {
                key = "hotkey_plus_f2";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 8)
            {
                key = "hotkey_plus_f3";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 9)
            {
                key = "hotkey_plus_f4";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 10)
            {
                key = "hotkey_plus_f5";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 11)
            {
                key = "hotkey_plus_f6";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 12)
            {
                key = "hotkey_plus_f7";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 13)
            {
                key = "hotkey_plus_f8";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 14)
            {
                key = "hotkey_plus_f9";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 15)
            {
                key = "hotkey_plus_f10";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 16)
            {
                key = "hotkey_plus_f11";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }
            else if (lstQuickTab.SelectedIndex == 17)
            {
                key = "hotkey_plus_f12";
                Globals.WriteINI("quicktab", key, cmbQuickTab.SelectedIndex.ToString(), Globals.OptionsINI);
            }

            // Shows or hides the position controls for the new choice, reading the text under the
            // key picked above.
            if (cmbQuickTab.SelectedIndex == 8)
            {
                // Position window
                string position_window = Globals.ReadINI("quicktab", key + "_pos", Globals.OptionsINI);
                txtPositionWindow.Text = position_window;

                txtPositionWindow.Visible = true;
                lblPositionWindow.Visible = true;
                lblPositionWindowExamples.Visible = true;
            }
            else
            {
                txtPositionWindow.Visible = false;
                lblPositionWindow.Visible = false;
                lblPositionWindowExamples.Visible = false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Opens a web page through frmMain.RunURL.
            frmMain_instance.RunURL("http://www.launcherhub.example/promote");
        }

        /// <summary>
        /// The radio choice is read only in frmOptions_FormClosing.
        /// </summary>
        private void rdoSkinAlwaysCenter_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlike most options, this is written to the INI as soon as the box changes after Load.
        /// It also keeps the mappings button enabled only while double-letter switching is on.
        /// </summary>
        private void chkDoubleLetter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.finished_loading)
            {
                if (!chkDoubleLetter.Checked)
                {
                    Globals.WriteINI("quicktab", "double_letter_enabled", "0", Globals.OptionsINI);
                    btnConfigureQuickTabWindowMappings.Enabled = false;
                }
                else
                {
                    Globals.WriteINI("quicktab", "double_letter_enabled", "1", Globals.OptionsINI);
                    btnConfigureQuickTabWindowMappings.Enabled = true;
                }
            }
        }

        private void chkIndexOnDemand_CheckedChanged(object sender, EventArgs e)
        {
            // Stores 1 or 0 in the selected autoindex entry; with no row selected, nothing is
            // stored.
            if (lstAutoIndex.SelectedIndex == -1) { return; }
            if (chkIndexOnDemand.Checked) { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_indexondemand = 1; }
            else { autoindex_entries[lstAutoIndex.SelectedIndex].autoindex_indexondemand = 0; }
        }

        private void label15_Click(object sender, EventArgs e)
        {
            // Help text for the index on demand check box.
            MessageBox.Show("'Index on demand' will reindex the folder while you are typing a keyword. This works well for small folders like the Desktop or the Downloads folder.", "Belnoto Desktop");
        }

        private void label19_Click(object sender, EventArgs e)
        {
            // Help text for the web search URL and the placeholder it contains.
            MessageBox.Show("Belnoto Desktop will search the web with this URL if you press one of the keys above. %belnoto_entry% will be replaced with the entry that you type." + Environment.NewLine + Environment.NewLine +
                "Letter commands let you search websites for entries as well. Type 'add' as a keyword to see existing letter commands.", "Belnoto Desktop");
        }
        #endregion Autoindex

        #region Search

        private void label21_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired in the designer to chkSearchOpenFolderWindows, which starts hidden; nothing is
        /// stored for it.
        /// </summary>
        private void chkSearchOpenFolderWindows_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds a search folder through the same folder dialog as the Autoindex tab. Unlike an
        /// autoindex location, a new search folder starts with subfolders and folder names
        /// included.
        /// </summary>
        private void btnSearchAddFolder_Click(object sender, EventArgs e)
        {
            // A cancelled dialog adds nothing.
            if (autoindexBrowseFolder.ShowDialog() == DialogResult.OK && autoindexBrowseFolder.SelectedPath.Length > 0)
            {
                search_entry entry = new search_entry();
                entry.search_subfolders = 1;
                entry.search_filetypes = "";
                entry.search_toplevelfolders = 1;
                entry.search_folder = autoindexBrowseFolder.SelectedPath;
                // search_checked is set, but SaveSearchSettings writes the check mark from
                // lstSearchFolders.
                entry.search_checked = 1;
                search_entries.Add(entry);

                lstSearchFolders.Items.Add(autoindexBrowseFolder.SelectedPath);
                lstSearchFolders.SetItemChecked(lstSearchFolders.Items.Count - 1, true);
                // Selecting the new row raises lstSearchFolders_SelectedIndexChanged, which sets
                // the side boxes from the entry. The assignments below set the same values again.
                lstSearchFolders.SelectedIndex = lstSearchFolders.Items.Count - 1;

                chkSearchSubfolders.Checked = true;
                chkSearchTopLevelFolders.Checked = true;
                // Checking all file types clears txtSearchFileTypes, whose TextChanged writes ""
                // to the new entry, matching its empty list.
                chkSearchIndexAllFileTypes.Checked = true;
            }
        }

        private void btnSearchRemoveFolder_Click(object sender, EventArgs e)
        {
            // Same preset-name rule as cmdRemoveAutoIndex_Click, comparing the displayed text.
            if (lstSearchFolders.SelectedItem.ToString() == "Desktop" || lstSearchFolders.SelectedItem.ToString() == "Start Menu" || lstSearchFolders.SelectedItem.ToString() == "Start Menu (All users)" || lstSearchFolders.SelectedItem.ToString() == "My Documents")
            {
                MessageBox.Show("You cannot remove a preset folder, such as " + lstSearchFolders.SelectedItem + ", from the list. Please uncheck the item if you do not want it to be indexed.", "Belnoto Desktop");
            }
            else
            {
                // Entry first, then row, while SelectedIndex still names the removed item.
                search_entries.RemoveAt(lstSearchFolders.SelectedIndex);
                lstSearchFolders.Items.RemoveAt(lstSearchFolders.SelectedIndex);

                try
                {
                    // When the list is now empty, selecting index 0 throws
                    // ArgumentOutOfRangeException, which is caught and ignored.
                    lstSearchFolders.SelectedIndex = 0;
                }
                catch
                {

                }

                // search.ini is rewritten at once, not only on close.
                this.SaveSearchSettings();
            }
        }

        private void chkSearchIndexAllFileTypes_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkSearchIndexAllFileTypes.Checked)
            {
                // Unchecking only shows the text box; the entry keeps its empty list until the
                // user types.
                txtSearchFileTypes.Visible = true;
                lblSearchFileTypeHelp.Visible = true;
            }
            else
            {
                txtSearchFileTypes.Visible = false;
                // Clearing the text also writes "" through txtSearchFileTypes_TextChanged.
                txtSearchFileTypes.Text = "";
                lblSearchFileTypeHelp.Visible = false;
                if (lstSearchFolders.SelectedIndex > -1) { search_entries[lstSearchFolders.SelectedIndex].search_filetypes = ""; }
            }
        }

        private void txtSearchFileTypes_TextChanged(object sender, EventArgs e)
        {
            // Each edit goes straight into the selected search entry.
            if (lstSearchFolders.SelectedIndex > -1) { search_entries[lstSearchFolders.SelectedIndex].search_filetypes = txtSearchFileTypes.Text; }
        }

        /// <summary>
        /// Copies the selected search entry into the side controls. As on the Autoindex tab, the
        /// handler calls that follow write the same values back into that entry.
        /// </summary>
        private void lstSearchFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSearchFolders.SelectedIndex > -1)
            {
                if (search_entries[lstSearchFolders.SelectedIndex].search_subfolders == 1) { chkSearchSubfolders.Checked = true; }
                else { chkSearchSubfolders.Checked = false; }

                if (search_entries[lstSearchFolders.SelectedIndex].search_filetypes == "")
                {
                    chkSearchIndexAllFileTypes.Checked = true;
                }
                else
                {
                    chkSearchIndexAllFileTypes.Checked = false;
                    txtSearchFileTypes.Visible = true;
                    txtSearchFileTypes.Text = search_entries[lstSearchFolders.SelectedIndex].search_filetypes;
                    lblSearchFileTypeHelp.Visible = true;
                }

                if (search_entries[lstSearchFolders.SelectedIndex].search_toplevelfolders == 1) { chkSearchTopLevelFolders.Checked = true; }
                else { chkSearchTopLevelFolders.Checked = false; }
            }
        }

        private void chkSearchSubfolders_CheckedChanged(object sender, EventArgs e)
        {
            // This writes 1 or 0 into the selected search entry, if any (the list can be empty).
            // It also runs when lstSearchFolders_SelectedIndexChanged sets the box.
            if (lstSearchFolders.SelectedIndex == -1) { return; }
            if (chkSearchSubfolders.Checked) { search_entries[lstSearchFolders.SelectedIndex].search_subfolders = 1; }
            else { search_entries[lstSearchFolders.SelectedIndex].search_subfolders = 0; }
        }

        private void chkSearchTopLevelFolders_CheckedChanged(object sender, EventArgs e)
        {
            if (lstSearchFolders.SelectedIndex == -1) { return; }
            // Stores 1 or 0 for folder names in the selected search entry, with no write when
            // nothing is selected.
            if (chkSearchTopLevelFolders.Checked) { search_entries[lstSearchFolders.SelectedIndex].search_toplevelfolders = 1; }
            else { search_entries[lstSearchFolders.SelectedIndex].search_toplevelfolders = 0; }
        }

        private void lblSearchFileTypeHelp_Click(object sender, EventArgs e)
        {
            // Same help text as the Autoindex tab, for txtSearchFileTypes.
            MessageBox.Show("Please type the file types you want Belnoto Desktop to index, separated by commas, not including periods." + Environment.NewLine + Environment.NewLine + "Example: doc,jpg,bmp,gif,exe", "Belnoto Desktop");
        }

        #endregion Search

        #region QuickTab

        /// <summary>
        /// Returns a copy of input with one character replaced. ToCharArray makes a new array, so
        /// input itself is unchanged; for example, ReplaceAt("left", 0, 'L') gives "Left".
        /// </summary>
        public string ReplaceAt(string input, int index, char newChar)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            char[] chars = input.ToCharArray();
            // An index below 0, or at or past input.Length, throws IndexOutOfRangeException.
            chars[index] = newChar;
            return new string(chars);
        } 

        private void txtPositionWindow_TextChanged(object sender, EventArgs e)
        {
            // Builds the key from the row text. "hotkey + F2" lowercases to "hotkey + f2", "+"
            // becomes "plus", spaces become underscores, giving "hotkey_plus_f2", and "_pos" is
            // appended below.
            string key = lstQuickTab.SelectedItem.ToString().ToLower();
            key = key.Replace("+", "plus");
            key = key.Replace(" ", "_");

            // Written on every keystroke, not on close.
            Globals.WriteINI("quicktab", key + "_pos", txtPositionWindow.Text, Globals.OptionsINI);
        }

        #endregion QuickTab

        private void btnConfigureQuickTabWindowMappings_Click(object sender, EventArgs e)
        {
            // Opens the window mapping dialog modally; it is created without a reference to this
            // form.
            frmOptions_QuickTab frmQuickTabOptions = new frmOptions_QuickTab();
            frmQuickTabOptions.ShowDialog();
        }

        private void label27_Click(object sender, EventArgs e)
        {

        }

        #region clipboard
        private void chkEnableClipboardMonitoring_CheckedChanged(object sender, EventArgs e)
        {
            // Greys out the clipboard fields while monitoring is off. The designer starts the box
            // checked, so during Load this runs only when the stored value turns monitoring off.
            // The password combo is not part of this group.
            if (chkEnableClipboardMonitoring.Checked)
            {
                txtClipboardMonitorInterval.Enabled = true;
                txtMaximumItemsForClipboard.Enabled = true;
                txtMaximumTextLengthPerItem.Enabled = true;
                chkUseTabKeyToToggleRows.Enabled = true;
                chkClearHistoryClearClipboard.Enabled = true;
            }
            else
            {
                txtClipboardMonitorInterval.Enabled = false;
                txtMaximumItemsForClipboard.Enabled = false;
                txtMaximumTextLengthPerItem.Enabled = false;
                chkUseTabKeyToToggleRows.Enabled = false;
                chkClearHistoryClearClipboard.Enabled = false;
            }
        }
        #endregion clipboard

        private void lblPositionWindowExamples_Click(object sender, EventArgs e)
        {
            // Opens an online page of position examples through frmMain.RunURL.
            frmMain_instance.RunURL("https://launcherhub.example/forum/post/57/control-windows-on-your-screen-with-quicktab");
        }
    }
}
