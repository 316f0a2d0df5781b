/*
 * Tests the options window. Each test starts the app, opens frmOptions for the main window and
 * changes controls, many of them reached by private field name. It closes through the Close button
 * handler and then checks the options INI, other INI files, the registry Run key and the live
 * state of the main window. Dialogs are answered by predicates added to UI.handlers before the
 * action that opens them, and message-box answers are queued in UI.answers beforehand. The options
 * window is disabled while one of its list or extra windows is open and is enabled again when that
 * window closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// The options window and its screens.
    /// </summary>
    public class OptionsTests
    {
        private readonly Belnoto_Data data = new Belnoto_Data();

        /// <summary>
        /// Creates the options window for main and pumps 200 ms so its load-time setup has run
        /// before any control is read.
        /// </summary>
        private static frmOptions Open(frmMain main)
        {
            frmOptions options = new frmOptions(main);
            options.Show();
            UI.Pump(200);
            return options;
        }

        /// <summary>
        /// Opens the current user's Run key read-only; the tests read its Belnoto5 value to see the
        /// load-at-startup setting.
        /// </summary>
        private static RegistryKey Run_Key()
        {
            return Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
        }

        private static T Control<T>(frmOptions options, string name)
        {
            return UI.Field<T>(options, name);
        }

        /// <summary>
        /// Closes through the btnClose handler, so checks and saving run as on a real click. When a
        /// check fails, the window stays open.
        /// </summary>
        private static void Close(frmOptions options)
        {
            UI.Click(options, "btnClose");
            UI.Pump(200);
        }

        [Fact]
        public void The_custom_browser_screen_saves_the_program_that_opens_urls()
        {
            UI.Run(() =>
            {
                // The "mail" keyword gives a URL to open, and data.Script gives a program path
                // that the custom browser can point to and that Belnoto_Data.Ran reads the
                // arguments of.
                data.Keywords("mail", "https://mail.example", "");
                string browser = data.Script("browser");
                frmMain main = data.Start();
                frmOptions options = Open(main);
                // Unchecking the default-browser box opens the extra screen, which this handler
                // fills in while the options window is disabled and option_referencing is 1.
                UI.handlers.Add(form =>
                {
                    frmOptions_Extra extra = form as frmOptions_Extra;
                    if (extra == null) return false;
                    Assert.False(options.Enabled);
                    Assert.Equal(1, extra.option_referencing);
                    extra.txtTarget.Text = browser;
                    extra.txtPrefix.Text = "--window=";
                    extra.txtSuffix.Text = "#top";
                    UI.Field<Button>(extra, "btnOK").PerformClick();
                    return true;
                });
                options.chkDefaultWebBrowser.Checked = false;
                Assert.True(options.Enabled);
                Close(options);

                Assert.Equal("0", data.INI("options", "default_browser"));
                Assert.Equal(browser, data.INI("options", "custom_browser_path"));
                Belnoto_Data.Type(main, "mail");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                Assert.Equal("--window=https://mail.example#top", Belnoto_Data.Ran(browser));

                // A portable copy (settings beside the exe) loads the custom browser and keeps it.
                string install = Globals.InstallDir;
                // InstallDir points to a new folder whose default settings/options.ini sets
                // Extract_Not_Install=1. The finally block restores it so the rest of the run sees
                // the real folder.
                Globals.InstallDir = UI.New_Folder();
                try
                {
                    Directory.CreateDirectory(Globals.InstallDir + "/default settings");
                    File.WriteAllText(Globals.InstallDir + "/default settings/options.ini", "[Extract]\r\nExtract_Not_Install=1\r\n");
                    options = Open(main);
                    Assert.False(options.chkDefaultWebBrowser.Checked);
                    Close(options);
                }
                finally
                {
                    Globals.InstallDir = install;
                }
                // Closing the window under the portable setting still leaves default_browser at 0.
                Assert.Equal("0", data.INI("options", "default_browser"));
            });
        }

        [Fact]
        public void The_list_windows_show_the_autocomplete_list_and_the_history()
        {
            UI.Run(() =>
            {
                // Autocomplete items are separated by |, and the trailing | adds no empty item.
                // The history is a JSON array of strings, listed in file order.
                data.Write_Unicode("autocomplete.txt", "g cats|weather|");
                data.Write_Unicode("history.json", "[\"notepad\",\"mail\"]");
                frmOptions options = Open(data.Start());
                // button1 opens the autocomplete list and button4 the history, each in a
                // frmOptions_Extra2 window.
                UI.Click(options, "button1");
                frmOptions_Extra2 list = Application.OpenForms.OfType<frmOptions_Extra2>().Single();
                Assert.False(options.Enabled);
                Assert.Equal(new[] { "g cats", "weather" }, list.lstItems.Items.Cast<string>());
                list.Close();
                Assert.True(options.Enabled);

                UI.Click(options, "button4");
                list = Application.OpenForms.OfType<frmOptions_Extra2>().Single();
                Assert.Equal(new[] { "notepad", "mail" }, list.lstItems.Items.Cast<string>());
            });
        }

        [Fact]
        public void A_changed_hotkey_works_at_once()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                frmOptions options = Open(main);
                // Modifier index 2 is saved as hotkey_ctrl=1, and F8 is stored as its key code
                // 119.
                Control<ComboBox>(options, "cmbModifiers").SelectedIndex = 2;
                UI.Call(options, "txtHotkey_KeyDown", Control<TextBox>(options, "txtHotkey"), new KeyEventArgs(Keys.F8));
                Close(options);
                Assert.Equal("119", data.INI("hotkey", "hotkey_ascii_code"));
                Assert.Equal("1", data.INI("hotkey", "hotkey_ctrl"));

                // After a semicolon key press the main window is expected to be hidden. ctrl+F8
                // must then show it, so the new hotkey works without a restart.
                Belnoto_Data.X_Key("semicolon");
                UI.Pump(500);
                Assert.False(main.Visible);
                Belnoto_Data.X_Key("ctrl+F8");
                Assert.True(UI.Until(() => main.Visible));
            });
        }

        [Fact]
        public void Numbers_are_checked_before_the_window_closes()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                frmOptions options = Open(main);
                // A value that is not a number stops the close with a message and leaves the
                // window and its Close button usable.
                Control<TextBox>(options, "txtClipboardMonitorInterval").Text = "abc";
                Close(options);
                Assert.Equal("Please type a number for the Clipboard interval.", UI.messages.Single());
                Assert.False(options.IsDisposed);
                Assert.True(Control<Button>(options, "btnClose").Enabled);

                // 99999 is accepted but stored as 1000, and the maximum item count takes effect on
                // the main window at once.
                Control<TextBox>(options, "txtClipboardMonitorInterval").Text = "99999";
                Control<TextBox>(options, "txtMaximumItemsForClipboard").Text = "20";
                Close(options);
                Assert.True(options.IsDisposed);
                Assert.Equal("1000", data.INI("clipboard", "interval"));
                Assert.Equal(20, main.belnoto_clipboard_max_count);
            });
        }

        [Fact]
        public void Every_tab_loads_and_saves_its_settings()
        {
            UI.Run(() =>
            {
                // The new folder becomes the search folder chosen in the folder browser, and the
                // Old Skin folder gives the skins list a second entry.
                string folder = UI.New_Folder();
                Directory.CreateDirectory(data.work + "/skins/Old Skin");
                // The default indexoptions.ini is copied in so the auto-index list has its three
                // locations to load.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "default settings", "autoindex", "indexoptions.ini"), data.work + "/autoindex/indexoptions.ini", true);
                frmMain main = data.Start();
                frmOptions options = Open(main);
                Assert.Equal("Belnoto Slate", Control<TextBox>(options, "txtCurrentSkin").Text);
                Assert.Equal(new[] { "Desktop", "Start Menu", "My Documents" }, Control<CheckedListBox>(options, "lstAutoIndex").Items.Cast<string>());

                Control<CheckBox>(options, "chkLoadAtStartup").Checked = true;
                Control<ComboBox>(options, "cmbTab").SelectedIndex = 3;
                options.chkShowKeyboardHelp.Checked = false;
                Control<RadioButton>(options, "rdoSkinRememberPosition").Checked = true;
                Control<ListBox>(options, "lstSkins").SelectedItem = "Old Skin";
                // OK is queued for the prompt raised when btnMakeDefaultSkin runs.
                UI.answers.Enqueue(DialogResult.OK);
                UI.Click(options, "btnMakeDefaultSkin");
                // The folder browser is recognised by the form type name DialogForm. The handler
                // sets SelectedPath through the form's owner field and closes it with OK.
                UI.handlers.Add(form =>
                {
                    if (form.GetType().Name != "DialogForm") return false;
                    UI.Field<FolderBrowserDialog>(form, "owner").SelectedPath = folder;
                    form.DialogResult = DialogResult.OK;
                    return true;
                });
                // With no search folder yet, its check boxes have nothing to change.
                Control<CheckBox>(options, "chkSearchTopLevelFolders").Checked = false;
                UI.Click(options, "btnSearchAddFolder");
                // Once a folder is in the list, this box takes effect and writes
                // item1-subfolders=0.
                Control<CheckBox>(options, "chkSearchSubfolders").Checked = false;
                Control<CheckedListBox>(options, "lstAutoIndex").SetItemChecked(1, false);
                Close(options);

                // Turning on load at startup writes a Belnoto5 value under the Run key; after it
                // is turned off, that value reads as empty.
                Assert.NotEqual("", Run_Key().GetValue("Belnoto5", "").ToString());
                Assert.Equal("3", data.INI("options", "when_pressing_tab"));
                Assert.Equal(3, Globals.when_pressing_tab);
                Assert.Equal("0", data.INI("options", "show_keyboard_help"));
                Assert.Equal("Old Skin", data.INI("options", "skin"));
                // Choosing remember position sets the main window's always_center_belnoto to 0.
                Assert.Equal(0, main.always_center_belnoto);
                Assert.Equal(folder, data.INI("search", "item1-path", "search/search.ini"));
                Assert.Equal("0", data.INI("search", "item1-subfolders", "search/search.ini"));
                Assert.Equal("0", data.INI("locations", "item2-checked", "autoindex/indexoptions.ini"));
                // The untouched popup delay still reads 100 from the copied file after saving.
                Assert.Equal("100", data.INI("settings", "popup_result_delay_with_no_matches", "autoindex/indexoptions.ini"));

                // Reopening shows that each changed setting loads back into its control.
                options = Open(main);
                Assert.True(Control<CheckBox>(options, "chkLoadAtStartup").Checked);
                Assert.Equal(3, Control<ComboBox>(options, "cmbTab").SelectedIndex);
                Assert.False(Control<CheckedListBox>(options, "lstAutoIndex").GetItemChecked(1));
                Assert.Equal(new[] { folder }, Control<CheckedListBox>(options, "lstSearchFolders").Items.Cast<string>());
                Control<CheckBox>(options, "chkLoadAtStartup").Checked = false;
                Control<ListBox>(options, "lstSkins").SelectedItem = "Old Skin";
                UI.Click(options, "btnRemoveSkin");
                // Old Skin is now the default, so removing it is refused with this message.
                Assert.Equal("You cannot remove the default skin. Please make another skin the default first.", UI.messages.Last());
                Control<ListBox>(options, "lstSkins").SelectedItem = "Belnoto Slate";
                // Yes answers the confirmation, and removing Belnoto Slate deletes its folder.
                UI.answers.Enqueue(DialogResult.Yes);
                UI.Click(options, "btnRemoveSkin");
                Assert.False(Directory.Exists(data.work + "/skins/Belnoto Slate"));
                // No skin is selected now: the buttons do nothing.
                UI.Click(options, "btnRemoveSkin");
                UI.Click(options, "btnMakeDefaultSkin");
                Assert.Equal("Old Skin", data.INI("options", "skin"));
                Close(options);
                // Unchecking load at startup on this close clears the Run key value.
                Assert.Equal("", Run_Key().GetValue("Belnoto5", "").ToString());
            });
        }
    }
}
