/*
 * Shows one desktop note as a borderless window whose text is kept in NotesDir as <id>.txt and
 * whose position and look are kept in <id>.ini, both written through Globals INI helpers and File
 * calls. Load picks the text and appearance: saved properties, defaults from the shared notes
 * settings, or a reminder presentation that centres the note, keeps it on top and plays its sound.
 * The window then switches between a read view (stretched picture with a link label on it) and an
 * edit view (text box under a top strip), and a second long-note mode takes its style from the
 * skin file. Text changes, resizes and presses on the label or top strip start tmrSaveNote, whose
 * tick calls SaveNote to write the text and properties and keeps retrying while writes fail. Menu
 * items and keys hand hiding, snoozing, reminders and deletion to Globals helpers.
 */
namespace Belnoto
{
    public class frmNote : System.Windows.Forms.Form
    {
        /// <summary>
        /// The owning main window; pressing the note's label or text box hides it if it is showing.
        /// </summary>
        private frmMain frmMain_instance;
        private const int cGrip = 32;
        private const int cCaption = 32;
        /// <summary>
        /// True while the note is in long-note mode. It sets the text-box height in
        /// AdjustTextandLabelToForm, stops size, colour and font from being saved in
        /// GenerateNoteProperties, and turns off the double-click view toggles.
        /// </summary>
        public bool long_note;
        /// <summary>
        /// Names both per-note files, &lt;id&gt;.txt and &lt;id&gt;.ini in NotesDir, and is matched
        /// against the noteid entries in reminders.ini.
        /// </summary>
        public int UniqueID;
        /// <summary>
        /// When false, Load reads no files and shows Globals.new_note_text with the default
        /// appearance.
        /// </summary>
        public bool existing_note;
        /// <summary>
        /// How many numbered colour and image pairs LoadColorAndImageForNote found in a row in the
        /// current theme, before it picks one at random.
        /// </summary>
        private int counter;
        /// <summary>
        /// Grab point from the last MouseDown, in the pressed control's coordinates. The drag
        /// handlers move the form by how far the cursor has moved from this point.
        /// </summary>
        private int m_iWindowPosX;
        private int m_iWindowPosY;
        private int note_height;
        private int note_width;
        /// <summary>
        /// Set from the constructor. An existing reminder note is shown centred, on top and in read
        /// view, and its sound is played.
        /// </summary>
        private bool is_reminder;
        /// <summary>
        /// Clipboard text captured by a single click on the label. The double-click handlers put it
        /// back if the clipboard has changed since then.
        /// </summary>
        private string clipboard_text;
        /// <summary>
        /// Number of failed saves in a row. SaveNote resets it to 0 on success, and the tick
        /// handler stops the timer when it reads 0.
        /// </summary>
        public int save_attempts;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.TextBox txtNote;
        /// <summary>
        /// Starts at 250 ms for saving and is slowed to 500 ms while saves fail. It stops once a
        /// save succeeds or after the final failed retry.
        /// </summary>
        private System.Windows.Forms.Timer tmrSaveNote;
        public System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem snoozeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem minutesToolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem hourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideNoteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem keepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setReminderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem hideAllNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHiddenNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keepAllNotesOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewRemindersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem deleteNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        public System.Windows.Forms.LinkLabel lblNote;
        private System.Windows.Forms.ToolStripMenuItem switchToLongNoteToolStripMenuItem;
        /// <summary>
        /// Folder holding every note's .txt and .ini files, built from Globals.WorkPath when the
        /// form is constructed.
        /// </summary>
        public string NotesDir = Globals.WorkPath + "\\notes";
        /// <summary>
        /// Background colour as an HTML colour string, stored under "backcolor". A stored "0" makes
        /// LoadAppearanceFromPropertiesFile pick a fresh pair from the theme.
        /// </summary>
        public string note_html = "";
        /// <summary>
        /// Background image file name inside the current theme folder, stored under "image". A
        /// stored "0" also triggers a fresh theme pick.
        /// </summary>
        public string note_image = "";

        /// <summary>
        /// Creates the controls and stores the arguments. Nothing is read from disk until the Load
        /// event.
        /// </summary>
        public frmNote(int tempUniqueID, bool tempExistingNote, bool reminder, frmMain parent)
        {
            InitializeComponent();
            UniqueID = tempUniqueID;
            existing_note = tempExistingNote;
            is_reminder = reminder;
            frmMain_instance = parent;
        }

        private void frmNote_Load(object sender, System.EventArgs e)
        {
            // Switching between long and sticky mode changes ShowInTaskbar, which recreates the
            // window and, under Mono, raises Load again: the note is loaded already, and stays
            // where it is.
            if (RecreatingHandle)
            {
                return;
            }
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Both files are named after UniqueID. The .ini file may be missing for an existing
            // note, and that choice sets which appearance branch runs below.
            string text_file = NotesDir + "\\" + UniqueID.ToString() + ".txt";
            string ini_file = NotesDir + "\\" + UniqueID.ToString() + ".ini";
            string note_text = "";

            // Both existing-note branches below show the saved text.
            if (existing_note)
            {
                try
                {
                    note_text = System.IO.File.ReadAllText(text_file);
                }
                catch (System.Exception ex)
                {
                    // An unreadable note is closed once shown, so no save writes its empty editor
                    // over the file.
                    System.Windows.Forms.MessageBox.Show("Belnoto Desktop could not read the note " + text_file + ". " + ex.Message, "Belnoto Desktop");
                    BeginInvoke(new System.Action(Close));
                    return;
                }
            }

            // Three cases: an existing note with properties uses its saved look or the reminder
            // look, an existing note without properties keeps its text but gets a default look,
            // and a new note gets the default text and look.
            if (existing_note && System.IO.File.Exists(ini_file))
            {
                txtNote.Text = note_text;
                lblNote.Text = note_text;
                FormatLabelLinks();

                // A reminder uses a fresh default theme look instead of its saved one, sets
                // hiddenreminder back to 0, and opens in read view on top of other windows.
                // KeepNoteOnTop also writes on_top=1 to the file.
                if (is_reminder)
                {
                    LoadDefaultAppearanceSettings();
                    Globals.WriteINI("properties", "hiddenreminder", "0", ini_file);
                    CenterScreen();
                    txtNote.Visible = false;
                    lblTop.Visible = false;
                    lblNote.Visible = true;
                    pictureBox1.Visible = true;
                    KeepNoteOnTop(1);
                    PlaySound(ini_file);
                }
                else
                {
                    LoadAppearanceFromPropertiesFile(ini_file);
                }
            }
            else if (existing_note && !System.IO.File.Exists(ini_file))
            {
                txtNote.Text = note_text;
                lblNote.Text = note_text;
                FormatLabelLinks();
                LoadDefaultAppearanceSettings();
            }
            else
            {
                txtNote.Text = Globals.new_note_text;
                lblNote.Text = Globals.new_note_text;
                FormatLabelLinks();
                LoadDefaultAppearanceSettings();
            }

            // The transparent label is made a child of the picture box so the theme image shows
            // behind the text. Its Location now counts from the picture box's corner, which sits
            // at 0,0 of the form.
            lblNote.BackColor = System.Drawing.Color.Transparent;
            lblNote.Parent = pictureBox1;
            // Only the top-left corner is tested, so a note whose corner lies off every working
            // area is moved to 0,0 of the primary screen.
            if (!IsOnScreen(this))
            {
                this.Top = 0;
                this.Left = 0;
            }
            // With the default of -1, a missing key or a new note without a file leaves TopMost
            // unchanged.
            if (Globals.ReadIntFromINI("properties", "on_top", ini_file, -1) == 1)
            {
                KeepNoteOnTop(1);
            }
        }

