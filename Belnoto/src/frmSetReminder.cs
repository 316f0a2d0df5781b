/*
 * Sets a reminder for one note. The caller fills note_id, note_text and note_html before showing
 * the dialog. Load shows the note's text on its colour, fills the repeat list and proposes a time
 * one hour ahead. OK joins the two pickers into one time to the minute and passes it, with the
 * type and interval, to Globals.notes_set_reminder. It then hides each open note window with that
 * id and closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// Sets a note's reminder (the note menu's Set reminder): its time and whether it repeats.
    /// The note hides until the reminder is due.
    /// </summary>
    public partial class frmSetReminder : Form
    {
        /// <summary>
        /// The reminder types by number less one: type 1 is once, the others repeat.
        /// </summary>
        public static readonly string[] reminder_types = { "Once", "Every day", "Every week", "Every month", "Every year" };

        /// <summary>
        /// Compared with frmNote.UniqueID and passed on as a string.
        /// </summary>
        public int note_id;
        public string note_text = "";
        public string note_html = "";

        public frmSetReminder()
        {
            InitializeComponent();
        }

        private void frmSetReminder_Load(object sender, EventArgs e)
        {
            lblNote.Text = note_text;
            try
            {
                // If the colour string cannot be parsed, the exception is swallowed and the label
                // keeps its default colour.
                lblNote.BackColor = ColorTranslator.FromHtml(note_html);
            }
            catch (Exception)
            {
            }
            cmbType.Items.AddRange(reminder_types);
            // This selection raises SelectedIndexChanged, which disables nudEvery because "Once"
            // has no interval.
            cmbType.SelectedIndex = 0;
            DateTime in_an_hour = DateTime.Now.AddHours(1);
            // The date and the time come from separate pickers. At 23:30, for example, the date
            // picker shows tomorrow and the time picker shows 00:30.
            dtpDate.Value = in_an_hour.Date;
            dtpTime.Value = in_an_hour;
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudEvery.Enabled = (cmbType.SelectedIndex > 0);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the date part of dtpDate and the hour and minute of dtpTime are used, so
            // seconds are always 0.
            DateTime due = dtpDate.Value.Date.Add(new TimeSpan(dtpTime.Value.Hour, dtpTime.Value.Minute, 0));
            int type = cmbType.SelectedIndex + 1;
            // Only a one-off reminder must lie in the future. A repeating one may start in the
            // past.
            if (type == 1 && due <= DateTime.Now)
            {
                MessageBox.Show("Please choose a time in the future for this reminder.", "Belnoto Desktop");
                return;
            }
            // A return of 0 counts as failure. nudEvery is limited to 1–99 by its Minimum and
            // Maximum.
            if (Globals.notes_set_reminder(type, due.Year, due.Month, due.Day, due.Hour, due.Minute, 0, note_id.ToString(), 1, (int)nudEvery.Value) == 0)
            {
                MessageBox.Show("The Belnoto Desktop configuration file could not be modified. Please make sure you have read and write access to the " + Globals.WorkPath + "\\notes directory and all subfolders.", "Belnoto Desktop");
                return;
            }
            foreach (frmNote note in Globals.notes_open_notes().Where(n => n.UniqueID == note_id))
            {
                note.Visible = false;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
