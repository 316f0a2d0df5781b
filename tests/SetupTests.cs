/*
 * Drives the setup program's hotkey and prior-version windows and checks what they leave on disk.
 * The constructor gives each test its own temporary root, with an install folder and an empty
 * config folder, and points SetupGlobals at them. The install folder holds the default settings
 * and a Belnoto.exe script that only creates a started file. Choose_Hotkey shows frmSetupHotkey
 * and feeds it a modifier index and a key through its private key handler. Tests then click its
 * button, wait for SetupGlobals.closing_program and read the options.ini that setup wrote under
 * Belnoto5; Belnoto_Started checks that the script ran.
 */
extern alias setup;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using setup::Belnoto_install;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// The setup program (003): its screens with the data folders of a fresh user and an install
    /// folder whose Belnoto.exe only records that it was started.
    /// </summary>
    public class SetupTests
    {
        /// <summary>
        /// The install folder of this test: default settings, the Belnoto.exe script and, once it
        /// runs, the started file.
        /// </summary>
        private readonly string install;
        /// <summary>
        /// The config folder under which setup looks for the Belnoto3, Belnoto4 and Belnoto5 data
        /// folders.
        /// </summary>
        private readonly string config;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a new root folder from
        /// UI.New_Folder and no files carry over between tests.
        /// </summary>
        public SetupTests()
        {
            string root = UI.New_Folder();
            install = root + "/install";
            config = root + "/config";
            // The default settings are copied from the test output folder because upgrades and
            // first setup take the Belnoto Slate skin from here, and the tests check that its
            // skin.ini reaches Belnoto5.
            Copy_Tree(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "default settings"), install + "/default settings");
            // A shell script stands in the place of the executable: when setup starts it, it only
            // touches a started file in its own folder, which Belnoto_Started waits for.
            File.WriteAllText(install + "/Belnoto.exe", "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
            // Without the execute bit the script could not be started; WaitForExit makes sure
            // chmod has finished before any test runs setup.
            Process.Start("chmod", "+x \"" + install + "/Belnoto.exe\"").WaitForExit();
            Directory.CreateDirectory(config);
            // SetupGlobals is static, so every field is set again here to this test's folders
            // rather than kept from an earlier test.
            SetupGlobals.InstallDir = install;
            SetupGlobals.Belnoto3Path = config + "\\Belnoto3";
            SetupGlobals.Belnoto4Path = config + "\\Belnoto4";
            SetupGlobals.Belnoto5Path = config + "\\Belnoto5";
            // Reset because the tests wait for this flag to become true, and an earlier test
            // leaves it true.
            SetupGlobals.closing_program = false;
        }

        /// <summary>
        /// Copies files first and then recurses into each subfolder; File.Copy throws if a target
        /// file already exists, which cannot happen in a new root.
        /// </summary>
        private static void Copy_Tree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(from)) Copy_Tree(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        /// <summary>
        /// Reads one value from the options.ini that setup writes under Belnoto5 in this test's
        /// config folder.
        /// </summary>
        private string Options(string section, string key)
        {
            return Globals.ReadINI(section, key, config + "/Belnoto5/options.ini");
        }

        /// <summary>
        /// Waits up to five seconds for the started file; false means the script was never run in
        /// that time.
        /// </summary>
        private bool Belnoto_Started()
        {
            return UI.Until(() => File.Exists(install + "/started"), 5000);
        }

        /// <summary>
        /// Chooses the modifiers and presses the key in the hotkey box, as the user does.
        /// </summary>
        private static frmSetupHotkey Choose_Hotkey(int modifiers, Keys key)
        {
            // Showing the form runs its load code, which is where the Belnoto4 upgrade and the
            // already-set-up exit happen in the tests below.
            frmSetupHotkey form = new frmSetupHotkey();
            form.Show();
            // The modifier index is set before the key goes in, since pressing the key is what the
            // tests then save; for example, index 5 is expected to save Ctrl and Alt on and Shift
            // off.
            UI.Field<ComboBox>(form, "cmbModifiers").SelectedIndex = modifiers;
            // The private KeyDown handler is called directly through reflection with a
            // KeyEventArgs, as the text box would on a real key press.
            UI.Call(form, "txtHotkey_KeyDown", UI.Field<TextBox>(form, "txtHotkey"), new KeyEventArgs(key));
            return form;
        }

        [Fact]
        public void First_setup_saves_the_hotkey_and_its_modifiers_and_starts_Belnoto()
        {
            UI.Run(() =>
            {
                // F5 is saved by name as hotkey and by its Keys value, 116, as hotkey_ascii_code.
                frmSetupHotkey form = Choose_Hotkey(5, Keys.F5);
                UI.Field<Button>(form, "button1").PerformClick();

                Assert.True(UI.Until(() => SetupGlobals.closing_program));
                Assert.Equal("F5", Options("hotkey", "hotkey"));
                Assert.Equal("116", Options("hotkey", "hotkey_ascii_code"));
                Assert.Equal("1", Options("hotkey", "hotkey_ctrl"));
                Assert.Equal("1", Options("hotkey", "hotkey_alt"));
                Assert.Equal("0", Options("hotkey", "hotkey_shift"));
                // A function key leaves hotkey_plus_hotkey at 0, unlike the bare semicolon in the
                // next test.
                Assert.Equal("0", Options("quicktab", "hotkey_plus_hotkey"));
                Assert.Equal("Belnoto Slate", Options("options", "skin"));
                Assert.True(Belnoto_Started());
            });
        }

        [Fact]
        public void A_bare_semicolon_turns_on_the_quicktab_keys_and_keypad_keys_are_refused()
        {
            UI.Run(() =>
            {
                // A keypad key must leave the hotkey box empty, so the semicolon pressed after it
                // is the only key taken.
                frmSetupHotkey form = Choose_Hotkey(0, Keys.NumPad5);
                Assert.Equal("", UI.Field<TextBox>(form, "txtHotkey").Text);
                UI.Call(form, "txtHotkey_KeyDown", UI.Field<TextBox>(form, "txtHotkey"), new KeyEventArgs(Keys.OemSemicolon));
                UI.Field<Button>(form, "button1").PerformClick();

                Assert.True(UI.Until(() => SetupGlobals.closing_program));
                // The semicolon is saved as ";" with its Keys value 186, and it turns on three
                // quicktab keys numbered 1, 2 and 3.
                Assert.Equal(";", Options("hotkey", "hotkey"));
                Assert.Equal("186", Options("hotkey", "hotkey_ascii_code"));
                Assert.Equal("1", Options("quicktab", "hotkey_plus_hotkey"));
                Assert.Equal("2", Options("quicktab", "hotkey_plus_space"));
                Assert.Equal("3", Options("quicktab", "hotkey_plus_enter"));
            });
        }

        [Fact]
        public void A_Belnoto_4_folder_is_upgraded_with_the_default_skins()
        {
            UI.Run(() =>
            {
                // An Old Skin folder and an options.ini naming it let the test show that neither
                // the old skin nor the choice of it survives the upgrade.
                Directory.CreateDirectory(config + "/Belnoto4/skins/Old Skin");
                File.WriteAllText(config + "/Belnoto4/keywords.ini", "[keywords]\r\n1-name=mail\r\n");
                File.WriteAllText(config + "/Belnoto4/options.ini", "[options]\r\nskin=Old Skin\r\n");

                // The upgrade happens when the form is shown, so the asserts below run before the
                // button is clicked.
                frmSetupHotkey form = Choose_Hotkey(0, Keys.OemSemicolon);

                Assert.Equal("mail", Globals.ReadINI("keywords", "1-name", config + "/Belnoto5/keywords.ini"));
                // The Belnoto4 skins are not carried into Belnoto5; the default Belnoto Slate skin
                // is installed and selected instead.
                Assert.False(Directory.Exists(config + "/Belnoto5/skins/Old Skin"));
                Assert.True(File.Exists(config + "/Belnoto5/skins/Belnoto Slate/skin.ini"));
                Assert.Equal("Belnoto Slate", Options("options", "skin"));
                UI.Field<Button>(form, "button1").PerformClick();
                Assert.True(UI.Until(() => SetupGlobals.closing_program));
                Assert.Equal("186", Options("hotkey", "hotkey_ascii_code"));
            });
        }

        [Fact]
        public void A_Belnoto_4_folder_without_skins_is_upgraded_too()
        {
            UI.Run(() =>
            {
                // No skins folder and no options.ini, only keywords: the upgrade must still run
                // without a message box and without ending setup.
                Directory.CreateDirectory(config + "/Belnoto4");
                File.WriteAllText(config + "/Belnoto4/keywords.ini", "[keywords]\r\n1-name=mail\r\n");

                Choose_Hotkey(0, Keys.OemSemicolon);

                Assert.Empty(UI.messages);
                Assert.False(SetupGlobals.closing_program);
                Assert.Equal("mail", Globals.ReadINI("keywords", "1-name", config + "/Belnoto5/keywords.ini"));
                Assert.True(File.Exists(config + "/Belnoto5/skins/Belnoto Slate/skin.ini"));
            });
        }

        /// <summary>
        /// Leaves a Belnoto3 scripts folder with two files and clicks through the hotkey form;
        /// setup then opens frmSetupPriorVersion rather than ending, so closing_program must still
        /// be false when it appears.
        /// </summary>
        private frmSetupPriorVersion Open_Prior_Version_Window()
        {
            Directory.CreateDirectory(config + "/Belnoto3/scripts");
            File.WriteAllText(config + "/Belnoto3/scripts/greeting.txt", "Hello");
            File.WriteAllText(config + "/Belnoto3/scripts/note1.txt", "a note");
            frmSetupHotkey form = Choose_Hotkey(0, Keys.OemSemicolon);
            UI.Field<Button>(form, "button1").PerformClick();
            frmSetupPriorVersion prior = null;
            // The lambda stores the window it finds in prior so that the method can return the
            // same form it waited for.
            Assert.True(UI.Until(() => (prior = Application.OpenForms.OfType<frmSetupPriorVersion>().FirstOrDefault()) != null));
            Assert.False(SetupGlobals.closing_program);
            return prior;
        }

        [Fact]
        public void A_Belnoto_3_folder_is_imported_from_the_prior_version_window()
        {
            UI.Run(() =>
            {
                Directory.CreateDirectory(config + "/Belnoto3");
                // The Belnoto3 ini files are written as UTF-16 (Encoding.Unicode), which is the
                // form these tests give to the old version's files.
                File.WriteAllText(config + "/Belnoto3/keywords.ini", "[keywords]\r\n1-name=mail\r\n1-target=https://mail.example\r\n", Encoding.Unicode);
                File.WriteAllText(config + "/Belnoto3/lettercommands.ini", "[letters]\r\ng-url=https://www.google.com/search?q=\r\n", Encoding.Unicode);
                frmSetupPriorVersion prior = Open_Prior_Version_Window();

                UI.Field<Button>(prior, "btnImportSettings").PerformClick();

                Assert.True(UI.Until(() => SetupGlobals.closing_program));
                Assert.Equal("mail", Globals.ReadINI("keywords", "1-name", config + "/Belnoto5/keywords.ini"));
                // The imported lettercommands.ini gains an s-replacements entry that the Belnoto3
                // file did not have, while g-url is copied unchanged.
                Assert.Equal("# >> %23,.@ >> %40,.& >> %26,.? >> %3F,.+ >> %2B,.", Globals.ReadINI("letters", "s-replacements", config + "/Belnoto5/lettercommands.ini"));
                Assert.Equal("https://www.google.com/search?q=", Globals.ReadINI("letters", "g-url", config + "/Belnoto5/lettercommands.ini"));
                // Belnoto3 scripts land in the Belnoto5 text functions folder; greeting.txt is
                // copied but note1.txt is not.
                Assert.Equal("Hello", File.ReadAllText(config + "/Belnoto5/text functions/greeting.txt"));
                Assert.False(File.Exists(config + "/Belnoto5/text functions/note1.txt"));
                Assert.Empty(UI.messages);
                Assert.True(Belnoto_Started());
            });
        }

        [Fact]
        public void Do_not_import_copies_nothing_and_a_missing_file_keeps_the_window_open()
        {
            UI.Run(() =>
            {
                Directory.CreateDirectory(config + "/Belnoto3");
                // Only keywords.ini exists and lettercommands.ini is absent, so the import is
                // expected to fail with a message.
                File.WriteAllText(config + "/Belnoto3/keywords.ini", "[keywords]\r\n");
                frmSetupPriorVersion prior = Open_Prior_Version_Window();

                UI.Field<Button>(prior, "btnImportSettings").PerformClick();
                Assert.True(UI.Until(() => UI.messages.Count > 0));
                Assert.StartsWith("The settings for your old Belnoto version could not be found.", UI.messages[0]);
                // After the failed import the window stays open and setup does not end, so the
                // user can still choose not to import.
                Assert.False(prior.IsDisposed);
                Assert.False(SetupGlobals.closing_program);

                UI.Field<Button>(prior, "btnDoNotImport").PerformClick();
                Assert.True(UI.Until(() => SetupGlobals.closing_program));
                // Not importing leaves no keywords.ini and no text functions folder in Belnoto5,
                // yet setup still ends and starts Belnoto.
                Assert.False(File.Exists(config + "/Belnoto5/keywords.ini"));
                Assert.False(Directory.Exists(config + "/Belnoto5/text functions"));
                Assert.True(Belnoto_Started());
            });
        }

        [Fact]
        public void Setup_already_done_ends_at_once()
        {
            UI.Run(() =>
            {
                Directory.CreateDirectory(config + "/Belnoto5");
                // An existing Belnoto5 options.ini with a hotkey marks setup as already done.
                File.WriteAllText(config + "/Belnoto5/options.ini", "[hotkey]\r\nhotkey=F9\r\n");

                frmSetupHotkey form = new frmSetupHotkey();
                form.Show();

                // Checked right after Show with no message pumping, so the form must set
                // closing_program during its load.
                Assert.True(SetupGlobals.closing_program);
                Assert.True(UI.Until(() => form.IsDisposed || !form.Visible));
                // The saved hotkey F9 is left as it was; setup only starts Belnoto.
                Assert.Equal("F9", Options("hotkey", "hotkey"));
                Assert.True(Belnoto_Started());
            });
        }
    }
}
