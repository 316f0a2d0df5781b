/*
 * Checks the clipboard history window and the export window that writes chosen entries to a .kpack
 * JSON file. The history is fed either by real X clipboard changes or by entries added straight to
 * main.belnoto_clipboard. That list holds texts oldest first, while the window's grid shows them
 * newest first, so list indexes and row indexes run in opposite directions. Where only hand-added
 * entries are wanted, tmrBelnotoClipboard is switched off first. The export tests share the files
 * from Export_Data and pick rows by name with Select.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// The clipboard history and the export of entries.
    /// </summary>
    public class ClipboardAndExportTests
    {
        private readonly Belnoto_Data data = new Belnoto_Data();

        /// <summary>
        /// Text copied in another X client, as another program copies it.
        /// </summary>
        private static void Copy_Elsewhere(string text)
        {
            // printf %s writes the text with no trailing newline. xsel -b then puts it on the
            // clipboard from a process other than Belnoto's.
            Belnoto_Data.Run("bash", "-c \"printf %s '" + text + "' | xsel -b -i\"");
        }

        /// <summary>
        /// Reads the second column of each row: the text as the window shows it, which may be
        /// trimmed or masked.
        /// </summary>
        private static string[] Rows(frmBelnotoClipboard form)
        {
            return UI.Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
        }

        private static void Keys_In(Form form, Keys keys)
        {
            // ProcessCmdKey reads the keys from keyData, so an empty Message is enough to reach
            // the form's shortcuts.
            Message message = new Message();
            UI.Call(form, "ProcessCmdKey", message, keys);
        }

        /// <summary>
        /// clipboard_max_count is 2 and clipboard_item_max_length is 100, so three copies leave two
        /// entries. The third is cut to 100 characters: "shopping list " is 14 characters, plus 86
        /// x.
        /// </summary>
        [Fact]
        public void Copied_texts_are_listed_newest_first_and_filtered()
        {
            UI.Run(() =>
            {
                data.Set("clipboard", "interval", "500");
                data.Set("clipboard", "clipboard_max_count", "2");
                data.Set("clipboard", "clipboard_item_max_length", "100");
                frmMain main = data.Start();
                foreach (string text in new[] { "oldest text", "meeting notes", "shopping list " + new string('x', 150) })
                {
                    Copy_Elsewhere(text);
                    // Only the first eight characters are compared, because the long third text is
                    // stored cut and would never match in full.
                    Assert.True(UI.Until(() => main.belnoto_clipboard.Count > 0 && main.belnoto_clipboard.Last().clipboard_text.StartsWith(text.Substring(0, 8))));
                }
                frmBelnotoClipboard form = new frmBelnotoClipboard(main);
                form.Show();
                UI.Pump(200);

                string cut = "shopping list " + new string('x', 86);
                Assert.Equal(new[] { "[Warning: text is trimmed at 100 characters.] " + cut, "meeting notes" }, Rows(form));
                // MEET matches meeting notes regardless of case.
                UI.Field<TextBox>(form, "txtEntry").Text = "MEET";
                Assert.Equal(new[] { "meeting notes" }, Rows(form));

                // The clear clipboard command must empty both the history and the system
                // clipboard, which xsel then reads back as empty.
                Belnoto_Data.Type(main, "clear clipboard");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                Assert.True(UI.Until(() => main.belnoto_clipboard.Count == 0));
                Assert.Equal("", Belnoto_Data.Run("xsel", "-b -o"));
            });
        }

        [Fact]
        public void Copy_puts_the_entry_on_the_clipboard_and_Remove_and_Clear_all_drop_entries()
        {
            UI.Run(() =>
            {
                // The grid shows three, two, one, and Down in the search box moves from row 0 to
                // row 1. Ctrl+C puts that row's text on the clipboard and closes the window.
                frmMain main = data.Start();
                main.tmrBelnotoClipboard.Enabled = false;
                foreach (string text in new[] { "one", "two", "three" })
                {
                    main.belnoto_clipboard.Add(new Belnoto_Clipboard { clipboard_text = text });
                }
                frmBelnotoClipboard form = new frmBelnotoClipboard(main);
                form.Show();
                UI.Pump(200);
                Belnoto_Data.Press(UI.Field<TextBox>(form, "txtEntry"), Keys.Down);
                Keys_In(form, Keys.Control | Keys.C);
                Assert.Equal("two", Clipboard.GetText());
                Assert.True(form.IsDisposed);

                // Opening the window takes the clipboard's text, the copied "two", as the newest.
                form = new frmBelnotoClipboard(main);
                form.Show();
                UI.Pump(200);
                Assert.Equal(new[] { "two", "three", "two", "one" }, Rows(form));
                // This time Down selects three. Removing it deletes that entry from the
                // oldest-first list, which leaves one, two, two.
                Belnoto_Data.Press(UI.Field<TextBox>(form, "txtEntry"), Keys.Down);
                UI.Call(form, "removeToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "one", "two", "two" }, main.belnoto_clipboard.Select(c => c.clipboard_text));
                Assert.Equal(new[] { "two", "two", "one" }, Rows(form));
                UI.Call(form, "clearAllToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(main.belnoto_clipboard);
            });
        }

        [Fact]
        public void Enter_pastes_the_entry_into_the_previous_window_and_gives_the_clipboard_back()
        {
            UI.Run(() =>
            {
                // The running monitor picks up the copied text (count 1). "older entry" is
                // inserted at index 0, the oldest, so it appears as row 1. xdotool then activates
                // the window named Clipboard Monitor and waits for it.
                frmMain main = data.Start();
                TextBox target = MainWindowTests.Target_Window();
                Clipboard.SetText("what was copied last");
                Assert.True(UI.Until(() => main.belnoto_clipboard.Count == 1));
                main.belnoto_clipboard.Insert(0, new Belnoto_Clipboard { clipboard_text = "older entry" });
                frmBelnotoClipboard form = new frmBelnotoClipboard(main);
                form.Show();
                Belnoto_Data.Run("xdotool", "search --sync --name \"^Clipboard Monitor$\" windowactivate --sync");
                UI.Pump(300);

                // Return in the grid pastes "older entry" into the window that was active before,
                // then puts the earlier clipboard text back. The history still has two entries, so
                // pasting adds none.
                Belnoto_Data.Press(UI.Field<TextBox>(form, "txtEntry"), Keys.Down);
                UI.Call(form, "dataGridView1_KeyDown", null, new KeyEventArgs(Keys.Return));

                Assert.True(UI.Until(() => target.Text == "older entry"), target.Text);
                Assert.Equal("what was copied last", Clipboard.GetText());
                Assert.Equal(2, main.belnoto_clipboard.Count);
            });
        }

        /// <summary>
        /// With clipboard_password_detection at 2, abc123 is shown as its first character, one star
        /// for each other character, and a note. ab1 and "just words" are shown as they are.
        /// </summary>
        [Fact]
        public void Potential_passwords_are_masked_and_shown_with_ctrl_S()
        {
            UI.Run(() =>
            {
                data.Set("clipboard", "clipboard_password_detection", "2");
                frmMain main = data.Start();
                main.tmrBelnotoClipboard.Enabled = false;
                foreach (string text in new[] { "abc123", "just words", "ab1" })
                {
                    main.belnoto_clipboard.Add(new Belnoto_Clipboard { clipboard_text = text });
                }
                frmBelnotoClipboard form = new frmBelnotoClipboard(main);
                form.Show();
                UI.Pump(200);
                Assert.Equal(new[] { "ab1", "just words", "a***** [Potential password hidden from this window only]" }, Rows(form));

                TextBox search = UI.Field<TextBox>(form, "txtEntry");
                // Two Downs select row 2, the masked entry. Ctrl+S shows it in full, and a second
                // Ctrl+S masks it again. Up then moves to "just words", a row with nothing hidden,
                // so Ctrl+S there only gives the message.
                Belnoto_Data.Press(search, Keys.Down);
                Belnoto_Data.Press(search, Keys.Down);
                Keys_In(form, Keys.Control | Keys.S);
                Assert.Equal("abc123", Rows(form)[2]);
                Keys_In(form, Keys.Control | Keys.S);
                Assert.StartsWith("a*****", Rows(form)[2]);

                Belnoto_Data.Press(search, Keys.Up);
                Keys_In(form, Keys.Control | Keys.S);
                Assert.Equal("Please right-click the value that has the potential password and then select this menu option again.", UI.messages.Single());
            });
        }

        [Fact]
        public void The_tab_option_is_saved_and_more_options_opens_the_clipboard_tab()
        {
            // Turning the Tab option on stores tab_to_toggle=1 in options.ini. With two rows, Tab
            // then moves from row 0 to row 1 and back to row 0.
            UI.Run(() =>
            {
                frmMain main = data.Start();
                main.tmrBelnotoClipboard.Enabled = false;
                main.belnoto_clipboard.Add(new Belnoto_Clipboard { clipboard_text = "a" });
                main.belnoto_clipboard.Add(new Belnoto_Clipboard { clipboard_text = "b" });
                frmBelnotoClipboard form = new frmBelnotoClipboard(main);
                form.Show();
                UI.Call(form, "useTabKeyToToggleRowsToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("1", data.INI("clipboard", "tab_to_toggle"));
                Keys_In(form, Keys.Tab);
                Assert.Equal(1, UI.Field<DataGridView>(form, "dataGridView1").CurrentRow.Index);
                Keys_In(form, Keys.Tab);
                Assert.Equal(0, UI.Field<DataGridView>(form, "dataGridView1").CurrentRow.Index);
                // A filter that leaves no row: Tab has no row to move to.
                UI.Field<TextBox>(form, "txtEntry").Text = "zzz";
                Keys_In(form, Keys.Tab);
                Assert.Null(UI.Field<DataGridView>(form, "dataGridView1").CurrentRow);

                // More options opens frmOptions already on its Clipboard tab.
                UI.Call(form, "moreOptionsToolStripMenuItem_Click", null, EventArgs.Empty);
                frmOptions options = Application.OpenForms.OfType<frmOptions>().Single();
                TabControl tabs = UI.Field<TabControl>(options, "tabControl1");
                Assert.Equal("Clipboard", tabs.SelectedTab.Text);
            });
        }

        /// <summary>
        /// A Work folder holding report and the text function greet; the macro login and the
        /// keyword tv with no folder; and the letter command g. greet's text and login's macro live
        /// in files of their own.
        /// </summary>
        private void Export_Data()
        {
            data.Write("labels.ini", "[labels]\r\n1-guid=g1\r\n1-path=Work\r\n1-parent=\r\n");
            data.Keywords("report", "/srv/report.pdf", "Work", "greet", "function:greet", "Work", "login", "macro", "", "tv", "/bin/tv", "");
            data.Write("text functions/Work_greet.txt", "Hello");
            data.Write("macros/login.kmcr", "{\"steps\":[]}");
            data.Write("lettercommands.ini", "[letters]\r\ng-url=https://search.example/?q=\r\ng-replacements=# >> %23,.\r\n");
        }

        private static string[] Cells(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        private static void Select(DataGridView grid, string name)
        {
            // Makes current the first row whose first cell equals name; First throws when no row
            // has that name.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == name).Cells[0];
        }

        [Fact]
        public void Export_lists_adds_and_removes_entries_and_refuses_one_twice()
        {
            UI.Run(() =>
            {
                Export_Data();
                data.Start();
                frmExport export = new frmExport();
                export.Show();
                DataGridView list = UI.Field<DataGridView>(export, "dataGridView1");
                DataGridView chosen = UI.Field<DataGridView>(export, "dataGridView2");
                // The folder comes first, then the entries in keywords.ini order, then the letter
                // commands, with each row's kind in the second column.
                Assert.Equal(new[] { "Work", "report", "greet", "login", "tv", "g" }, Cells(list, 0));
                Assert.Equal(new[] { "Belnoto folder", "keyword", "text function", "macro", "keyword", "letter command" }, Cells(list, 1));

                UI.Field<TextBox>(export, "txtEntry").Text = "gr";
                UI.Pump(500);
                Assert.Equal(new[] { "greet" }, Cells(list, 0));
                UI.Field<TextBox>(export, "txtEntry").Text = "";
                UI.Pump(500);

                // The arrow keys in the search box move the row that Add takes.
                for (int i = 0; i < 4; i++)
                {
                    Belnoto_Data.Press(UI.Field<TextBox>(export, "txtEntry"), Keys.Down);
                }
                // The double-click adds the current row, tv, even though the event names row 0.
                // Adding the folder Work adds its entries, report and greet, but not the folder
                // itself.
                UI.Call(export, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                Select(list, "Work");
                UI.Field<Button>(export, "btnAdd").PerformClick();
                Assert.Equal(new[] { "tv", "report", "greet" }, Cells(chosen, 0));

                // tv is already chosen, so a second Add is refused and the chosen list stays as it
                // was.
                Select(list, "tv");
                UI.Field<Button>(export, "btnAdd").PerformClick();
                Assert.Equal("The item, tv, has already been added.", UI.messages.Single());

                chosen.CurrentCell = chosen.Rows[0].Cells[0];
                UI.Field<Button>(export, "btnRemove").PerformClick();
                Assert.Equal(new[] { "report", "greet" }, Cells(chosen, 0));
            });
        }

        /// <summary>
        /// The kpack is a JSON array with one object per chosen entry, in the order they were
        /// added. Each object has entry, the_path, option_name and option_value.
        /// </summary>
        [Fact]
        public void Export_writes_a_kpack_with_each_entrys_options()
        {
            UI.Run(() =>
            {
                Export_Data();
                data.Start();
                frmExport export = new frmExport();
                export.Show();
                DataGridView list = UI.Field<DataGridView>(export, "dataGridView1");
                foreach (string name in new[] { "greet", "login", "g", "tv" })
                {
                    Select(list, name);
                    UI.Field<Button>(export, "btnAdd").PerformClick();
                }
                string kpack = data.home + "/entries.kpack";
                // Handles only the save dialog: it checks that the proposed file name starts with
                // belnoto_, replaces it with the kpack path and presses save. It returns false for
                // any other form.
                UI.handlers.Add(form =>
                {
                    if (form.GetType().Name != "DialogForm") return false;
                    FileDialog dialog = UI.Field<FileDialog>(form, "owner");
                    Assert.StartsWith("belnoto_", UI.Field<ComboBox>(dialog, "fileNameComboBox").Text);
                    UI.Field<ComboBox>(dialog, "fileNameComboBox").Text = kpack;
                    UI.Field<Button>(dialog, "openSaveButton").PerformClick();
                    return true;
                });
                UI.Field<Button>(export, "btnExport").PerformClick();

                Assert.True(export.IsDisposed);
                JArray entries = JArray.Parse(File.ReadAllText(kpack));
                Assert.Equal(new[] { "greet", "login", "g", "tv" }, entries.Select(e => (string)e["entry"]));
                // greet's option_value holds its text, and login's holds the macro file's content.
                // g's replacement pair is split into the name # and the value %23. tv, a plain
                // keyword, has no options.
                Assert.Equal("Hello", (string)entries[0]["option_value"][0]);
                Assert.Equal("{\"steps\":[]}", (string)entries[1]["option_value"][0]);
                Assert.Equal("#", (string)entries[2]["option_name"][0]);
                Assert.Equal("%23", (string)entries[2]["option_value"][0]);
                Assert.Equal("Work", (string)entries[0]["the_path"]);
                Assert.Empty(entries[3]["option_name"]);
            });
        }

        [Fact]
        public void A_text_function_without_its_file_stops_the_export()
        {
            // With greet's text file deleted, Export shows a message naming the missing file with
            // backslash separators, and the export window stays open.
            UI.Run(() =>
            {
                Export_Data();
                File.Delete(data.work + "/text functions/Work_greet.txt");
                data.Start();
                frmExport export = new frmExport();
                export.Show();
                DataGridView list = UI.Field<DataGridView>(export, "dataGridView1");
                Select(list, "greet");
                UI.Field<Button>(export, "btnAdd").PerformClick();
                UI.Field<Button>(export, "btnExport").PerformClick();

                Assert.StartsWith("The file that contains the text for this text function, " + data.work + "\\text functions\\Work_greet.txt, could not be found", UI.messages.Single());
                Assert.False(export.IsDisposed);
            });
        }
    }
}