        private void txtNote_DoubleClick(object sender, System.EventArgs e)
        {
            // In sticky mode this copies the edited text into the label, rebuilds its links and
            // switches to read view. In long-note mode a double-click keeps the editor.
            if (!long_note)
            {
                lblNote.Text = txtNote.Text;
                FormatLabelLinks();
                txtNote.Visible = false;
                lblTop.Visible = false;
                pictureBox1.Visible = true;
                lblNote.Visible = true;
            }
        }

        /// <summary>
        /// Builds the clickable link ranges in lblNote. Each link starts at an "http" and ends at
        /// the nearest newline, space or next "http" after it, or else at the end of the text. At
        /// most 50 links are added.
        /// </summary>
        private void FormatLabelLinks()
        {
            lblNote.Links.Clear();
            // Searches run on a lower-cased copy so "HTTP" also matches, while the link text
            // itself is cut from the original text at the same positions.
            string text_lower = lblNote.Text.ToLower();
            int search_from = 0;

            try
            {
                for (int i = 0; i < 50; i++)
                {
                    int link_start = text_lower.IndexOf("http", search_from);
                    if (link_start == -1)
                        break;

                    int link_end = text_lower.Length;
                    foreach (string end in new string[] { "\n", " ", "http" })
                    {
                        // The search starts one character past the link start so the "http" that
                        // opened this link is not found as its own end.
                        int found = text_lower.IndexOf(end, link_start + 1);
                        if (found != -1 && found < link_end)
                            link_end = found;
                    }

                    string link = lblNote.Text.Substring(link_start, link_end - link_start);
                    string last_char = link.Substring(link.Length - 1);
                    // A link ends at a space or newline, so a full stop or comma typed straight
                    // after a URL would otherwise become part of the link.
                    if (last_char == "." || last_char == ",")
                    {
                        link_end--;
                        link = link.Substring(0, link.Length - 1);
                    }

                    lblNote.Links.Add(link_start, link_end - link_start, link);
                    // Searching again from one past the start finds an "http" that ended this link
                    // as the start of the next link.
                    search_from = link_start + 1;
                }
            }
            catch (System.Exception)
            {
                // Any exception leaves the label with no links at all rather than only some of
                // them.
                lblNote.Links.Clear();
            }
        }

        private void lblNote_DoubleClick(object sender, System.EventArgs e)
        {
            // Puts back the clipboard text captured on the first click of this double-click. If
            // nothing was captured, clipboard_text is null, SetText throws, and the empty catch
            // ignores it.
            if (System.Windows.Forms.Clipboard.GetText() != clipboard_text)
            {
                try
                {
                    System.Windows.Forms.Clipboard.SetText(clipboard_text);
                }
                catch
                {
                }
            }
            // Switches to the edit view and selects all the text, so typing replaces it.
            pictureBox1.Visible = false;
            lblNote.Visible = false;
            txtNote.Visible = true;
            lblTop.Visible = true;
            txtNote.Focus();
            txtNote.SelectionStart = 0;
            txtNote.SelectionLength = txtNote.Text.Length;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only message 132 is handled here. The base handler runs first, and its answer is
            // replaced only when it returned 1.
            if (m.Msg == 132)
            {
                base.WndProc(ref m);
                if ((int)m.Result == 1)
                {
                    // LParam holds the cursor position in screen coordinates, in its low 32 bits
                    // (a 64-bit value is not sign-extended). It is converted to client coordinates
                    // so it can be compared with the 10-pixel border bands below.
                    System.Drawing.Point cursor = this.PointToClient(new System.Drawing.Point(unchecked((int)m.LParam.ToInt64())));

                    // The form is divided into a 3x3 grid by 10-pixel bands along each edge.
                    // Example: on a 202x160 note, cursor (5,80) is in the left band of the middle
                    // row and gets 10; cursor (100,155) is in the bottom row (155 > 150) and
                    // middle column and gets 15.
                    if (cursor.Y <= 10)
                    {
                        if (cursor.X <= 10) m.Result = (System.IntPtr)13;
                        else if (cursor.X < Size.Width - 10) m.Result = (System.IntPtr)12;
                        else m.Result = (System.IntPtr)14;
                    }
                    else if (cursor.Y <= Size.Height - 10)
                    {
                        if (cursor.X <= 10) m.Result = (System.IntPtr)10;
                        else if (cursor.X < Size.Width - 10) m.Result = (System.IntPtr)2;
                        else m.Result = (System.IntPtr)11;
                    }
                    else
                    {
                        if (cursor.X <= 10) m.Result = (System.IntPtr)16;
                        else if (cursor.X < Size.Width - 10) m.Result = (System.IntPtr)15;
                        else m.Result = (System.IntPtr)17;
                    }
                }
                // The controls are refitted after every message 132, whatever the answer was.
                AdjustTextandLabelToForm();
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Fits the child controls to the current form size. The picture fills the form and the
        /// label and text box are 11 px narrower. The text box is 12 px shorter in sticky mode and
        /// 25 px shorter in long mode, to clear the 22 px top strip. Example: a 202x160 sticky note
        /// gives a 191x148 text box.
        /// </summary>
        private void AdjustTextandLabelToForm()
        {
            pictureBox1.Width = Width;
            pictureBox1.Height = Height;
            lblNote.Width = Width - 11;
            lblNote.Height = Height - 8;
            lblTop.Width = Width;
            
            if (!long_note)
            {
                txtNote.Width = Width - 11;
                txtNote.Height = Height - 12;
            }
            else
            {
                txtNote.Width = Width - 11;
                txtNote.Height = Height - 25;
            }
        }

        /// <summary>
        /// While the left button is held, the form moves by the cursor's offset from the grab
        /// point. Example: grabbed at (20,5) and now at (25,7), the form moves 5 right and 2 down,
        /// so the grab point stays under the cursor.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Location = new System.Drawing.Point(Location.X - m_iWindowPosX + e.X, Location.Y - m_iWindowPosY + e.Y);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Pressing the picture sets the shared Globals.sound_done_looping flag and records the
        /// grab point. Unlike a press on the label, it does not start a save.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!Globals.sound_done_looping)
            {
                Globals.sound_done_looping = true;
            }
            m_iWindowPosX = e.X;
            m_iWindowPosY = e.Y;
            base.OnMouseDown(e);
        }

        private void lblNote_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Location = new System.Drawing.Point(Location.X - m_iWindowPosX + e.X, Location.Y - m_iWindowPosY + e.Y);
            }
            base.OnMouseMove(e);
        }

