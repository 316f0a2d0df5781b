/*
 * Drives the add/edit form, its folder picker and the folder manager through their handlers, then
 * checks both the lists in Globals and the ini and text files written under the test's data
 * folder. Each test writes its starting files through Belnoto_Data before calling Start. Keywords
 * written by Keywords are numbered from 1 in argument order, so "2-path" in an assertion is the
 * second triple passed. A text function's file is named from its folder path with slashes turned
 * into underscores, then an underscore and the name; with no folder it is the bare name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// The add/edit form and the Belnoto folder screens.
    /// </summary>
    public class AddAndFolderTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own data
        /// folder with the default options.ini, and Globals.WorkPath is set to it.
        /// </summary>
        private readonly Belnoto_Data data = new Belnoto_Data();

        private static void Click(Form form, string button)
        {
            UI.Click(form, button);
        }

        /// <summary>
        /// Typing "add" and Return opens frmAdd. Two new folders made one after the other nest, so
        /// "Accounts" lands under the just-made "Work". labels.ini links the child to its parent by
        /// guid, not by path.
        /// </summary>
        [Fact]
        public void Add_makes_a_keyword_in_a_new_folder_that_the_popup_finds()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                Belnoto_Data.Type(main, "add");
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                frmAdd add = Application.OpenForms.OfType<frmAdd>().Single();
                add.txtName.Text = "budget";
                add.txtTarget.Text = "/srv/budget.ods";

                Click(add, "btnFolder");
                // The folder picker may be owned by the add form or only be among the open forms;
                // the test takes either.
                frmFolders folders = add.OwnedForms.OfType<frmFolders>().FirstOrDefault() ?? Application.OpenForms.OfType<frmFolders>().Single();
                UI.Field<TextBox>(folders, "txtNewFolder").Text = "Work";
                Click(folders, "btnNewFolder");
                UI.Field<TextBox>(folders, "txtNewFolder").Text = "Accounts";
                Click(folders, "btnNewFolder");
                Assert.Equal("Work/Accounts", folders.txtFolderForThisEntry.Text);
                Click(folders, "btnOK");
                Assert.Equal("Work/Accounts", add.txtFolder.Text);
                Click(add, "btnOK");

                Assert.True(add.IsDisposed);
                Assert.Equal("Work/Accounts", data.INI("labels", "2-path", "labels.ini"));
                Assert.Equal(data.INI("labels", "1-guid", "labels.ini"), data.INI("labels", "2-parent", "labels.ini"));
                Assert.Equal("/srv/budget.ods", data.INI("keywords", "1-target", "keywords.ini"));
                Assert.Equal("Work/Accounts", data.INI("keywords", "1-path", "keywords.ini"));

                // "work" lists the folder and then its subfolder. Down moves to the second row,
                // and Return opens Work/Accounts, whose only entry is budget.
                Belnoto_Data.Type(main, "bud");
                Assert.Equal("budget", main.popup.autocomplete_match_list.Single().row_name);
                Belnoto_Data.Type(main, "work");
                Assert.Equal(new[] { "Work", "Work/Accounts" }, main.popup.autocomplete_match_list.Select(m => m.row_name));
                Belnoto_Data.Press(main.txtEntry, Keys.Down);
                Belnoto_Data.Press(main.txtEntry, Keys.Return);
                Assert.Equal("budget", main.popup.autocomplete_match_list.Single().row_name);
            });
        }

        /// <summary>
        /// Three refusals in turn: no name, a target of one space, and MAIL against the existing
        /// mail in the same top-level folder. So the blank target counts as empty, and the
        /// duplicate check ignores case.
        /// </summary>
        [Fact]
        public void An_empty_name_or_target_and_a_name_taken_in_the_folder_are_refused()
        {
            UI.Run(() =>
            {
                data.Keywords("mail", "https://mail.example", "");
                frmMain main = data.Start();
                frmAdd add = new frmAdd(main);
                add.Show();

                add.txtTarget.Text = "/bin/true";
                Click(add, "btnOK");
                add.txtName.Text = "tool";
                add.txtTarget.Text = " ";
                Click(add, "btnOK");
                add.txtName.Text = "MAIL";
                add.txtTarget.Text = "/bin/true";
                Click(add, "btnOK");
                // The form must stay open and the keyword list must still hold only mail, so none
                // of the three tries saved anything.
                UI.Pump(300);

                Assert.Equal(new[] {
                    "Please type a name for this entry.",
                    "Please type the target of this keyword: the program, file, folder or web address it launches.",
                    "There is already an entry named MAIL in this Belnoto folder. Please choose another name." }, UI.messages);
                Assert.False(add.IsDisposed);
                Assert.Equal(new[] { "mail" }, Globals.Keyword_List.Select(k => k.name));
            });
        }

        /// <summary>
        /// Saving a text function stores its target as "function:" plus its name, and stores the
        /// text in its own file with no folder prefix, since no folder was chosen.
        /// </summary>
        [Fact]
        public void A_text_function_is_added_from_the_clipboard_history()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                main.belnoto_clipboard.Add(new Belnoto_Clipboard { clipboard_text = "Kind regards, Ann" });
                frmBelnotoClipboard clipboard = new frmBelnotoClipboard(main);
                clipboard.Show();
                UI.Pump(200);
                Click(clipboard, "btnAddTextFunction");

                frmAdd add = Application.OpenForms.OfType<frmAdd>().Single();
                Assert.Equal("Kind regards, Ann", add.txtTextFunction.Text);
                add.txtName.Text = "sign";
                Click(add, "btnOK");
                Assert.Equal("function:sign", data.INI("keywords", "1-target", "keywords.ini"));
                Assert.Equal("Kind regards, Ann", data.Read("text functions/sign.txt"));
            });
        }

        /// <summary>
        /// Starts from a text function in no folder, stored in greet.txt, and an empty Letters
        /// folder. The popup's change item opens frmAdd with the text read from that file.
        /// </summary>
        [Fact]
        public void Editing_moves_a_text_function_between_folders_and_keeps_its_text()
        {
            UI.Run(() =>
            {
                data.Keywords("greet", "function:greet", "");
                data.Write("text functions/greet.txt", "Hello");
                data.Write("labels.ini", "[labels]\r\n1-guid=g1\r\n1-path=Letters\r\n1-parent=\r\n");
                frmMain main = data.Start();
                Belnoto_Data.Type(main, "greet");
                UI.Call(main.popup, "changeToolStripMenuItem_Click", null, EventArgs.Empty);
                frmAdd add = Application.OpenForms.OfType<frmAdd>().Single();
                Assert.Equal("Hello", add.txtTextFunction.Text);

                // Moving it into Letters renames its file to Letters_greet.txt and writes the
                // edited text there; the old greet.txt must be gone.
                add.txtFolder.Text = "Letters";
                add.txtTextFunction.Text = "Hello there";
                Click(add, "btnOK");

                Assert.Equal("Letters", Globals.Keyword_List.Single().path);
                Assert.False(File.Exists(data.work + "/text functions/greet.txt"));
                Assert.Equal("Hello there", data.Read("text functions/Letters_greet.txt"));
            });
        }

        /// <summary>
        /// Each letter has a -url key and a -replacements key. Replacements are pairs written as
        /// text, " &gt;&gt; ", replacement, and each pair ends with ",.". The list shows "letter:
        /// url".
        /// </summary>
        [Fact]
        public void Letter_commands_are_listed_added_and_removed()
        {
            UI.Run(() =>
            {
                data.Write("lettercommands.ini", "[letters]\r\ns-url=https://shop.example/?q=\r\ns-replacements=# >> %23,.@ >> %40,.\r\n");
                frmMain main = data.Start();
                frmAdd add = new frmAdd(main);
                add.Show();
                ListBox list = UI.Field<ListBox>(add, "lstLetterCommands");
                Assert.Equal("s: https://shop.example/?q=", list.Items[0]);
                list.SelectedIndex = 0;
                Assert.Equal("# >> %23,.@ >> %40,.", UI.Field<TextBox>(add, "txtLetterReplacements").Text);

                // W is saved under the lowercased key w-url. "  >> _,." splits at " >> " into a
                // single space replaced by an underscore.
                UI.Field<TextBox>(add, "txtLetter").Text = "W";
                UI.Field<TextBox>(add, "txtLetterURL").Text = "https://wiki.example/";
                UI.Field<TextBox>(add, "txtLetterReplacements").Text = "  >> _,.";
                Click(add, "btnSaveLetterCommand");
                Assert.Equal("https://wiki.example/", data.INI("letters", "w-url", "lettercommands.ini"));
                Assert.Equal(new[] { " " }, Globals.Letter_Commands.Single(c => c.name == "w").replace_this);

                // Row 0 is still s after w is added. Removing it clears s-url and drops s from
                // Globals.Letter_Commands.
                list.SelectedIndex = 0;
                Click(add, "btnRemoveLetterCommand");
                Assert.Equal("", data.INI("letters", "s-url", "lettercommands.ini"));
                Assert.Equal(new[] { "w" }, Globals.Letter_Commands.Select(c => c.name));
            });
        }

        /// <summary>
        /// report is in Work, greet is in its subfolder Work/Old, and tv is in Home. Deleting Work
        /// must also drop Work/Old, leave report and greet with no folder, and leave tv alone.
        /// </summary>
        [Fact]
        public void Deleting_a_folder_leaves_its_entries_without_a_folder_and_moves_their_files()
        {
            UI.Run(() =>
            {
                data.Write("labels.ini", "[labels]\r\n1-guid=g1\r\n1-path=Work\r\n1-parent=\r\n2-guid=g2\r\n2-path=Work/Old\r\n2-parent=g1\r\n3-guid=g3\r\n3-path=Home\r\n3-parent=\r\n");
                data.Keywords("report", "/srv/report.pdf", "Work", "greet", "function:greet", "Work/Old", "tv", "/bin/tv", "Home");
                data.Write("text functions/Work_Old_greet.txt", "Hi");
                frmMain main = data.Start();
                frmAdd add = new frmAdd(main);
                add.Show();
                add.txtFolder.Text = "Work";
                Click(add, "btnFolder");
                frmFolders folders = Application.OpenForms.OfType<frmFolders>().Single();
                Click(folders, "btnManageFolders");
                frmManageFolders manage = Application.OpenForms.OfType<frmManageFolders>().Single();
                manage.dataGridView1.CurrentCell = manage.dataGridView1.Rows[0].Cells[0];
                Click(manage, "btnDelete");

                frmRemoveFolder remove = Application.OpenForms.OfType<frmRemoveFolder>().Single();
                Assert.Equal("Work", remove.folder_path_to_delete);
                // The confirm window lists the subfolder first, then every entry in Work or under
                // it; tv is not listed.
                Assert.Equal(new[] { "Work/Old", "report", "greet" }, remove.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()));
                remove.btnDelete.PerformClick();
                UI.Pump(200);

                // greet's file Work_Old_greet.txt becomes greet.txt now that it has no folder. The
                // open folder picker and the add form both drop the deleted Work.
                Assert.Equal(new[] { "Home" }, Globals.Keyword_Folders.Select(f => f.path));
                Assert.Equal(new[] { "", "", "Home" }, Globals.Keyword_List.Select(k => k.path));
                Assert.Equal("", data.INI("keywords", "2-path", "keywords.ini"));
                Assert.Equal("Hi", data.Read("text functions/greet.txt"));
                Assert.Equal(new[] { "Home" }, folders.lstExistingLabels.Items.Cast<string>());
                Assert.Equal("", add.txtFolder.Text);
            });
        }
    }
}
