/*
 * Drives the notes feature through its forms and checks both what is on screen and the files in
 * the work folder. Each note has a .txt file for its text and an .ini file for its properties
 * under notes/, and reminders share one reminders.ini. Most tests create notes by typing a "note
 * ..." command into the main window's entry box and pressing Return. They then act through
 * menu-item click handlers invoked by name and read results back through the data helper's INI
 * reader. Reminder slots are numbered from 1, with keys such as "1-noteid" and "1-time", and an
 * empty noteid is read back where a slot holds no reminder.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// Notes and their reminders.
    /// </summary>
    public class NoteTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own data helper, and its
        /// work folder is where notes/ is read and written.
        /// </summary>
        private readonly Belnoto_Data data = new Belnoto_Data();
        /// <summary>
        /// Relative path of the reminders INI, passed as the file argument to data.INI and data.Set
        /// for the [reminders] section.
        /// </summary>
        private const string reminders = "notes/settings/reminders.ini";

        /// <summary>
        /// Creates a note the way a user would, then finds the one open note whose text matches.
        /// Single throws if none or two notes share that text. It waits until the note's .ini
        /// exists so that later INI reads see saved data.
        /// </summary>
        private frmNote New_Note(frmMain main, string text)
        {
            Belnoto_Data.Type(main, "note " + text);
            Belnoto_Data.Press(main.txtEntry, Keys.Return);
            frmNote note = Globals.notes_open_notes().Single(n => n.txtNote.Text == text);
            Assert.True(UI.Until(() => File.Exists(data.work + "/notes/" + note.UniqueID + ".ini")));
            return note;
        }

        /// <summary>
        /// Calls the handler named item + "ToolStripMenuItem_Click", so "hideNote" calls
        /// hideNoteToolStripMenuItem_Click. It then pumps messages for 100 ms so the click's
        /// effects are in place before the caller asserts.
        /// </summary>
        private static void Menu(frmNote note, string item)
        {
            UI.Call(note, item + "ToolStripMenuItem_Click", null, EventArgs.Empty);
            UI.Pump(100);
        }

        /// <summary>
        /// Parses the slot's stored time in the fixed format yyyy-MM-dd HH:mm:ss with the invariant
        /// culture; ParseExact throws if the key is empty or in another format.
        /// </summary>
        private DateTime Reminder_Time(int slot)
        {
            return DateTime.ParseExact(data.INI("reminders", slot + "-time", reminders), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void A_new_note_is_saved_and_shown_again_after_a_restart()
        {
            int id = 0;
            // Two addresses on one line plus a second line give the link splitting something to
            // separate.
            string text = "see http://a.example http://b.example\nlater";
            UI.Run(() =>
            {
                frmNote note = New_Note(data.Start(), "hello");
                id = note.UniqueID;
                note.txtNote.Text = text;
                // Waits for the edited text to reach the .txt file before this run ends, so the
                // next start loads it.
                UI.Until(() => File.ReadAllText(data.work + "/notes/" + id + ".txt") == text);
            });
            UI.Run(() =>
            {
                data.Start();
                // Only the note made in the first run exists in this work folder, so Single finds
                // exactly it.
                frmNote note = Globals.notes_open_notes().Single();
                Assert.Equal(id, note.UniqueID);
                Assert.Equal(text, note.lblNote.Text);
                Assert.True(note.Visible);
                // Each address is a link of its own, up to the space or the end of its line.
                Assert.Equal(new[] { "http://a.example", "http://b.example" }, note.lblNote.Links.Cast<LinkLabel.Link>().Select(l => (string)l.LinkData));
            });
            // A note file that cannot be read at start is left as it is, not saved over empty.
            UI.Run(() =>
            {
                // FileShare.None keeps the .txt locked for the whole of data.Start, so reading the
                // note fails while notes load.
                using (new FileStream(data.work + "/notes/" + id + ".txt", FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    data.Start();
                }
                // Each open note is resized and a second of messages is pumped before the file is
                // checked, so any save the change led to would already have happened.
                foreach (frmNote note in Globals.notes_open_notes())
                {
                    note.Width += 10;
                }
                UI.Pump(1000);
                // Exactly one message box is expected, and its text must begin this way.
                Assert.StartsWith("Belnoto Desktop could not read the note ", UI.messages.Single());
                Assert.Equal(text, File.ReadAllText(data.work + "/notes/" + id + ".txt"));
            });
        }

        [Fact]
        public void A_note_made_in_the_run_switches_to_a_long_note_and_back_with_its_text_and_look()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                frmNote alpha = New_Note(main, "Alpha note");
                // A second note stays open beside alpha while it switches; every check below is on
                // alpha only.
                New_Note(main, "Gamma note");
                string ini = "notes/" + alpha.UniqueID + ".ini";
                // The stored backcolor, the bounds and the editor's Top are taken before switching
                // so the switch back can be compared with them.
                string backcolor = data.INI("properties", "backcolor", ini);
                Rectangle sticky = alpha.Bounds;

                int editor_top = alpha.txtNote.Top;
                Menu(alpha, "switchToLongNote");
                UI.Pump(700);
                Assert.Equal("Alpha note", alpha.txtNote.Text);
                // In long-note mode the window keeps its top-left corner but takes a fixed 360 by
                // 260 size and the #2B2F36 back colour.
                Assert.Equal(new Rectangle(sticky.Location, new Size(360, 260)), alpha.Bounds);
                Assert.Equal(ColorTranslator.FromHtml("#2B2F36"), alpha.BackColor);

                // The same menu item toggles, so this second call switches back to the sticky
                // look.
                Menu(alpha, "switchToLongNote");
                UI.Pump(700);
                Assert.Equal("Alpha note", alpha.txtNote.Text);
                Assert.Equal(sticky.Location, alpha.Location);
                Assert.Equal("Alpha note", File.ReadAllText(data.work + "/notes/" + alpha.UniqueID + ".txt"));
                // After switching back, the .ini backcolor equals the value read before the first
                // switch, so the long note's dark colour does not stay in the file.
                Assert.Equal(backcolor, data.INI("properties", "backcolor", ini));
                Assert.Equal(editor_top, alpha.txtNote.Top);

                // Ctrl+L switches too, and the menu then switches back.
                UI.Call(alpha, "txtNote_KeyDown", alpha.txtNote, new KeyEventArgs(Keys.Control | Keys.L));
                UI.Pump(700);
                // long_note is the flag the key handler and the menu item both flip.
                Assert.True(alpha.long_note);
                Menu(alpha, "switchToLongNote");
                UI.Pump(700);
                Assert.False(alpha.long_note);
                Assert.Equal(editor_top, alpha.txtNote.Top);
            });
        }

        [Fact]
        public void Note_options_change_the_open_notes_colour_font_and_sound()
        {
            UI.Run(() =>
            {
                frmNote note = New_Note(data.Start(), "colours");
                // The options window is given the note's UniqueID, and its controls are then set
                // directly before OK is clicked.
                frmNoteOptions options = new frmNoteOptions { note_id = note.UniqueID };
                options.Show();
                // Index 2 of the colour list is the entry saved as backcolor #CDE4F7 with image
                // blue.png, as the INI checks below show.
                options.cmbColor.SelectedIndex = 2;
                options.lblPreview.ForeColor = Color.DarkRed;
                options.lblPreview.Font = new Font("Arial", 14, FontStyle.Bold | FontStyle.Italic);
                options.chkSound.Checked = true;
                options.txtSoundFile.Text = "/usr/share/sounds/bell.wav";
                UI.Field<Button>(options, "btnOK").PerformClick();
                UI.Pump(200);

                string ini = "notes/" + note.UniqueID + ".ini";
                Assert.Equal("#CDE4F7", data.INI("properties", "backcolor", ini));
                Assert.Equal("blue.png", data.INI("properties", "image", ini));
                Assert.Equal("True", data.INI("properties", "bold", ini));
                Assert.Equal("1", data.INI("properties", "sound", ini));
                // Looked up afresh among the open notes rather than reusing note, and it must be
                // the only open note.
                frmNote reopened = Globals.notes_open_notes().Single();
                Assert.Equal(ColorTranslator.FromHtml("#CDE4F7").ToArgb(), reopened.BackColor.ToArgb());
                Assert.True(reopened.lblNote.Font.Bold && reopened.lblNote.Font.Italic);
                // SizeInPoints is compared because the font was built with size 14 in the default
                // unit, points.
                Assert.Equal(14, reopened.lblNote.Font.SizeInPoints);
                Assert.Equal(Color.DarkRed.ToArgb(), reopened.lblNote.ForeColor.ToArgb());
                // SaveNote is called by reflection with false, after which the stored font name
                // must match the editor's font.
                UI.Call(reopened, "SaveNote", false);
                Assert.Equal(reopened.txtNote.Font.Name, data.INI("properties", "font", ini));
            });
        }

        [Fact]
        public void A_reminder_hides_the_note_until_it_is_due_then_shows_it_on_top_with_its_sound()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                frmNote note = New_Note(main, "call Bob");
                // Sound, looping and a sound file path are written into the note's .ini before the
                // reminder is set, so they apply when it fires.
                data.Set("properties", "sound", "1", "notes/" + note.UniqueID + ".ini");
                data.Set("properties", "sound_loop", "1", "notes/" + note.UniqueID + ".ini");
                data.Set("properties", "sound_file", data.work + "/missing.wav", "notes/" + note.UniqueID + ".ini");
                Menu(note, "setReminder");
                frmSetReminder reminder = Application.OpenForms.OfType<frmSetReminder>().Single();
                // Due one minute ahead: the date picker takes the date part and the time picker
                // the full value.
                DateTime due = DateTime.Now.AddMinutes(1);
                reminder.dtpDate.Value = due.Date;
                reminder.dtpTime.Value = due;
                UI.Field<Button>(reminder, "btnOK").PerformClick();

                Assert.False(note.Visible);
                Assert.Equal(note.UniqueID.ToString(), data.INI("reminders", "1-noteid", reminders));
                // The stored time drops the seconds, so a due time of 10:15:42 is saved as
                // 10:15:00.
                Assert.Equal(due.ToString("yyyy-MM-dd HH:mm:00"), data.INI("reminders", "1-time", reminders));
                // A timer tick now, before the time is due, must leave every note hidden.
                UI.Call(main, "tmrReminders_Tick", null, EventArgs.Empty);
                Assert.DoesNotContain(Globals.notes_open_notes(), n => n.Visible);

                // A minute later, as the reminders timer sees it.
                data.Set("reminders", "1-time", DateTime.Now.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), reminders);
                // The running timer gets up to 8000 ms to notice the past-due time and show the
                // note.
                Assert.True(UI.Until(() => Globals.notes_open_notes().Any(n => n.Visible), 8000));
                frmNote shown = Globals.notes_open_notes().Single(n => n.Visible);
                Assert.True(shown.TopMost);
                Assert.Equal("call Bob", shown.lblNote.Text);
                // The loop flag is still false while the note is first shown, and a left
                // mouse-down on its label sets it true.
                Assert.False(Globals.sound_done_looping);
                // Firing clears the slot's noteid and sets the note's hiddenreminder back to 0.
                Assert.Equal("", data.INI("reminders", "1-noteid", reminders));
                Assert.Equal("0", data.INI("properties", "hiddenreminder", "notes/" + note.UniqueID + ".ini"));
                UI.Call(shown, "lblNote_MouseDown", shown.lblNote, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(Globals.sound_done_looping);
            });
        }

        [Fact]
        public void Snooze_and_custom_snooze_set_the_reminder_time()
        {
            UI.Run(() =>
            {
                frmNote note = New_Note(data.Start(), "stretch");
                DateTime before = DateTime.Now;
                // The "minutes" item hides the note and stores a time two minutes ahead in slot 1.
                // The lower bound sits 60 seconds below to allow for the seconds cut from the
                // stored time.
                Menu(note, "minutes");
                Assert.False(note.Visible);
                Assert.InRange(Reminder_Time(1), before.AddMinutes(2).AddSeconds(-60), before.AddMinutes(2));

                foreach (string typed in new[] { "1h30m", "abc", "45m" })
                {
                    // Each pass registers a handler that fills the next input dialog with the
                    // typed text and presses OK; it returns false for any other form.
                    UI.handlers.Add(form =>
                    {
                        frmInputBoxDialog input = form as frmInputBoxDialog;
                        if (input == null) return false;
                        input.txtText.Text = typed;
                        UI.Field<Button>(input, "btnOK").PerformClick();
                        return true;
                    });
                    before = DateTime.Now;
                    Menu(note, "custom");
                    // Only 1h30m, which is 90 minutes, is checked inside the loop. "abc" is
                    // rejected with the message checked after the loop, and 45m leaves slot 1 at
                    // 45 minutes after the last before.
                    if (typed == "1h30m")
                    {
                        Assert.InRange(Reminder_Time(1), before.AddMinutes(90).AddSeconds(-60), before.AddMinutes(90));
                    }
                }
                Assert.Equal("Could not understand abc. Please specify 'h' for hours or 'm' for minutes." + Environment.NewLine + "Examples: 2h, 3h, 25m, 1h30m", UI.messages.Single());
                Assert.InRange(Reminder_Time(1), before.AddMinutes(45).AddSeconds(-60), before.AddMinutes(45));
                // Every snooze reused slot 1, so slot 2 stays empty.
                Assert.Equal("", data.INI("reminders", "2-noteid", reminders));
            });
        }

        [Fact]
        public void View_reminders_lists_them_and_removes_one()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                frmNote first = New_Note(main, "first");
                frmNote second = New_Note(main, "second");
                DateTime later = DateTime.Now.AddDays(1);
                // The two reminders differ in their last argument, 0 for first and 1 for second,
                // and the list shows "Every day" only for the second.
                Globals.notes_set_reminder(1, later.Year, later.Month, later.Day, 9, 30, 0, first.UniqueID.ToString(), 1, 0);
                Globals.notes_set_reminder(2, later.Year, later.Month, later.Day, 8, 0, 0, second.UniqueID.ToString(), 1, 1);
                Menu(first, "viewReminders");
                frmNoteReminders list = Application.OpenForms.OfType<frmNoteReminders>().Single();

                // Rows follow slot order, not due time: second is due earlier at 08:00, yet it
                // comes after first.
                Assert.Equal(new[] { "first", "second" }, list.lstReminders.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Every day", list.lstReminders.Items[1].SubItems[2].Text);
                Assert.Equal(later.ToString("yyyy-MM-dd") + " 09:30:00", list.lstReminders.Items[0].SubItems[1].Text);

                list.lstReminders.Items[0].Selected = true;
                // Removing the slot 1 row moves second's reminder down into slot 1 and resets
                // first's hiddenreminder to 0.
                UI.Field<Button>(list, "btnRemove").PerformClick();
                Assert.Equal(new[] { "second" }, list.lstReminders.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(second.UniqueID.ToString(), data.INI("reminders", "1-noteid", reminders));
                Assert.Equal("0", data.INI("properties", "hiddenreminder", "notes/" + first.UniqueID + ".ini"));
            });
        }

        [Fact]
        public void Hide_show_on_top_and_delete_act_on_the_notes()
        {
            UI.Run(() =>
            {
                frmMain main = data.Start();
                frmNote first = New_Note(main, "first");
                frmNote second = New_Note(main, "second");

                // Hiding writes hidden=1 to the note's .ini, and showHiddenNotes shows both notes
                // and writes hidden=0.
                Menu(first, "hideNote");
                Assert.False(first.Visible);
                Assert.Equal("1", data.INI("properties", "hidden", "notes/" + first.UniqueID + ".ini"));
                Menu(second, "hideAllNotes");
                Assert.False(second.Visible);
                Menu(second, "showHiddenNotes");
                Assert.True(first.Visible && second.Visible);
                Assert.Equal("0", data.INI("properties", "hidden", "notes/" + first.UniqueID + ".ini"));

                // Called from one note, this makes every open note TopMost and stores on_top=1 in
                // the other note's file too.
                Menu(first, "keepAllNotesOnTop");
                Assert.True(first.TopMost && second.TopMost);
                Assert.Equal("1", data.INI("properties", "on_top", "notes/" + second.UniqueID + ".ini"));

                // Deleting disposes the form and removes both its .txt and .ini files.
                Menu(second, "deleteNote");
                Assert.True(second.IsDisposed);
                Assert.False(File.Exists(data.work + "/notes/" + second.UniqueID + ".txt"));
                Assert.False(File.Exists(data.work + "/notes/" + second.UniqueID + ".ini"));
            });
        }
    }
}