        private void lblNote_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!Globals.sound_done_looping)
            {
                Globals.sound_done_looping = true;
            }
            // A press on the note hides the main window.
            if (frmMain_instance.Visible)
            {
                frmMain_instance.HideMainForm(false, false);
            }
            m_iWindowPosX = e.X;
            m_iWindowPosY = e.Y;
            base.OnMouseDown(e);
            // The interval is reset to 250 only when the timer is idle, so a retry cycle already
            // running at 500 ms keeps its pace. The save runs 250 ms after the press and records
            // top and left as they are then.
            if (!tmrSaveNote.Enabled)
            {
                tmrSaveNote.Interval = 250;
                tmrSaveNote.Enabled = true;
            }
        }

        /// <summary>
        /// Every size change refits the controls and starts a save, which stores the new width and
        /// height in sticky mode.
        /// </summary>
        private void frmNote_Resize(object sender, System.EventArgs e)
        {
            AdjustTextandLabelToForm();
            if (!tmrSaveNote.Enabled)
            {
                tmrSaveNote.Interval = 250;
                tmrSaveNote.Enabled = true;
            }
        }

        private void txtNote_TextChanged(object sender, System.EventArgs e)
        {
            // While the timer is running, further changes do not restart it. A burst of typing is
            // picked up by the next tick, because SaveNote reads txtNote.Text at that moment.
            if (!tmrSaveNote.Enabled)
            {
                tmrSaveNote.Interval = 250;
                tmrSaveNote.Enabled = true;
            }
        }

        private void tmrSaveNote_Tick(object sender, System.EventArgs e)
        {
            // Properties are saved too. Success sets save_attempts to 0, which stops the timer
            // here. After a failure the count is above 0 and the timer keeps running for another
            // try, until SaveNote itself gives up.
            SaveNote(false);
            if (save_attempts == 0)
            {
                tmrSaveNote.Enabled = false;
                return;
            }
        }

        private void SaveNote(bool dont_save_properties = false)
        {
            try
            {
                string saved_text = "";
                string text_file = NotesDir + "\\" + UniqueID.ToString() + ".txt";
                // The file on disk is compared with the editor text so that a save that changes
                // only the position or look does not rewrite the text file.
                if (System.IO.File.Exists(text_file))
                {
                    saved_text = System.IO.File.ReadAllText(text_file);
                }
                if (saved_text != txtNote.Text)
                {
                    // The text is written as UTF-16 with a byte-order mark, which ReadAllText in
                    // Load detects when it reads the file back.
                    System.IO.File.WriteAllText(text_file, txtNote.Text, System.Text.Encoding.Unicode);
                }
                if (!dont_save_properties)
                {
                    // Callers can pass true to write only the text. The timer always passes false.
                    GenerateNoteProperties(NotesDir + "\\" + UniqueID.ToString() + ".ini");
                }
                save_attempts = 0;
            }
            catch (System.Exception ex)
            {
                // On failure the timer keeps running at 500 ms. save_attempts climbs from 0 to 6
                // over six failed tries. The seventh failure stops the timer, then shows the
                // message and resets the count to 0.
                if (save_attempts <= 5)
                {
                    tmrSaveNote.Interval = 500;
                    save_attempts++;
                }
                else
                {
                    save_attempts = 0;
                    tmrSaveNote.Enabled = false;
                    System.Windows.Forms.MessageBox.Show(this, "Belnoto Desktop could not write to the " + NotesDir + " directory to save the text of this note. " + ex.Message, "Belnoto Desktop");
                }
            }
        }

        /// <summary>
        /// Writes the text file without comparing it to the disk first, then the properties. A
        /// failure only shows a message; nothing is retried.
        /// </summary>
        private void CreateNoteTextFile()
        {
            try
            {
                System.IO.File.WriteAllText(NotesDir + "\\" + UniqueID.ToString() + ".txt", txtNote.Text, System.Text.Encoding.Unicode);
                GenerateNoteProperties(NotesDir + "\\" + UniqueID.ToString() + ".ini");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Belnoto Desktop could not write to the " + NotesDir + " directory to create a note. Please check your Windows permissions and make sure this directory exists.", "Belnoto Desktop");
            }
        }

        /// <summary>
        /// Writes the note's position and theme colour and image on every call, and its size, text
        /// colour and font only in sticky mode, all to the properties section of file_path.
        /// </summary>
        private void GenerateNoteProperties(string file_path)
        {
            // Only the font's name: its size and styles are stored under their own keys.
            string font_name = txtNote.Font.Name;
            // ToHtml gives either a colour name or a #RRGGBB string, and FromHtml in
            // LoadAppearanceFromPropertiesFile reads both forms back.
            string text_color = System.Drawing.ColorTranslator.ToHtml(txtNote.ForeColor);
            Globals.WriteINI("properties", "top", this.Top.ToString(), file_path);
            Globals.WriteINI("properties", "left", this.Left.ToString(), file_path);
            Globals.WriteINI("properties", "backcolor", note_html, file_path);
            Globals.WriteINI("properties", "image", note_image, file_path);
            // Size, text colour and font are stored only in sticky mode. In long-note mode the
            // window and controls carry the skin's size, colours and font, and those must not
            // replace the note's own look.
            if (!long_note)
            {
                Globals.WriteINI("properties", "width", this.Width.ToString(), file_path);
                Globals.WriteINI("properties", "height", this.Height.ToString(), file_path);
                Globals.WriteINI("properties", "textcolor", text_color, file_path);
                Globals.WriteINI("properties", "font", font_name, file_path);
                // Size is stored in points to match GraphicsUnit.Point when the font is rebuilt.
                // The Bold, Italic and Underline flags are stored as "True" or "False", which the
                // loader compares against "True".
                Globals.WriteINI("properties", "size", txtNote.Font.SizeInPoints.ToString(), file_path);
                Globals.WriteINI("properties", "bold", txtNote.Font.Bold.ToString(), file_path);
                Globals.WriteINI("properties", "italic", txtNote.Font.Italic.ToString(), file_path);
                Globals.WriteINI("properties", "underline", txtNote.Font.Underline.ToString(), file_path);
            }
        }

        /// <summary>
        /// Centres the note on the primary screen's full bounds, taskbar included. Example: a
        /// 202x160 note on a 1920x1080 screen goes to (859, 460).
        /// </summary>
        public void CenterScreen()
        {
            int screen_width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int screen_height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int spare_width = screen_width - this.Width;
            int spare_height = screen_height - this.Height;
            Location = new System.Drawing.Point(spare_width / 2, spare_height / 2);
        }

        private void LoadAppearanceFromPropertiesFile(string INI_File)
        {
            // The fallbacks 202x160 match the designer size of the form. A missing top or left
            // puts the note at 0,0, and Load's on-screen check keeps it there.
            int width = Globals.ReadIntFromINI("properties", "width", INI_File, 202);
            int height = Globals.ReadIntFromINI("properties", "height", INI_File, 160);
            int top = Globals.ReadIntFromINI("properties", "top", INI_File, 0);
            int left = Globals.ReadIntFromINI("properties", "left", INI_File, 0);
            note_html = Globals.ReadINI("properties", "backcolor", INI_File);
            note_image = Globals.ReadINI("properties", "image", INI_File);
            string text_color = Globals.ReadINI("properties", "textcolor", INI_File);
            string font = Globals.ReadINI("properties", "font", INI_File);
            double size;
            // The text colour and size share one try block. If the colour fails to parse, the size
            // is not read at all and falls back to 10 points, and the same fallback applies to a
            // size that fails to convert.
            try
            {
                txtNote.ForeColor = System.Drawing.ColorTranslator.FromHtml(text_color);
                lblNote.ForeColor = txtNote.ForeColor;
                size = System.Convert.ToDouble(Globals.ReadINI("properties", "size", INI_File));
            }
            catch
            {
                size = 10d;
            }
            string bold = Globals.ReadINI("properties", "bold", INI_File);
            string italic = Globals.ReadINI("properties", "italic", INI_File);
            string underline = Globals.ReadINI("properties", "underline", INI_File);

            // Setting the size raises Resize when it changes, which refits the controls and starts
            // a save.
            Width = width;
            Height = height;
            Top = top;
            Left = left;

            // A stored "0" in either the colour or the image replaces both with a random pair from
            // the theme. The pair is saved back on the next save.
            if (note_html == "0" || note_image == "0")
            {
                LoadColorAndImageForNote();
            }

            this.BackColor = System.Drawing.ColorTranslator.FromHtml(note_html);
            txtNote.BackColor = this.BackColor;
            lblTop.BackColor = this.BackColor;

            try
            {
                // The image it replaces (switching back from a long note) is released.
                System.Drawing.Image replaced = pictureBox1.Image;
                // The image path is WorkPath\notes\themes\<theme>\<image>. If the file is missing
                // or unreadable, the old image stays.
                pictureBox1.Image = System.Drawing.Image.FromFile(Globals.WorkPath + "\\notes\\themes\\" + Globals.note_theme + "\\" + note_image);
                replaced?.Dispose();
            }
            catch
            {
            }

            // If the font cannot be built, the previous font is kept.
            try
            {
                System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                if (bold == "True") style |= System.Drawing.FontStyle.Bold;
                if (italic == "True") style |= System.Drawing.FontStyle.Italic;
                if (underline == "True") style |= System.Drawing.FontStyle.Underline;

                txtNote.Font = new System.Drawing.Font(font, (float)size, style, System.Drawing.GraphicsUnit.Point, (byte)0);
                lblNote.Font = new System.Drawing.Font(font, (float)size, style, System.Drawing.GraphicsUnit.Point, (byte)0);
            }
            catch
            {
            }

            // The note always ends in read view. Switch_To_Sticky_Note overrides this right
            // afterwards to show the editor.
            txtNote.Visible = false;
            lblTop.Visible = false;
            lblNote.Visible = true;
            pictureBox1.Visible = true;
        }

        public void PlaySound(string INI_File)
        {
            // The -1 fallback means a missing "sound" key plays nothing, and a missing
            // "sound_loop" key plays the sound once.
            if (Globals.ReadIntFromINI("properties", "sound", INI_File, -1) == 1)
            {
                string sound_file = Globals.ReadINI("properties", "sound_file", INI_File);
                if (Globals.ReadIntFromINI("properties", "sound_loop", INI_File, -1) == 1)
                {
                    Globals.sound_play_sound(sound_file, true);
                }
                else
                {
                    Globals.sound_play_sound(sound_file, false);
                }
            }
        }

        /// <summary>
        /// Gives a note a random colour and image from the current theme and the default size and
        /// font from the shared notes settings. Text colour and font style are not touched.
        /// </summary>
        private void LoadDefaultAppearanceSettings()
        {
            LoadColorAndImageForNote();
            note_width = Globals.ReadIntFromINI("notes", "width", Globals.NotesINI, 202);
            note_height = Globals.ReadIntFromINI("notes", "height", Globals.NotesINI, 160);

            // If either stored dimension is below 15, both are replaced. Example: a stored width
            // of 10 with a height of 160 gives a 60x50 note.
            if (note_width < 15 || note_height < 15)
            {
                note_width = 60;
                note_height = 50;
            }

            Width = note_width;
            Height = note_height;
            // Refitting is called directly, since setting a size equal to the current one raises
            // no Resize.
            AdjustTextandLabelToForm();
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(note_html);
            txtNote.BackColor = this.BackColor;
            lblTop.BackColor = this.BackColor;

            try
            {
                pictureBox1.Image = System.Drawing.Image.FromFile(Globals.WorkPath + "\\notes\\themes\\" + Globals.note_theme + "\\" + note_image);
            }
            catch
            {
            }

            try
            {
                string font = Globals.ReadINI("notes", "font", Globals.NotesINI);
                float size = (float)System.Convert.ToDouble(Globals.ReadINI("notes", "size", Globals.NotesINI));
                // The default font is regular only. If the name or size is missing or invalid, the
                // current font stays.
                txtNote.Font = new System.Drawing.Font(font, size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
                lblNote.Font = new System.Drawing.Font(font, size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            }
            catch
            {
            }
        }

        private void LoadColorAndImageForNote()
        {
            // The theme name is cached in Globals.note_theme and is shared by every note. On first
            // use it is read from the settings, and "light colors" is written there if no theme is
            // set.
            if (Globals.note_theme == "")
            {
                Globals.note_theme = Globals.ReadINI("notes", "color_theme", Globals.NotesINI);
                if (Globals.note_theme == "")
                {
                    Globals.note_theme = "light colors";
                    Globals.WriteINI("notes", "color_theme", "light colors", Globals.NotesINI);
                }
            }

            int pick;
            counter = 0;
            // Entries are numbered 1html/1image, 2html/2image and so on up to 20. Counting stops
            // at the first number missing either value.
            for (int i = 1; i <= 20; i++)
            {
                note_html = Globals.ReadINI(Globals.note_theme, i + "html", Globals.NotesINI);
                note_image = Globals.ReadINI(Globals.note_theme, i + "image", Globals.NotesINI);

                if (note_html.Length == 0 || note_image.Length == 0)
                {
                    break;
                }
                counter++;
            }
            // Random.Next's upper bound is exclusive. Example: with entries 1 to 3 present,
            // counter is 3 and the pick is 1, 2 or 3. With none present, Next(1, 1) returns 1 and
            // entry 1 is read anyway.
            pick = new System.Random().Next(1, counter + 1);
            note_html = Globals.ReadINI(Globals.note_theme, pick + "html", Globals.NotesINI);
            note_image = Globals.ReadINI(Globals.note_theme, pick + "image", Globals.NotesINI);
        }

        private void lblTop_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Location = new System.Drawing.Point(Location.X - m_iWindowPosX + e.X, Location.Y - m_iWindowPosY + e.Y);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Unlike the label handler, this turns the timer on without resetting its interval, so the
        /// next tick saves the position.
        /// </summary>
        private void lblTop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_iWindowPosX = e.X;
            m_iWindowPosY = e.Y;
            base.OnMouseDown(e);
            tmrSaveNote.Enabled = true;
        }

        /// <summary>
        /// Checks only the form's top-left corner against each screen's working area. A corner that
        /// lies under a taskbar or outside every monitor counts as off-screen.
        /// </summary>
        private static bool IsOnScreen(System.Windows.Forms.Form form)
        {
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                System.Drawing.Point corner = new System.Drawing.Point(form.Left, form.Top);
                if (screen.WorkingArea.Contains(corner))
                {
                    return true;
                }
            }
            return false;
        }

        private void keepToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The menu check mark holds the current state. KeepNoteOnTop updates it and writes
            // on_top to the note's file.
            if (!keepToolStripMenuItem.Checked)
            {
                KeepNoteOnTop(1);
                return;
            }
            KeepNoteOnTop(0);
        }

        private void setReminderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The reminder window gets the current text, the editor background as an HTML colour,
            // and the note's id.
            string noteHtml = System.Drawing.ColorTranslator.ToHtml(txtNote.BackColor);
            Globals.notes_open_reminder_window(txtNote.Text, noteHtml, UniqueID);
        }

        private void hideNoteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            HideNote();
        }

        /// <summary>
        /// Hides the window and records hidden=1 in the note's properties. Nothing here clears the
        /// flag again.
        /// </summary>
        private void HideNote()
        {
            this.Visible = false;
            Globals.WriteINI("properties", "hidden", "1", NotesDir + "\\" + UniqueID + ".ini");
        }

        private void hideAllNotesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Globals.notes_hide_all_notes();
        }

        private void showHiddenNotesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Globals.notes_show_hidden_notes();
        }

        /// <summary>
        /// A value of 1 turns on-top on; any other value turns it off. Both paths keep TopMost, the
        /// menu check and the stored on_top key in step.
        /// </summary>
        public void KeepNoteOnTop(int on_top)
        {
            if (on_top == 1)
            {
                TopMost = true;
                keepToolStripMenuItem.Checked = true;
                Globals.WriteINI("properties", "on_top", "1", NotesDir + "\\" + UniqueID + ".ini");
            }
            else
            {
                TopMost = false;
                keepToolStripMenuItem.Checked = false;
                Globals.WriteINI("properties", "on_top", "0", NotesDir + "\\" + UniqueID + ".ini");
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            new frmNoteOptions() { note_id = UniqueID }.Show();
        }

        private void keepAllNotesOnTopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // This check mark follows only choices made from this note's menu. Other notes' menus
            // keep their own marks.
            if (!keepAllNotesOnTopToolStripMenuItem.Checked)
            {
                Globals.notes_keep_all_notes_on_top(1);
                keepAllNotesOnTopToolStripMenuItem.Checked = true;
            }
            else
            {
                Globals.notes_keep_all_notes_on_top(0);
                keepAllNotesOnTopToolStripMenuItem.Checked = false;
            }
        }

        private void deleteNoteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Removing the note is left to Globals, and then this window closes.
            Globals.notes_delete_note(UniqueID);
            Close();
        }

        private void minutesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(2);
        }

        /// <summary>
        /// The due time is now plus the given minutes, passed to Globals with seconds set to 0.
        /// AddMinutes carries over into the next hour or day, so 23:58 plus 5 gives 00:03 on the
        /// next day. A return of 0 counts as failure, and the note then stays visible.
        /// </summary>
        private void SnoozeNote(int minutes)
        {
            System.DateTime due = System.DateTime.Now.AddMinutes(minutes);
            if (Globals.notes_set_reminder(1, due.Year, due.Month, due.Day, due.Hour, due.Minute, 0, UniqueID.ToString(), 0, 0) == 0)
            {
                System.Windows.Forms.MessageBox.Show("The Belnoto Desktop configuration file could not be modified. Please make sure you have read and write access to the " + Globals.WorkPath + "\\notes directory and all subfolders.", "Belnoto Desktop");
                return;
            }
            this.Visible = false;
        }

        private void minutesToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(5);
        }

        private void minutesToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(10);
        }

        private void minutesToolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(15);
        }

        private void minutesToolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(20);
        }

        private void minutesToolStripMenuItem5_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(30);
        }

        private void minutesToolStripMenuItem6_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(45);
        }

        private void hourToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SnoozeNote(60);
        }

        private void viewRemindersToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            new frmNoteReminders().Show();
        }

        private void lblNote_Click(object sender, System.EventArgs e)
        {
            // Records what is on the clipboard when the label is clicked, so the double-click
            // handlers can put it back.
            clipboard_text = System.Windows.Forms.Clipboard.GetText();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The label of the last menu item depends on this note's reminder type in
            // reminders.ini. With no reminder the type is 0, so it reads "Delete note".
            if (note_return_reminder_type() > 1)
            {
                deleteNoteToolStripMenuItem.Text = "Dismiss reminder";
                return;
            }
            deleteNoteToolStripMenuItem.Text = "Delete note";
        }

        /// <summary>
        /// Scans reminder entries 1 to 100 in reminders.ini and stops at the first entry whose
        /// noteid reads 0 or is missing. It returns the type of the first entry for this note, or 0
        /// if there is none.
        /// </summary>
        private int note_return_reminder_type()
        {
            string INI_File = Globals.WorkPath + "\\notes\\settings\\reminders.ini";
            for (int i = 1; i <= 100; i++)
            {
                int note_id = Globals.ReadIntFromINI("reminders", i + "-noteid", INI_File, 0);
                if (note_id == 0)
                {
                    break;
                }
                if (note_id == UniqueID)
                {
                    return Globals.ReadIntFromINI("reminders", i + "-type", INI_File, 0);
                }
            }
            return 0;
        }

        private void customToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            frmInputBoxDialog dialog = new frmInputBoxDialog() { lblLabel = { Text = "How long do you want to snooze the note?" + System.Environment.NewLine + "Examples: 2h, 3h, 25m, 1h30m" } };
            dialog.ShowDialog();
            string input = dialog.the_text;
            // The input is lower-cased so "H" and "M" work too. Examples: "1h30m" gives hours 1,
            // then rest "30m" gives minutes 30, so 90 minutes. "2h" gives 120. "25m" gives 25.
            // "30m2h" fails to convert "30m2" and shows the message.
            string rest = input.ToLower();
            int hours = 0;
            int minutes = 0;

            try
            {
                int h_index = rest.IndexOf("h");
                int m_index = rest.IndexOf("m");
                if (h_index == -1 && m_index == -1)
                {
                    System.Windows.Forms.MessageBox.Show("Could not understand " + input + ". Please specify 'h' for hours or 'm' for minutes." + System.Environment.NewLine + "Examples: 2h, 3h, 25m, 1h30m");
                    return;
                }
                // The index checks use > 0, so a unit with no number before it, as in "h", adds
                // nothing. In that case SnoozeNote gets 0 minutes.
                if (h_index > 0)
                {
                    hours = System.Convert.ToInt32(rest.Substring(0, h_index));
                    rest = rest.Substring(h_index + 1);
                    m_index = rest.IndexOf("m");
                }
                if (m_index > 0) minutes = System.Convert.ToInt32(rest.Substring(0, m_index));

                SnoozeNote(hours * 60 + minutes);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Could not understand " + input + ". Please specify 'h' for hours or 'm' for minutes." + System.Environment.NewLine + "Examples: 2h, 3h, 25m, 1h30m");
            }
        }

        private void lblNote_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link text stored by FormatLabelLinks, which excludes any trailing full
            // stop or comma.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void txtNote_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking into the editor hides the main window.
            if (frmMain_instance.Visible)
            {
                frmMain_instance.HideMainForm(false, false);
            }
        }

        private void switchToLongNoteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The menu text shows the current mode: text without "sticky" means the note is sticky
            // now. long_note is set only after the switch method returns, so during the switch the
            // Resize refit still uses the old mode's heights. Each method therefore sets the
            // text-box height itself.
            if (switchToLongNoteToolStripMenuItem.Text.IndexOf("sticky") == -1)
            {
                Switch_To_Long_Note();
                long_note = true;
                switchToLongNoteToolStripMenuItem.Text = "Switch to sticky note";
            }
            else
            {
                Switch_To_Sticky_Note();
                long_note = false;
                switchToLongNoteToolStripMenuItem.Text = "Switch to long note";
            }
        }

        public void Switch_To_Long_Note()
        {
            // Long-note styling comes from the "calculator" section of the skin file, not from the
            // note's own properties.
            string skinBackColor = Globals.ReadINI("calculator", "backcolor", Globals.SkinINI);
            string skinPanelBackColor = Globals.ReadINI("calculator", "panel_backcolor", Globals.SkinINI);
            string skinForeColor = Globals.ReadINI("calculator", "forecolor", Globals.SkinINI);
            string skinFont = Globals.ReadINI("calculator", "font", Globals.SkinINI);
            int skinFontSize = Globals.ReadIntFromINI("calculator", "font_size", Globals.SkinINI, 10);
            Width = Globals.ReadIntFromINI("calculator", "width", Globals.SkinINI, -1);
            Height = Globals.ReadIntFromINI("calculator", "height", Globals.SkinINI, -1);
            BackColor = System.Drawing.ColorTranslator.FromHtml(skinBackColor);
            txtNote.BackColor = System.Drawing.ColorTranslator.FromHtml(skinPanelBackColor);
            txtNote.BackColor = System.Drawing.ColorTranslator.FromHtml(skinBackColor);
            txtNote.ForeColor = System.Drawing.ColorTranslator.FromHtml(skinForeColor);
            txtNote.ForeColor = System.Drawing.ColorTranslator.FromHtml(skinForeColor);
            txtNote.Font = new System.Drawing.Font(skinFont, skinFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblNote.ForeColor = System.Drawing.ColorTranslator.FromHtml(skinForeColor);
            pictureBox1.Visible = false;
            lblNote.Visible = false;
            txtNote.Visible = true;
            lblTop.ForeColor = System.Drawing.Color.Gray;
            lblTop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            lblTop.Text = "drag, right-click, or press F11";
            lblTop.Height = 22;
            // The text box moves 11 px down here and Switch_To_Sticky_Note moves it 11 px up, so
            // the two calls must alternate to keep it in place.
            txtNote.Top = txtNote.Top + 11;
            txtNote.Height = Height - 25;
            lblTop.Visible = true;
            lblTop.BackColor = txtNote.BackColor;
            txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtNote.Focus();
            txtNote.SelectionStart = txtNote.Text.Length;
            txtNote.SelectionLength = 0;
            // The window title, seen once the note shows in the taskbar, is the text cut to 25
            // characters plus "..." when longer. Example: a 30-character note shows its first 25
            // characters followed by "...".
            if (txtNote.Text.Length > 25)
            {
                Text = txtNote.Text.Substring(0, 25) + "...";
            }
            else
            {
                Text = txtNote.Text;
            }
            keepToolStripMenuItem.Text = "Keep note on top (F11)";
            ShowInTaskbar = true;
        }

        public void Switch_To_Sticky_Note()
        {
            string settingsPath = NotesDir + "\\" + UniqueID.ToString() + ".ini";
            // Reloads size, colours, image and font from the note's properties file, which
            // long-note mode left unchanged. This also returns the view to the picture, so the
            // lines below switch back to the editor.
            LoadAppearanceFromPropertiesFile(settingsPath);
            pictureBox1.Visible = false;
            lblNote.Visible = false;
            txtNote.Visible = true;
            lblTop.ForeColor = System.Drawing.Color.Gray;
            lblTop.Text = "";
            // The top strip goes back to its sticky height, and the text box height matches the
            // sticky case of AdjustTextandLabelToForm.
            lblTop.Height = 17;
            txtNote.Top = txtNote.Top - 11;
            txtNote.Height = Height - 12;
            lblTop.Visible = true;
            lblTop.BackColor = txtNote.BackColor;
            txtNote.ScrollBars = System.Windows.Forms.ScrollBars.None;
            txtNote.Focus();
            txtNote.SelectionStart = txtNote.Text.Length;
            txtNote.SelectionLength = 0;
            if (txtNote.Text.Length > 25)
            {
                Text = txtNote.Text.Substring(0, 25) + "...";
            }
            else
            {
                Text = txtNote.Text;
            }
            keepToolStripMenuItem.Text = "Keep note on top (F11)";
            ShowInTaskbar = false;
        }

        /// <summary>
        /// F11 toggles on-top, and Ctrl+L toggles the note mode and the menu text with it.
        /// </summary>
        private void txtNote_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F11)
            {
                if (!keepToolStripMenuItem.Checked)
                {
                    KeepNoteOnTop(1);
                }
                else
                {
                    KeepNoteOnTop(0);
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.L && e.Control)
            {
                // Same toggle as the menu item, keyed on long_note instead of the menu text. Both
                // paths update both markers.
                if (long_note)
                {
                    Switch_To_Sticky_Note();
                    long_note = false;
                    switchToLongNoteToolStripMenuItem.Text = "Switch to long note";
                }
                else
                {
                    Switch_To_Long_Note();
                    long_note = true;
                    switchToLongNoteToolStripMenuItem.Text = "Switch to sticky note";
                }
            }
            // Ctrl+A selects everything in the text box that sent the key. The key press is
            // suppressed so the text box does not act on it as well.
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.A)
            {
                if (sender != null)
                {
                    ((System.Windows.Forms.TextBox)sender).SelectAll();
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void lblTop_DoubleClick(object sender, System.EventArgs e)
        {
            // In sticky mode a double-click on the top strip moves between the two views. Going to
            // read view copies the text and rebuilds links, and going to edit view selects all the
            // text.
            if (!long_note)
            {
                if (txtNote.Visible)
                {
                    lblNote.Text = txtNote.Text;
                    FormatLabelLinks();
                    txtNote.Visible = false;
                    lblTop.Visible = false;
                    pictureBox1.Visible = true;
                    lblNote.Visible = true;
                    return;
                }
                pictureBox1.Visible = false;
                lblNote.Visible = false;
                txtNote.Visible = true;
                lblTop.Visible = true;
                txtNote.Focus();
                txtNote.SelectionStart = 0;
                txtNote.SelectionLength = txtNote.Text.Length;
            }
        }

        private void pictureBox1_DoubleClick(object sender, System.EventArgs e)
        {
            // Same as a double-click on the label: puts back the clipboard text captured on the
            // first click, then opens the editor with all text selected.
            if (System.Windows.Forms.Clipboard.GetText() != clipboard_text)
            {
                try
                {
                    System.Windows.Forms.Clipboard.SetText(clipboard_text);
                }
                catch
                {
                }
            }
            pictureBox1.Visible = false;
            lblNote.Visible = false;
            txtNote.Visible = true;
            lblTop.Visible = true;
            txtNote.Focus();
            txtNote.SelectionStart = 0;
            txtNote.SelectionLength = txtNote.Text.Length;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu and the save timer, so disposing it
            // releases both.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a 202x160 borderless form hidden from the taskbar, with the
        /// timer created at 250 ms and not running. The context menu is attached to the picture box
        /// and the top strip. Controls are added top to bottom in z-order, and Load later moves the
        /// label inside the picture box.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNote));
            pictureBox1 = new System.Windows.Forms.PictureBox();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            snoozeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            minutesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            minutesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            minutesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            minutesToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            minutesToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            minutesToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            minutesToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            hourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hideNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            keepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setReminderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            hideAllNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showHiddenNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            keepAllNotesOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewRemindersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            switchToLongNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            deleteNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            txtNote = new System.Windows.Forms.TextBox();
            tmrSaveNote = new System.Windows.Forms.Timer(components);
            lblTop = new System.Windows.Forms.Label();
            lblNote = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            pictureBox1.ContextMenuStrip = contextMenuStrip1;
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(202, 160);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            pictureBox1.Visible = false;
            pictureBox1.DoubleClick += new System.EventHandler(pictureBox1_DoubleClick);
            pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseDown);
            pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseMove);
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{snoozeToolStripMenuItem, hideNoteToolStripMenuItem, keepToolStripMenuItem, optionsToolStripMenuItem, setReminderToolStripMenuItem, toolStripMenuItem2, hideAllNotesToolStripMenuItem, showHiddenNotesToolStripMenuItem, keepAllNotesOnTopToolStripMenuItem, viewRemindersToolStripMenuItem, switchToLongNoteToolStripMenuItem, toolStripMenuItem3, deleteNoteToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(218, 258);
            contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip1_Opening);
            snoozeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{minutesToolStripMenuItem, minutesToolStripMenuItem1, minutesToolStripMenuItem2, minutesToolStripMenuItem3, minutesToolStripMenuItem4, minutesToolStripMenuItem5, minutesToolStripMenuItem6, hourToolStripMenuItem, customToolStripMenuItem});
            snoozeToolStripMenuItem.Name = "snoozeToolStripMenuItem";
            snoozeToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            snoozeToolStripMenuItem.Text = "Snooze";
            minutesToolStripMenuItem.Name = "minutesToolStripMenuItem";
            minutesToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            minutesToolStripMenuItem.Text = "2 minutes";
            minutesToolStripMenuItem.Click += new System.EventHandler(minutesToolStripMenuItem_Click);
            minutesToolStripMenuItem1.Name = "minutesToolStripMenuItem1";
            minutesToolStripMenuItem1.Size = new System.Drawing.Size(132, 22);
            minutesToolStripMenuItem1.Text = "5 minutes";
            minutesToolStripMenuItem1.Click += new System.EventHandler(minutesToolStripMenuItem1_Click);
            minutesToolStripMenuItem2.Name = "minutesToolStripMenuItem2";
            minutesToolStripMenuItem2.Size = new System.Drawing.Size(132, 22);
            minutesToolStripMenuItem2.Text = "10 minutes";
            minutesToolStripMenuItem2.Click += new System.EventHandler(minutesToolStripMenuItem2_Click);
            minutesToolStripMenuItem3.Name = "minutesToolStripMenuItem3";
            minutesToolStripMenuItem3.Size = new System.Drawing.Size(132, 22);
            minutesToolStripMenuItem3.Text = "15 minutes";
            minutesToolStripMenuItem3.Click += new System.EventHandler(minutesToolStripMenuItem3_Click);
            minutesToolStripMenuItem4.Name = "minutesToolStripMenuItem4";
            minutesToolStripMenuItem4.Size = new System.Drawing.Size(132, 22);
            minutesToolStripMenuItem4.Text = "20 minutes";
            minutesToolStripMenuItem4.Click += new System.EventHandler(minutesToolStripMenuItem4_Click);
            minutesToolStripMenuItem5.Name = "minutesToolStripMenuItem5";
            minutesToolStripMenuItem5.Size = new System.Drawing.Size(132, 22);
            minutesToolStripMenuItem5.Text = "30 minutes";
            minutesToolStripMenuItem5.Click += new System.EventHandler(minutesToolStripMenuItem5_Click);
            minutesToolStripMenuItem6.Name = "minutesToolStripMenuItem6";
            minutesToolStripMenuItem6.Size = new System.Drawing.Size(132, 22);
            minutesToolStripMenuItem6.Text = "45 minutes";
            minutesToolStripMenuItem6.Click += new System.EventHandler(minutesToolStripMenuItem6_Click);
            hourToolStripMenuItem.Name = "hourToolStripMenuItem";
            hourToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            hourToolStripMenuItem.Text = "1 hour";
            hourToolStripMenuItem.Click += new System.EventHandler(hourToolStripMenuItem_Click);
            customToolStripMenuItem.Name = "customToolStripMenuItem";
            customToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            customToolStripMenuItem.Text = "Custom";
            customToolStripMenuItem.Click += new System.EventHandler(customToolStripMenuItem_Click);
            hideNoteToolStripMenuItem.Name = "hideNoteToolStripMenuItem";
            hideNoteToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            hideNoteToolStripMenuItem.Text = "Hide note";
            hideNoteToolStripMenuItem.Click += new System.EventHandler(hideNoteToolStripMenuItem_Click);
            keepToolStripMenuItem.Name = "keepToolStripMenuItem";
            keepToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            keepToolStripMenuItem.Text = "Keep note on top";
            keepToolStripMenuItem.Click += new System.EventHandler(keepToolStripMenuItem_Click);
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            optionsToolStripMenuItem.Text = "Options";
            optionsToolStripMenuItem.Click += new System.EventHandler(optionsToolStripMenuItem_Click);
            setReminderToolStripMenuItem.Name = "setReminderToolStripMenuItem";
            setReminderToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            setReminderToolStripMenuItem.Text = "Set reminder";
            setReminderToolStripMenuItem.Click += new System.EventHandler(setReminderToolStripMenuItem_Click);
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(214, 6);
            hideAllNotesToolStripMenuItem.Name = "hideAllNotesToolStripMenuItem";
            hideAllNotesToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            hideAllNotesToolStripMenuItem.Text = "Hide all notes";
            hideAllNotesToolStripMenuItem.Click += new System.EventHandler(hideAllNotesToolStripMenuItem_Click);
            showHiddenNotesToolStripMenuItem.Name = "showHiddenNotesToolStripMenuItem";
            showHiddenNotesToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            showHiddenNotesToolStripMenuItem.Text = "Show hidden notes";
            showHiddenNotesToolStripMenuItem.Click += new System.EventHandler(showHiddenNotesToolStripMenuItem_Click);
            keepAllNotesOnTopToolStripMenuItem.Name = "keepAllNotesOnTopToolStripMenuItem";
            keepAllNotesOnTopToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            keepAllNotesOnTopToolStripMenuItem.Text = "Keep all notes on top";
            keepAllNotesOnTopToolStripMenuItem.Click += new System.EventHandler(keepAllNotesOnTopToolStripMenuItem_Click);
            viewRemindersToolStripMenuItem.Name = "viewRemindersToolStripMenuItem";
            viewRemindersToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            viewRemindersToolStripMenuItem.Text = "View reminders";
            viewRemindersToolStripMenuItem.Click += new System.EventHandler(viewRemindersToolStripMenuItem_Click);
            switchToLongNoteToolStripMenuItem.Name = "switchToLongNoteToolStripMenuItem";
            switchToLongNoteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control;
            switchToLongNoteToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            switchToLongNoteToolStripMenuItem.Text = "Switch to long note";
            switchToLongNoteToolStripMenuItem.Click += new System.EventHandler(switchToLongNoteToolStripMenuItem_Click);
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(214, 6);
            deleteNoteToolStripMenuItem.Name = "deleteNoteToolStripMenuItem";
            deleteNoteToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            deleteNoteToolStripMenuItem.Text = "Delete note";
            deleteNoteToolStripMenuItem.Click += new System.EventHandler(deleteNoteToolStripMenuItem_Click);
            txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtNote.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txtNote.Location = new System.Drawing.Point(6, 14);
            txtNote.Multiline = true;
            txtNote.Name = "txtNote";
            txtNote.Size = new System.Drawing.Size(186, 142);
            txtNote.TabIndex = 4;
            txtNote.TextChanged += new System.EventHandler(txtNote_TextChanged);
            txtNote.DoubleClick += new System.EventHandler(txtNote_DoubleClick);
            txtNote.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNote_KeyDown);
            txtNote.MouseDown += new System.Windows.Forms.MouseEventHandler(txtNote_MouseDown);
            tmrSaveNote.Interval = 250;
            tmrSaveNote.Tick += new System.EventHandler(tmrSaveNote_Tick);
            lblTop.ContextMenuStrip = contextMenuStrip1;
            lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblTop.ForeColor = System.Drawing.Color.Blue;
            lblTop.Location = new System.Drawing.Point(0, 0);
            lblTop.Name = "lblTop";
            lblTop.Size = new System.Drawing.Size(195, 11);
            lblTop.TabIndex = 5;
            lblTop.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblTop.DoubleClick += new System.EventHandler(lblTop_DoubleClick);
            lblTop.MouseDown += new System.Windows.Forms.MouseEventHandler(lblTop_MouseDown);
            lblTop.MouseMove += new System.Windows.Forms.MouseEventHandler(lblTop_MouseMove);
            lblNote.Location = new System.Drawing.Point(6, 14);
            lblNote.Name = "lblNote";
            lblNote.Size = new System.Drawing.Size(190, 142);
            lblNote.TabIndex = 6;
            lblNote.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblNote_LinkClicked);
            lblNote.Click += new System.EventHandler(lblNote_Click);
            lblNote.DoubleClick += new System.EventHandler(lblNote_DoubleClick);
            lblNote.MouseDown += new System.Windows.Forms.MouseEventHandler(lblNote_MouseDown);
            lblNote.MouseMove += new System.Windows.Forms.MouseEventHandler(lblNote_MouseMove);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            ClientSize = new System.Drawing.Size(202, 160);
            Controls.Add(lblTop);
            Controls.Add(txtNote);
            Controls.Add(pictureBox1);
            Controls.Add(lblNote);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNote";
            ShowInTaskbar = false;
            Text = "Note";
            Load += new System.EventHandler(frmNote_Load);
            Resize += new System.EventHandler(frmNote_Resize);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
