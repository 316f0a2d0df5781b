/*
 * Loads one note's stored colour, text style and reminder sound into the dialog, lets the user
 * change them and writes them back to the note's own ini file. On load the colours of the current
 * theme are read from the notes ini into theme_colors and cmbColor in the same order, so one combo
 * index names one colour for both the preview and the save. Text colour and font are edited
 * directly on lblPreview, and OK saves whatever that label shows. OK closes any open window of the
 * note before writing and opens a new one afterwards only if one had been open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Belnoto
{
    /// <summary>
    /// A note's look and sound, kept in notes\&lt;id&gt;.ini as frmNote reads them: its colour
    /// with the theme image, text colour, font and style, and the reminder sound.
    /// </summary>
    public partial class frmNoteOptions : Form
    {
        /// <summary>
        /// Must be set before the form loads, because Note_INI builds every read and write path
        /// from it.
        /// </summary>
        public int note_id;
        /// <summary>
        /// The colours of the notes theme: each an html colour with its image.
        /// </summary>
        private List<string[]> theme_colors = new List<string[]>();

        public frmNoteOptions()
        {
            InitializeComponent();
        }

        private string Note_INI
        {
            // For example, a WorkPath of C:\data and a note_id of 7 give C:\data\notes\7.ini.
            get { return Globals.WorkPath + "\\notes\\" + note_id + ".ini"; }
        }

        private void frmNoteOptions_Load(object sender, EventArgs e)
        {
            // A theme held in Globals.note_theme wins over the one stored in the notes ini; the
            // result names the ini section that holds the colours.
            string theme = (Globals.note_theme.Length > 0) ? Globals.note_theme : Globals.ReadINI("notes", "color_theme", Globals.NotesINI);
            // Keys run "1html"/"1image", "2html"/"2image" and so on, up to 20 colours.
            for (int i = 1; i <= 20; i++)
            {
                string html = Globals.ReadINI(theme, i + "html", Globals.NotesINI);
                string image = Globals.ReadINI(theme, i + "image", Globals.NotesINI);
                // The first entry with either value empty ends the list, so a gap hides every
                // colour after it.
                if (html.Length == 0 || image.Length == 0)
                {
                    break;
                }
                theme_colors.Add(new string[] { html, image });
                cmbColor.Items.Add(html + " (" + image + ")");
            }

            // The note's own colour is chosen, or the theme's first when the note has another.
            string backcolor = Globals.ReadINI("properties", "backcolor", Note_INI);
            if (theme_colors.Count > 0)
            {
                // FindIndex returns -1 when no html string matches exactly, and Math.Max turns
                // that into 0. Setting the index raises cmbColor_SelectedIndexChanged, which
                // paints the preview background.
                cmbColor.SelectedIndex = Math.Max(0, theme_colors.FindIndex(c => c[0] == backcolor));
            }
            try
            {
                lblPreview.ForeColor = ColorTranslator.FromHtml(Globals.ReadINI("properties", "textcolor", Note_INI));
                FontStyle style = FontStyle.Regular;
                if (Globals.ReadINI("properties", "bold", Note_INI) == "True") style |= FontStyle.Bold;
                if (Globals.ReadINI("properties", "italic", Note_INI) == "True") style |= FontStyle.Italic;
                if (Globals.ReadINI("properties", "underline", Note_INI) == "True") style |= FontStyle.Underline;
                // The size is parsed in the current culture, the same culture that ToString uses
                // when it is saved.
                lblPreview.Font = new Font(Globals.ReadINI("properties", "font", Note_INI), (float)Convert.ToDouble(Globals.ReadINI("properties", "size", Note_INI)), style);
            }
            catch (Exception)
            {
            }
            // Sound flags are stored as "1" or "0", and a missing key reads as 0, so the box is
            // unchecked.
            chkSound.Checked = (Globals.ReadIntFromINI("properties", "sound", Note_INI, 0) == 1);
            txtSoundFile.Text = Globals.ReadINI("properties", "sound_file", Note_INI);
            chkSoundLoop.Checked = (Globals.ReadIntFromINI("properties", "sound_loop", Note_INI, 0) == 1);
        }

        private void cmbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbColor.SelectedIndex >= 0)
            {
                lblPreview.BackColor = ColorTranslator.FromHtml(theme_colors[cmbColor.SelectedIndex][0]);
            }
        }

        private void btnTextColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the preview colour, so cancelling leaves that colour
            // unchanged.
            colorDialog1.Color = lblPreview.ForeColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                lblPreview.ForeColor = colorDialog1.Color;
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = lblPreview.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                lblPreview.Font = fontDialog1.Font;
            }
        }

        private void btnBrowseSound_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSoundFile.Text = openFileDialog1.FileName;
                // Picking a file also turns the sound on.
                chkSound.Checked = true;
            }
        }

        /// <summary>
        /// Saves the options; an open note is opened again with them.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The open note writes its own font and colour when it saves, so it is closed first.
            List<frmNote> open_notes = Globals.notes_open_notes().Where(n => n.UniqueID == note_id).ToList();
            foreach (frmNote note in open_notes)
            {
                note.Close();
            }

            // With no theme colours nothing can be selected, so the stored backcolor and image are
            // kept.
            if (cmbColor.SelectedIndex >= 0)
            {
                Globals.WriteINI("properties", "backcolor", theme_colors[cmbColor.SelectedIndex][0], Note_INI);
                Globals.WriteINI("properties", "image", theme_colors[cmbColor.SelectedIndex][1], Note_INI);
            }
            Globals.WriteINI("properties", "textcolor", ColorTranslator.ToHtml(lblPreview.ForeColor), Note_INI);
            Globals.WriteINI("properties", "font", lblPreview.Font.Name, Note_INI);
            // Font(string, float, FontStyle) measures in points, so saving SizeInPoints lets the
            // load step rebuild the same size.
            Globals.WriteINI("properties", "size", lblPreview.Font.SizeInPoints.ToString(), Note_INI);
            // bool.ToString gives "True" or "False", which the load step compares with "True".
            Globals.WriteINI("properties", "bold", lblPreview.Font.Bold.ToString(), Note_INI);
            Globals.WriteINI("properties", "italic", lblPreview.Font.Italic.ToString(), Note_INI);
            Globals.WriteINI("properties", "underline", lblPreview.Font.Underline.ToString(), Note_INI);
            Globals.WriteINI("properties", "sound", chkSound.Checked ? "1" : "0", Note_INI);
            Globals.WriteINI("properties", "sound_file", txtSoundFile.Text, Note_INI);
            Globals.WriteINI("properties", "sound_loop", chkSoundLoop.Checked ? "1" : "0", Note_INI);

            if (open_notes.Count > 0)
            {
                // A window is reopened only if one was open before, so a closed note stays closed.
                // The first open frmMain, or null, is passed to it.
                new frmNote(note_id, true, false, Application.OpenForms.OfType<frmMain>().FirstOrDefault()).Show();
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, and an open note keeps its current look.
            Close();
        }
    }
}
