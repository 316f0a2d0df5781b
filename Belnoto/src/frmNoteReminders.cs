/*
 * Lists the reminders stored in reminders.ini and lets the user remove one or dismiss a repeating
 * one. Fill_Reminders rebuilds the list, and each row's Tag holds the note id and repeat type.
 * Selected_Reminder returns that Tag to the selection handler and to both buttons. After either
 * action the list is rebuilt, which also disables both buttons until the user selects a row again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// The reminders of notes\settings\reminders.ini with their note's text, time and repeat.
    /// A reminder can be removed, and a repeating one dismissed until it is due again.
    /// </summary>
    public partial class frmNoteReminders : Form
    {
        public frmNoteReminders()
        {
            InitializeComponent();
        }

        private void frmNoteReminders_Load(object sender, EventArgs e)
        {
            Fill_Reminders();
        }

        private void Fill_Reminders()
        {
            string reminders_ini = Globals.WorkPath + "\\notes\\settings\\reminders.ini";
            lstReminders.Items.Clear();
            // Entries are numbered from 1 ("1-noteid", "2-noteid", and so on) and read until the
            // first missing or zero id, with no upper limit.
            for (int i = 1; ; i++)
            {
                int note_id = Globals.ReadIntFromINI("reminders", i + "-noteid", reminders_ini, 0);
                if (note_id == 0)
                {
                    break;
                }
                string text = "";
                try
                {
                    // Line breaks become spaces so the text fits one row. A missing file raises an
                    // IOException and leaves the text empty.
                    text = File.ReadAllText(Globals.WorkPath + "\\notes\\" + note_id + ".txt").Replace(Environment.NewLine, " ");
                }
                catch (IOException)
                {
                }
                // A missing type reads as 1, which cannot be dismissed.
                int type = Globals.ReadIntFromINI("reminders", i + "-type", reminders_ini, 1);
                // The type is a 1-based index into frmSetReminder.reminder_types, so type 3 shows
                // reminder_types[2]. Types out of that range are shown as their number.
                ListViewItem item = new ListViewItem(new string[] { text, Globals.ReadINI("reminders", i + "-time", reminders_ini), (type >= 1 && type <= frmSetReminder.reminder_types.Length) ? frmSetReminder.reminder_types[type - 1] : type.ToString() });
                item.Tag = new int[] { note_id, type };
                lstReminders.Items.Add(item);
            }
            btnRemove.Enabled = false;
            btnDismiss.Enabled = false;
        }

        private int[] Selected_Reminder()
        {
            // Null when no row is selected. MultiSelect is off, so at most one row can be.
            return (lstReminders.SelectedItems.Count > 0) ? (int[])lstReminders.SelectedItems[0].Tag : null;
        }

        private void lstReminders_SelectedIndexChanged(object sender, EventArgs e)
        {
            int[] reminder = Selected_Reminder();
            btnRemove.Enabled = (reminder != null);
            // Only types above 1 can be dismissed, the same test btnDismiss_Click repeats.
            btnDismiss.Enabled = (reminder != null && reminder[1] > 1);
        }

        /// <summary>
        /// Removes the reminder; its note, hidden until the reminder, shows again.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int[] reminder = Selected_Reminder();
            if (reminder == null)
            {
                return;
            }
            Globals.notes_remove_reminder(reminder[0]);
            // Clears the note's hiddenreminder flag in its own ini before the note is shown.
            Globals.WriteINI("properties", "hiddenreminder", "0", Globals.WorkPath + "\\notes\\" + reminder[0] + ".ini");
            // An open window of the note is reused, otherwise a new one is created with the first
            // open frmMain, or null.
            frmNote note = Globals.notes_open_notes().FirstOrDefault(n => n.UniqueID == reminder[0]);
            if (note == null)
            {
                note = new frmNote(reminder[0], true, false, Application.OpenForms.OfType<frmMain>().FirstOrDefault());
            }
            note.Show();
            Fill_Reminders();
        }

        /// <summary>
        /// Dismisses a repeating reminder: its note hides until the reminder is due again.
        /// </summary>
        private void btnDismiss_Click(object sender, EventArgs e)
        {
            int[] reminder = Selected_Reminder();
            // The type check is repeated because the handler can run apart from the button's
            // enabled state.
            if (reminder == null || reminder[1] <= 1)
            {
                return;
            }
            Globals.notes_delete_note(reminder[0]);
            // Open windows of the note are hidden, not closed.
            foreach (frmNote note in Globals.notes_open_notes().Where(n => n.UniqueID == reminder[0]))
            {
                note.Visible = false;
            }
            Fill_Reminders();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
