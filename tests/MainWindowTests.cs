/*
 * Drives the main window from start to finish. Inside UI.Run, each test writes files with
 * Belnoto_Data, starts the program with data.Start, then types, presses keys or sends hotkeys, and
 * checks the popup's matches, the forms that open and what helper programs received. Browsers,
 * explorers and launched programs are scripts made by data.Script; Belnoto_Data.Ran reads back
 * what such a script was run with, and its ".out" file shows whether it ran. Menu and key-up
 * handlers are called by name through UI.Call. UI.answers supplies the reply to a question box and
 * UI.messages collects the texts shown. Results that arrive later are polled with UI.Until or
 * given time with UI.Pump.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// Belnoto's main window: its start, the second copy's messages, typing with the
    /// popup, launching, and the popup's menu.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so each test gets its own data
        /// folder.
        /// </summary>
        private readonly Belnoto_Data data = new Belnoto_Data();

        /// <summary>
        /// This is a copy of the popup's current match list, taken after typing has updated it.
        /// </summary>
        private static frmPopup.autocomplete_matches[] Matches(frmMain main)
        {
            return main.popup.autocomplete_match_list.ToArray();
        }

        [Fact]
        public void Start_shows_the_saved_notes_and_waits_hidden_for_the_hotkey()
        {
            UI.Run(() =>
            {
                // Three notes are written: one plain, one marked hidden, and one marked hidden
                // until its reminder. Only the first should open at start.
                data.Write_Unicode("notes/1.txt", "shown note");
                data.Write_Unicode("notes/2.txt", "hidden note");
                data.Set("properties", "hidden", "1", "notes/2.ini");
                data.Write_Unicode("notes/3.txt", "waits for its reminder");
                data.Set("properties", "hiddenreminder", "1", "notes/3.ini");

                frmMain main = data.Start();

                // After starting, the window stays hidden until the hotkey is pressed.
                Assert.False(main.Visible);
                Assert.Equal(new[] { 1 }, Globals.notes_open_notes().Select(n => n.UniqueID));
                Assert.True(main.tmrBelnotoClipboard.Enabled);
                // Starting writes the default skin into the skins folder when none is there.
                Assert.True(File.Exists(data.work + "/skins/Belnoto Slate/skin.ini"));

                // The semicolon is sent as the hotkey; the window must show and the entry must get
                // the keyboard.
                Belnoto_Data.X_Key("semicolon");
                Assert.True(UI.Until(() => main.Visible));
                Assert.True(UI.Until(() => main.txtEntry.Focused));
            });
        }

        [Fact]
        public void A_start_with_arguments_launches_the_entry_or_opens_the_add_form()
        {
            UI.Run(() =>
            {
                string notepad = data.Script("notepad");
                data.Keywords("notepad", notepad, "");
                // The parameter string starts with a space. "launch_belnoto_entry:" followed by a
                // keyword launches that keyword straight away.
                Globals.command_line_parameters = " launch_belnoto_entry:notepad";
                data.Start();
                Assert.NotNull(Belnoto_Data.Ran(notepad));
            });
            UI.Run(() =>
            {
                // Any other argument is taken as a target to add, and the name is the file name
                // without its extension.
                Globals.command_line_parameters = " /home/user/report.txt";
                data.Start();
                frmAdd add = Application.OpenForms.OfType<frmAdd>().Single();
                Assert.Equal("report", add.txtName.Text);
                Assert.Equal("/home/user/report.txt", add.txtTarget.Text);
            });
        }

        [Fact]
        public void The_running_copy_takes_the_messages_of_a_second_copy()
        {
            UI.Run(() =>
            {
                string notepad = data.Script("notepad");
                data.Keywords("notepad", notepad, "");
                frmMain main = data.Start();
                string argument_file = Globals.Belnoto5Path + "/command_line_argument.txt";
                // The folder is created first so that the argument file can be written before the
                // messages that read it.
                Directory.CreateDirectory(Path.GetDirectoryName(argument_file));

                // postmessage sends a named message to the window titled "Belnoto Interface", in
                // the way a second copy of the program would.
                Belnoto_Data.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "postmessage"), "\"Belnoto Interface\" bring_belnoto_to_front");
                Assert.True(UI.Until(() => main.Visible));

                // The running copy reads the argument from this UTF-16 file when the message
                // arrives, so the file is written before the message is sent.
                File.WriteAllText(argument_file, "launch_belnoto_entry:notepad", Encoding.Unicode);
                Belnoto_Data.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "postmessage"), "\"Belnoto Interface\" launch_belnoto_entry");
                Assert.NotNull(Belnoto_Data.Ran(notepad));

                File.WriteAllText(argument_file, "/srv/share/plan.pdf", Encoding.Unicode);
                Belnoto_Data.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "postmessage"), "\"Belnoto Interface\" add_keyword_to_belnoto");
                frmAdd add = null;
                // The add form opens in reaction to the message, so the test polls for it and
                // keeps it for the check below.
                Assert.True(UI.Until(() => (add = Application.OpenForms.OfType<frmAdd>().FirstOrDefault()) != null));
                Assert.Equal("/srv/share/plan.pdf", add.txtTarget.Text);
            });
        }

        [Fact]
        public void Typing_lists_the_matches_the_arrows_select_and_Enter_launches()
        {
            UI.Run(() =>
            {
                string notepad = data.Script("notepad");
                string notes = data.Script("notes");
                // Two keywords are set up: "notepad" at the top level and "my notes" in the Work
                // folder, whose label is written below. A previous entry also starts with "no".
                data.Keywords("notepad", notepad, "", "my notes", notes, "Work");
                data.Write("labels.ini", "[labels]\r\n1-guid=g1\r\n1-path=Work\r\n1-parent=\r\n");
                data.Write_Unicode("autocomplete.txt", "nothing here|");
                frmMain main = data.Start();
                main.txtEntry.Text = "no";
                UI.Pump(500);

                Assert.True(main.popup.Visible);
                // "no" begins "notepad", begins the word "notes" in "my notes", and begins
                // "nothing here". The keywords come before the previous entry.
                Assert.Equal(new[] { "notepad", "my notes", "nothing here" }, Matches(main).Select(m => m.row_name));
                Assert.Equal(new[] { "keyword", "keyword", "previous entry" }, Matches(main).Select(m => m.row_type));
                Assert.Equal("notepad", main.popup.row_keywords[0].Text);

                Belnoto_Data.Press(main.txtEntry, Keys.Down);
                Belnoto_Data.Press(main.txtEntry, Keys.Down);
                Belnoto_Data.Press(main.txtEntry, Keys.Up);
                // Down, Down, Up leaves the second row selected, so Return must launch the notes
                // script and not notepad.
                Assert.Equal(1, main.popup.selected_match_index);
                Belnoto_Data.Press(main.txtEntry, Keys.Return);

                Assert.NotNull(Belnoto_Data.Ran(notes));
                Assert.False(File.Exists(notepad + ".out"));
                Assert.False(main.Visible);
                // The launch hides the window and records the keyword's name in the history.
                Assert.Equal(new[] { "my notes" }, Globals.History_List);

                // The hotkey and Down on the empty entry list the history.
                Belnoto_Data.Press(main.txtEntry, Keys.Down);
                // With an empty entry, Down lists the history.
                Assert.Equal(new[] { "my notes" }, Matches(main).Select(m => m.row_name));
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                // Launching from the history again adds a second copy, so the history keeps
                // repeats, unlike the autocomplete list.
                Assert.Equal(new[] { "my notes", "my notes" }, Globals.History_List);
            });
        }

        [Fact]
        public void Matching_follows_the_export_screens_rules_up_to_the_maximum_and_scrolls()
        {
            // A match needs the text at the start of the name, ignoring case, or at the start of a
            // later word. The test expects a single letter not to match a later word, and a text
            // longer than the name not to match.
            Assert.True(frmMain.Entry_Matches("Notepad", "no"));
            Assert.True(frmMain.Entry_Matches("my notes", "no"));
            Assert.False(frmMain.Entry_Matches("my notes", "n"));
            Assert.False(frmMain.Entry_Matches("no", "not"));
            UI.Run(() =>
            {
                // The matches are capped at 7 while nine keywords all contain "item".
                data.Set("options", "autocomplete_max_matches", "7");
                data.Keywords(Enumerable.Range(1, 9).SelectMany(i => new[] { "item " + i, "/bin/item" + i, "" }).ToArray());
                data.Write("lettercommands.ini", "[letters]\r\ng-url=https://search.example/?q=\r\n");
                frmMain main = data.Start();

                Belnoto_Data.Type(main, "g cats");
                // A letter command followed by a space shows only the command itself.
                Assert.Equal(new[] { "g" }, Matches(main).Select(m => m.row_name));

                Belnoto_Data.Type(main, "item");
                Assert.Equal(7, Matches(main).Length);
                for (int i = 0; i < 6; i++)
                {
                    Belnoto_Data.Press(main.txtEntry, Keys.Down);
                }
                // Six presses of Down move the selection to match 6, which is item 7. It sits in
                // row 4, so the rows have scrolled by two and row 0 shows item 3.
                Assert.Equal(6, main.popup.selected_match_index);
                Assert.Equal(4, main.popup.selected_row_index);
                Assert.Equal("item 7", main.popup.row_keywords[4].Text);
                Assert.Equal("item 3", main.popup.row_keywords[0].Text);
            });
        }

        [Fact]
        public void Escape_hides_the_window_and_clears_the_entry()
        {
            UI.Run(() =>
            {
                data.Keywords("notepad", "/bin/true", "");
                frmMain main = data.Start();
                Belnoto_Data.X_Key("semicolon");
                Assert.True(UI.Until(() => main.Visible));
                Belnoto_Data.Type(main, "note");
                // A single Escape hides both the window and the popup and empties the entry.
                Belnoto_Data.Press(main.txtEntry, Keys.Escape);
                Assert.False(main.Visible);
                Assert.False(main.popup.Visible);
                Assert.Equal("", main.txtEntry.Text);
            });
        }

        [Fact]
        public void Urls_folders_and_letter_commands_go_to_the_browser_and_explorer_of_the_options()
        {
            UI.Run(() =>
            {
                string browser = data.Script("browser");
                string explorer = data.Script("explorer");
                // Option value 0 for both settings switches to the custom paths below. The browser
                // gets its URL after the "--url=" prefix.
                data.Set("options", "default_browser", "0");
                data.Set("options", "custom_browser_path", browser);
                data.Set("options", "custom_browser_prefix", "--url=");
                data.Set("options", "windows_explorer", "0");
                data.Set("options", "custom_explorer_path", explorer);
                data.Keywords("mail", "https://mail.example", "", "home", data.work, "");
                // The letter command g adds its query to the URL and replaces "&" with "%26".
                data.Write("lettercommands.ini", "[letters]\r\ng-url=https://search.example/?q=\r\ng-replacements=& >> %26,.\r\n");
                frmMain main = data.Start();

                Belnoto_Data.Type(main, "mail");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                Assert.Equal("--url=https://mail.example", Belnoto_Data.Ran(browser));
                File.Delete(browser + ".out");

                Belnoto_Data.Type(main, "g cats & dogs");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                // Only the listed "&" is replaced; spaces pass through unchanged. The whole entry
                // is kept as a previous entry.
                Assert.Equal("--url=https://search.example/?q=cats %26 dogs", Belnoto_Data.Ran(browser));
                Assert.Contains("g cats & dogs", Globals.autocomplete_list);

                Belnoto_Data.Type(main, "home");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                // A keyword whose target is a folder opens it with the custom explorer, which
                // receives the path alone.
                Assert.Equal(data.work, Belnoto_Data.Ran(explorer));
            });
        }

        [Fact]
        public void An_unknown_entry_does_what_the_options_say()
        {
            UI.Run(() =>
            {
                string browser = data.Script("browser");
                data.Set("options", "default_browser", "0");
                data.Set("options", "custom_browser_path", browser);
                data.Set("options", "search_url", "https://search.example/?q=%belnoto_entry%");
                // With option 0, an unrecognized entry shows a message and is not saved as a
                // previous entry.
                data.Set("options", "when_pressing_enter_unrecognized_entry", "0");
                frmMain main = data.Start();

                Belnoto_Data.Type(main, "zebra crossing");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                Assert.True(UI.Until(() => UI.messages.Count > 0));
                Assert.Equal("Belnoto Desktop does not recognize the entry, zebra crossing.", UI.messages[0]);
                Assert.DoesNotContain("zebra crossing", Globals.autocomplete_list);

                // The option is read again on this Enter, so changing the file while the program
                // runs takes effect here.
                data.Set("options", "when_pressing_enter_unrecognized_entry", "2");
                Belnoto_Data.Type(main, "zebra crossing");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                // With option 2, the entry takes the place of %belnoto_entry% in the search URL,
                // with the space encoded as %20, and the entry is saved.
                Assert.Equal("https://search.example/?q=zebra%20crossing", Belnoto_Data.Ran(browser));
                Assert.Contains("zebra crossing", Globals.autocomplete_list);
            });
        }

        [Fact]
        public void The_built_in_keywords_open_their_screens()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                // Each built-in keyword opens its own screen. "note" followed by text opens a new
                // note holding that text.
                foreach (string entry in new[] { "options", "add", "clipboard", "export", "note hello" })
                {
                    Belnoto_Data.Type(main, entry);
                    Belnoto_Data.Press(main.txtEntry, Keys.Return);
                    // The pause lets each form open before the next entry is typed.
                    UI.Pump(300);
                }
                Assert.Single(Application.OpenForms.OfType<frmOptions>());
                Assert.Single(Application.OpenForms.OfType<frmAdd>());
                Assert.Single(Application.OpenForms.OfType<frmBelnotoClipboard>());
                Assert.Single(Application.OpenForms.OfType<frmExport>());
                frmNote note = Globals.notes_open_notes().Single();
                Assert.Equal("hello", note.txtNote.Text);
                // The note is saved to its own numbered file after a delay, so the test polls for
                // it.
                Assert.True(UI.Until(() => File.Exists(data.work + "/notes/" + note.UniqueID + ".txt")));
            });
        }

        [Fact]
        public void Tab_shift_and_ctrl_do_what_the_options_say()
        {
            UI.Run(() =>
            {
                string browser = data.Script("browser");
                data.Set("options", "default_browser", "0");
                data.Set("options", "custom_browser_path", browser);
                data.Set("options", "search_url", "https://search.example/?q=%belnoto_entry%");
                // Shift with option 2 searches the folders in search.ini, and Ctrl with option 3
                // opens the search URL.
                data.Set("options", "when_pressing_shift", "2");
                data.Set("options", "when_pressing_ctrl", "3");
                string found = UI.New_Folder();
                Directory.CreateDirectory(found + "/sub");
                // Only the .ods file in the subfolder fits the file type and the subfolder
                // setting; other.txt is left out.
                File.WriteAllText(found + "/sub/budget 2026.ods", "");
                File.WriteAllText(found + "/other.txt", "");
                data.Write("search/search.ini", "[search]\r\nitem1-path=" + found + "\r\nitem1-checked=1\r\nitem1-subfolders=1\r\nitem1-filetypes=ods\r\n");
                frmMain main = data.Start();

                Belnoto_Data.Type(main, "budget");
                Belnoto_Data.Press(main.txtEntry, Keys.ShiftKey);
                // The key-up handler is called by name after the press, since the shift action
                // runs on key-up.
                UI.Call(main, "txtEntry_KeyUp", main.txtEntry, new KeyEventArgs(Keys.ShiftKey));
                // The file found in the search is listed under its name without the extension, and
                // its full path is the target.
                Assert.Equal(new[] { "budget 2026" }, Matches(main).Select(m => m.row_name));
                Assert.Equal(found + "/sub/budget 2026.ods", Matches(main)[0].row_target);

                Belnoto_Data.Press(main.txtEntry, Keys.ControlKey);
                // In the same way, key-up of Ctrl sends the typed text to the search URL.
                UI.Call(main, "txtEntry_KeyUp", main.txtEntry, new KeyEventArgs(Keys.ControlKey));
                Assert.Equal("https://search.example/?q=budget", Belnoto_Data.Ran(browser));
            });
        }

        [Fact]
        public void The_popup_menu_copies_opens_edits_and_removes()
        {
            UI.Run(() =>
            {
                string explorer = data.Script("explorer");
                data.Set("options", "windows_explorer", "0");
                data.Set("options", "custom_explorer_path", explorer);
                Directory.CreateDirectory(data.work + "/docs");
                File.WriteAllText(data.work + "/docs/plan.txt", "");
                // "plan" matches its own keyword and "planets", so the menu actions below act on
                // the selected first row unless Down is pressed.
                data.Keywords("plan", data.work + "/docs/plan.txt", "", "planets", "https://planets.example", "");
                data.Write_Unicode("autocomplete.txt", "plane tickets|cheap plane tickets|");
                frmMain main = data.Start();
                frmPopup popup = main.popup;

                Belnoto_Data.Type(main, "plan");
                UI.Call(popup, "copyTargetToClipboardToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(data.work + "/docs/plan.txt", Clipboard.GetText());

                Belnoto_Data.Type(main, "plan");
                UI.Call(popup, "openContainingFolderToolStripMenuItem_Click", null, EventArgs.Empty);
                // The containing folder is passed with a trailing slash.
                Assert.Equal(data.work + "/docs/", Belnoto_Data.Ran(explorer));

                Belnoto_Data.Type(main, "plan");
                UI.Call(popup, "changeToolStripMenuItem_Click", null, EventArgs.Empty);
                frmAdd edit = Application.OpenForms.OfType<frmAdd>().Single();
                Assert.Equal("plan", edit.txtName.Text);
                Assert.Equal(data.work + "/docs/plan.txt", edit.txtTarget.Text);
                // The edit form is closed so that the later checks of forms and keywords do not
                // see it.
                edit.Close();

                Belnoto_Data.Type(main, "plan");
                Belnoto_Data.Press(main.txtEntry, Keys.Down);
                // The queued Yes answers the question box, so the removal goes ahead.
                UI.answers.Enqueue(DialogResult.Yes);
                UI.Call(popup, "removeToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("Are you sure you want to delete the keyword, planets?", UI.messages.Single());
                Assert.Equal(new[] { "plan" }, Globals.Keyword_List.Select(k => k.name));
                // The removal is saved at once, and keywords.ini no longer has a second entry.
                Assert.Equal("", data.INI("keywords", "2-name", "keywords.ini"));

                Belnoto_Data.Type(main, "plane");
                // Both previous entries contain "plane", the one that starts with it first, and
                // there are no keywords to match.
                Assert.Equal(new[] { "plane tickets", "cheap plane tickets" }, Matches(main).Select(m => m.row_name));
                Assert.Equal("previous entry", Matches(main)[0].row_type);
                UI.Call(popup, "removeToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "cheap plane tickets" }, Globals.autocomplete_list);
                // Removing a previous entry rewrites autocomplete.txt as well as the list in
                // memory.
                Assert.Equal("cheap plane tickets|", File.ReadAllText(data.work + "/autocomplete.txt", Encoding.Unicode));
            });
        }

        [Fact]
        public void Autoindex_files_are_listed_and_can_become_keywords_or_be_removed()
        {
            UI.Run(() =>
            {
                string folder = UI.New_Folder();
                File.WriteAllText(folder + "/holiday photos.zip", "");
                File.WriteAllText(folder + "/holiday list.txt", "");
                // The folder is indexed for .zip and .txt files, but the blacklist drops the .txt
                // file, so only one match is left.
                data.Write("autoindex/indexoptions.ini", "[locations]\r\nitem1-path=" + folder + "\r\nitem1-checked=1\r\nitem1-filetypes=zip, txt\r\n");
                data.Write_Unicode("autoindex/blacklist.txt", folder + "/holiday list.txt\r\n");
                frmMain main = data.Start();

                Belnoto_Data.Type(main, "holiday");
                Assert.Equal(new[] { "holiday photos" }, Matches(main).Select(m => m.row_name));
                Assert.Equal("autoindex", Matches(main)[0].row_type);

                // "Add custom keyword" opens the add form with the indexed file as its target.
                UI.Call(main.popup, "addCustomKeywordToolStripMenuItem_Click", null, EventArgs.Empty);
                frmAdd add = Application.OpenForms.OfType<frmAdd>().Single();
                Assert.Equal(folder + "/holiday photos.zip", add.txtTarget.Text);

                Belnoto_Data.Type(main, "holiday");
                // Removing an autoindex match takes it out of the index and appends its path to
                // the blacklist.
                UI.Call(main.popup, "removeToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(Globals.autoindex_files);
                Assert.Contains(folder + "/holiday photos.zip", File.ReadAllText(data.work + "/autoindex/blacklist.txt", Encoding.Unicode));
            });
        }

        [Fact]
        public void A_text_function_is_pasted_into_the_previous_window()
        {
            UI.Run(() =>
            {
                data.Keywords("greet", "function:greet", "");
                data.Write("text functions/greet.txt", "Hello from a text function");
                frmMain main = data.Start();
                // The target window takes the keyboard before the hotkey, so it is the one the
                // text goes back to.
                TextBox target = Target_Window();

                Belnoto_Data.X_Key("semicolon");
                Assert.True(UI.Until(() => main.Visible));
                Belnoto_Data.Type(main, "greet");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);

                // The text function's file content is pasted into the previous window and not
                // launched. The test polls because the paste arrives later.
                Assert.True(UI.Until(() => target.Text == "Hello from a text function"), target.Text);
                Assert.Equal(new[] { "greet" }, Globals.History_List);
            });
        }

        [Fact]
        public void The_hotkey_again_on_an_empty_entry_types_itself_into_the_previous_window()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                TextBox target = Target_Window();

                Belnoto_Data.X_Key("semicolon");
                Assert.True(UI.Until(() => main.Visible));
                // A second hotkey on an empty entry hides the window and types the hotkey's own
                // character into the previous window.
                Belnoto_Data.X_Key("semicolon");
                Assert.True(UI.Until(() => target.Text == ";"), target.Text);
                Assert.False(main.Visible);

                Belnoto_Data.X_Key("semicolon");
                Assert.True(UI.Until(() => main.txtEntry.Focused));
                // After the hotkey, a space also goes through to the previous window as the
                // hotkey's character plus the space, which leaves ";; ".
                Belnoto_Data.X_Key("space");
                Assert.True(UI.Until(() => target.Text == ";; "), target.Text);
            });
        }

        [Fact]
        public void QuickTab_brings_windows_to_the_front_and_acts_on_the_one_that_had_the_keyboard()
        {
            UI.Run(() =>
            {
                // The QuickTab settings give the key b the window named Alpha and set an action
                // for hotkey plus F1. The window titles contain these words.
                data.Set("quicktab", "hotkey_plus_f1", "4");
                data.Set("quicktab", "window_b", "Alpha");
                frmMain main = data.Start();
                Form alpha = new Form { Text = "Alpha notes" };
                alpha.Show();
                new Form { Text = "Beta list" }.Show();
                UI.Pump(500);
                // The name of the active window is asked from xdotool, so the check is about the
                // real desktop focus.
                Func<string> active = () => Belnoto_Data.Run("xdotool", "getactivewindow getwindowname").Trim();

                // Each pass shows the window, waits, then sends the QuickTab keys, and the window
                // must hide each time.
                foreach (string keys in new[] { "b b", "F1" })
                {
                    Belnoto_Data.X_Key("semicolon");
                    Assert.True(UI.Until(() => main.Visible));
                    UI.Pump(300);
                    Belnoto_Data.X_Key(keys);
                    Assert.True(UI.Until(() => !main.Visible));
                }
                // After "b b" and then F1, the Alpha window ends up minimized.
                Assert.True(UI.Until(() => alpha.WindowState == FormWindowState.Minimized));

                Belnoto_Data.X_Key("semicolon");
                Assert.True(UI.Until(() => main.Visible));
                UI.Pump(300);
                // Typing "b e" followed by the hotkey activates the window titled "Beta list".
                Belnoto_Data.X_Key("b e semicolon");
                Assert.True(UI.Until(() => active() == "Beta list"));
                Assert.False(main.Visible);
            });
        }

        [Fact]
        public void The_position_text_takes_pixels_percent_and_the_far_edges_and_keeps_what_it_leaves_out()
        {
            System.Drawing.Rectangle area = new System.Drawing.Rectangle(0, 20, 1000, 800), window = new System.Drawing.Rectangle(30, 40, 300, 200);
            // Width 50% of 1000 is 500, so "left=right" puts x at 1000 - 500 = 500. top=0 is taken
            // within the area, which gives y 20. Height 50% of 800 is 400.
            Assert.Equal(new System.Drawing.Rectangle(500, 20, 500, 400), frmMain.Window_Position("left=right,top=0,width=50%,height=50%", window, area));
            // Height 400 with "top=bottom" gives y = 20 + 800 - 400 = 420. The width is not given,
            // so it stays 300.
            Assert.Equal(new System.Drawing.Rectangle(10, 420, 300, 400), frmMain.Window_Position("left=10, top=bottom, height=50%", window, area));
            // An unreadable value and an unknown key change nothing, so the window comes back as
            // it was.
            Assert.Equal(window, frmMain.Window_Position("left=abc,size=3", window, area));
        }

        /// <summary>
        /// Another window with a text box, which has the keyboard.
        /// </summary>
        public static TextBox Target_Window()
        {
            Form form = new Form();
            form.Text = "Target window";
            TextBox box = new TextBox();
            box.Multiline = true;
            box.Dock = DockStyle.Fill;
            form.Controls.Add(box);
            form.Show();
            // xdotool waits for the window with exactly this title to exist and become active. The
            // pause and Focus then give the text box the keyboard.
            Belnoto_Data.Run("xdotool", "search --sync --name \"^Target window$\" windowactivate --sync");
            UI.Pump(300);
            box.Focus();
            return box;
        }
    }
}
