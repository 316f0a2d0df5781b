/*
 * Shows a borderless, skin-styled list of autocomplete matches and lets the user act on one of
 * them through a context menu. The constructor reads size, colours and fonts from the skin INI,
 * and CreateAutoComplete builds between 1 and 8 row panels whose child controls are kept in
 * per-row lists indexed by row position. Callers add matches through Row_Add_Row, which stores
 * every match up to the options limit in autocomplete_match_list but fills only the rows that fit
 * on screen. selected_row_index names the highlighted row and selected_match_index the matching
 * list entry. Clicking a row moves both, restyles the rows through HighlightRow and opens the
 * menu, whose handlers read the selected match and call back into frmMain to launch, edit, remove,
 * copy or open it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace Belnoto
{
    public partial class frmPopup : Form
    {
        /// <summary>
        /// Owning main form given to the constructor; the menu handlers call back into it to
        /// launch, edit, delete, show the add-keyword form and hide the UI.
        /// </summary>
        private frmMain frmMain_instance;
        /// <summary>
        /// Number of on-screen rows, from the skin with a default of 5. CreateAutoComplete clamps
        /// it to 1..8 before building, and row_panels, row_keywords and row_descriptions each get
        /// exactly this many entries.
        /// </summary>
        public int total_rows_visible = Globals.ReadIntFromINI("autocomplete", "items", Globals.SkinINI, 5);
        /// <summary>
        /// Panel background for the selected row; only read when autocomplete_highlight is true.
        /// </summary>
        public Color autocomplete_highlight_color;
        public Color autocomplete_keyword_color;
        /// <summary>
        /// Equals autocomplete_keyword_color when the skin leaves the selected colour blank, and
        /// HighlightRow then skips recolouring the keyword.
        /// </summary>
        public Color autocomplete_keyword_selected_color;
        public Color autocomplete_description_color;
        public Color autocomplete_description_selected_color;
        /// <summary>
        /// Fallback foreground for type-2 extension labels and type-3 keywords whose extension has
        /// no entry in autocomplete_file_extension_labels; white when the skin value cannot be
        /// parsed.
        /// </summary>
        public Color row_file_extension_label_files_forecolor;
        public Color row_file_extension_label_other_forecolor;
        /// <summary>
        /// Highlighted on-screen row, from 0 to total_rows_visible - 1.
        /// </summary>
        public int selected_row_index;
        /// <summary>
        /// Index into autocomplete_match_list of the selected entry. Change_Selection moves it by
        /// the same step as selected_row_index, so the gap between the two stays fixed.
        /// </summary>
        public int selected_match_index;
        public int autoindex_icon_tracker;
        /// <summary>
        /// 1 lets Add_Icon_To_AutoComplete follow an existing .lnk shortcut to its target before
        /// choosing an icon; set in the constructor from the options INI, default 1.
        /// </summary>
        public int resolve_icons_to_full_paths;
        /// <summary>
        /// Set to false by CreateAutoComplete when the skin has no highlightcolor; HighlightRow
        /// then leaves the panel background alone.
        /// </summary>
        public bool autocomplete_highlight = true;
        public string autocomplete_keyword_font = Globals.ReadINI("autocomplete", "keyword_font", Globals.SkinINI);
        /// <summary>
        /// Normal and selected sizes are compared by HighlightRow, which rebuilds a font only when
        /// size, bold or italic differ between the two.
        /// </summary>
        public int autocomplete_keyword_font_size = Globals.ReadIntFromINI("autocomplete", "keyword_font_size", Globals.SkinINI, 10);
        public int autocomplete_keyword_selected_font_size = Globals.ReadIntFromINI("autocomplete", "keyword_selected_font_size", Globals.SkinINI, 10);
        /// <summary>
        /// Style flags: only the value 1 turns bold or italic on; any other value leaves the style
        /// regular.
        /// </summary>
        public int autocomplete_keyword_font_bold = Globals.ReadIntFromINI("autocomplete", "keyword_font_bold", Globals.SkinINI, 0);
        public int autocomplete_keyword_selected_font_bold = Globals.ReadIntFromINI("autocomplete", "keyword_selected_font_bold", Globals.SkinINI, 0);
        public int autocomplete_keyword_font_italic = Globals.ReadIntFromINI("autocomplete", "keyword_font_italic", Globals.SkinINI, 0);
        public int autocomplete_keyword_selected_font_italic = Globals.ReadIntFromINI("autocomplete", "keyword_selected_font_italic", Globals.SkinINI, 0);
        public string autocomplete_description_font = Globals.ReadINI("autocomplete", "description_font", Globals.SkinINI);
        public int autocomplete_description_font_size = Globals.ReadIntFromINI("autocomplete", "description_font_size", Globals.SkinINI, 10);
        public int autocomplete_description_selected_font_size = Globals.ReadIntFromINI("autocomplete", "description_selected_font_size", Globals.SkinINI, 10);
        public int autocomplete_description_font_bold = Globals.ReadIntFromINI("autocomplete", "description_font_bold", Globals.SkinINI, 0);
        public int autocomplete_description_selected_font_bold = Globals.ReadIntFromINI("autocomplete", "description_selected_font_bold", Globals.SkinINI, 0);
        public int autocomplete_description_font_italic = Globals.ReadIntFromINI("autocomplete", "description_font_italic", Globals.SkinINI, 0);
        public int autocomplete_description_selected_font_italic = Globals.ReadIntFromINI("autocomplete", "description_selected_font_italic", Globals.SkinINI, 0);
        /// <summary>
        /// Font settings for the extension labels created when skin_icon_type is 2.
        /// </summary>
        public string autocomplete_file_extension_font = Globals.ReadINI("autocomplete", "file_extension_font", Globals.SkinINI);
        public int autocomplete_file_extension_font_bold = Globals.ReadIntFromINI("autocomplete", "file_extension_font_bold", Globals.SkinINI, 10);
        public int autocomplete_file_extension_font_italic = Globals.ReadIntFromINI("autocomplete", "file_extension_font_italic", Globals.SkinINI, 0);
        public int autocomplete_file_extension_font_size = Globals.ReadIntFromINI("autocomplete", "file_extension_font_size", Globals.SkinINI, 10);
        /// <summary>
        /// Cap on stored matches, from the options INI with a default of 15; once the list holds
        /// this many, Row_Add_Row returns -1 and stores nothing.
        /// </summary>
        public int autocomplete_max_matches = Globals.ReadIntFromINI("options", "autocomplete_max_matches", Globals.OptionsINI, 15);
        /// <summary>
        /// Extension-to-colour pairs loaded by CreateAutoComplete for icon types 2 and 3, searched
        /// in order so the first equal extension wins.
        /// </summary>
        public List<autocomplete_file_extension_label> autocomplete_file_extension_labels = new List<autocomplete_file_extension_label>();
        /// <summary>
        /// Every accepted match in the order added, which can be more than the visible rows; the
        /// menu handlers read the selected entry through selected_match_index.
        /// </summary>
        public List<autocomplete_matches> autocomplete_match_list = new List<autocomplete_matches>();
        /// <summary>
        /// Per-row controls indexed by row position. row_icons is filled only for icon type 1 and
        /// row_file_extension_labels only for type 2, so reading either under another icon type
        /// goes past the end.
        /// </summary>
        public List<Panel> row_panels = new List<Panel>();
        public List<PictureBox> row_icons = new List<PictureBox>();
        public List<Label> row_keywords = new List<Label>();
        public List<Label> row_descriptions = new List<Label>();
        public List<Label> row_file_extension_labels = new List<Label>();

        /// <summary>
        /// One configured extension and the colour that its label or keyword text is drawn in.
        /// </summary>
        public struct autocomplete_file_extension_label
        {
            public string extension;
            public Color forecolor;
        }

        /// <summary>
        /// One match. The menu handlers compare row_type against "keyword", "previous entry" and
        /// "autoindex". file_ext is filled only when skin_icon_type is nonzero.
        /// </summary>
        public struct autocomplete_matches
        {
            public string row_type;
            public string row_name;
            public string row_target;
            public string row_path;
            public string file_ext;
        }

        /// <summary>
        /// Builds the popup from the skin. InitializeComponent runs first because everything after
        /// it touches designer controls, and CreateAutoComplete must run before the
        /// background-image block, which indexes the row lists it fills.
        /// </summary>
        public frmPopup(frmMain parent)
        {
            if (Globals.logging == 1)
            {
                Globals.DebugWrite("frmPopup -- starting function.");
            }

            if (Globals.logging == 1)
            {
                Globals.DebugWrite("InitializeComponent()");
            }

            InitializeComponent();
            frmMain_instance = parent;

            string autocomplete_original_backcolor = Globals.ReadINI("autocomplete", "backcolor", Globals.SkinINI);
            string background_image = Globals.ReadINI("autocomplete", "background_image", Globals.SkinINI);

            // Default size 406 x 206 matches the designer's ClientSize; panel and label widths in
            // CreateAutoComplete are derived from this Width.
            this.Width = Globals.ReadIntFromINI("autocomplete", "width", Globals.SkinINI, 406); // Default value of '406'
            this.Height = Globals.ReadIntFromINI("autocomplete", "height", Globals.SkinINI, 206); // Default value of '206'

            // Set opacity
            int opacity = Globals.ReadIntFromINI("autocomplete", "opacity", Globals.SkinINI, 0);
            // Only values 1 to 99 change the window; 0, 100 and anything outside that range leave
            // it as it is.
            if ((opacity > 0) && (opacity < 100))
            {
                // Reading this.Handle here forces the window handle to be created during
                // construction.
                Globals.MakeWindowTranslucent(this.Handle, opacity, false);
            }

            // A backcolor value that ColorTranslator.FromHtml cannot parse throws out of the
            // constructor.
            this.BackColor = ColorTranslator.FromHtml(autocomplete_original_backcolor);
            imageListSmall.ColorDepth = ColorDepth.Depth32Bit;
            imageListLarge.ColorDepth = ColorDepth.Depth32Bit;

            // Read once here; changing the option later has no effect on an existing popup.
            resolve_icons_to_full_paths = Globals.ReadIntFromINI("options", "resolve_icons_to_full_paths", Globals.OptionsINI, 1);

            // Must precede the block below, which indexes row_panels, row_keywords,
            // row_descriptions and row_icons.
            CreateAutoComplete();
            // With a background image, a picture box covering the whole form draws it and the rows
            // are moved onto it.
            if (background_image.Length > 0)
            {
                pictureBox1.Height = this.Height;
                pictureBox1.Width = this.Width;
                // Image.FromFile throws when the skin file is missing or unreadable, which ends
                // construction.
                pictureBox1.Image = Image.FromFile(Globals.SkinFolder + "\\" + background_image);
                pictureBox1.Visible = true;

                for (int i = 0; i < total_rows_visible; i++)
                {
                    // A transparent control in WinForms shows its parent's background, so the
                    // panels are reparented to the picture box to show the image rather than the
                    // form colour.
                    row_panels[i].BackColor = Color.Transparent;
                    // The picture box sits at 0,0, so the panel locations set in
                    // CreateAutoComplete keep the same on-screen position after the parent change.
                    row_panels[i].Parent = pictureBox1;
                    row_keywords[i].BackColor = Color.Transparent;
                    row_descriptions[i].BackColor = Color.Transparent;
                    // row_icons only has entries for icon type 1, so the guard keeps the index in
                    // range.
                    if (Globals.skin_icon_type == 1)
                    {
                        row_icons[i].BackColor = Color.Transparent;
                    }
                }
            }

            // btnEnter is the form's AcceptButton in the designer; placing the 1x1 button at x =
            // Width keeps it beyond the visible client area without hiding it.
            btnEnter.Top = 0;
            btnEnter.Left = this.Width;

            if (Globals.logging == 1)
            {
                Globals.DebugWrite("frmPopup() -- ending function.");
            }
        }

        /// <summary>
        /// Wired to Load by the designer; all setup happens in the constructor instead.
        /// </summary>
        private void frmPopup_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores a match and, if it falls within the visible rows, fills that row; returns -1 when
        /// the list is full and 1 otherwise. With 5 rows and a maximum of 15, calls 1 to 5 fill
        /// rows 0 to 4, calls 6 to 15 only append to the list, and call 16 stores nothing.
        /// </summary>
        public int Row_Add_Row(string row_name, string row_target, string row_type, string row_path)
        {
            if (autocomplete_match_list.Count >= autocomplete_max_matches)
            {
                return -1;
            }

            // Add to list of all matches.
            autocomplete_matches new_match = new autocomplete_matches();

            new_match.row_name = row_name;
            new_match.row_target = row_target;
            new_match.row_path = row_path;
            new_match.row_type = row_type;

            // The category drives the icon choice in Add_Icon_To_AutoComplete and is left null
            // when skin_icon_type is 0.
            if (Globals.skin_icon_type != 0)
            {
                new_match.file_ext = Globals.GetTargetType_For_AutoComplete(row_target);
            }

            autocomplete_match_list.Add(new_match);
            // The newest match goes in the row after the previous one: the third match added lands
            // in row 2.
            int matches_visible = autocomplete_match_list.Count;
            int row_position = (matches_visible - 1);

            // Count is at least 1 after the Add, so only the upper bound matters here; matches
            // past the visible rows are kept but not drawn.
            if ((matches_visible > 0) && (matches_visible <= total_rows_visible))
            {
                // Any exception from icon or colour styling is swallowed so the row's text below
                // is still filled.
                try
                {
                    if (Globals.skin_icon_type == 1)
                    {
                        // Clearing on the first row restarts the image list, so each row's image
                        // lands at the index equal to its row position, which
                        // Add_Icon_To_AutoComplete reads back with Images[row_position].
                        if (row_position == 0)
                        {
                            Clear_AutoComplete_Icons();
                        }
                        Add_Icon_To_AutoComplete(row_position, row_target, new_match.file_ext); // frmPopup
                    }
                    else if (Globals.skin_icon_type == 2)
                    {
                        // Type 2 shows the target's extension as text in its own label, coloured
                        // from the configured table.
                        string file_extension = Globals.GetTargetType(row_target);
                        row_file_extension_labels[row_position].Text = file_extension;

                        bool found_label = false;
                        // Exact, case-sensitive string equality against each configured extension;
                        // the loop stops at the first hit.
                        foreach (autocomplete_file_extension_label item in autocomplete_file_extension_labels)
                        {
                            if (item.extension == file_extension)
                            {
                                row_file_extension_labels[row_position].ForeColor = item.forecolor;
                                found_label = true;
                                break;
                            }

                        }
                        // No configured entry for this extension, so the shared fallback colour is
                        // used.
                        if (!found_label)
                        {
                            row_file_extension_labels[row_position].ForeColor = row_file_extension_label_files_forecolor;
                        }


                    }
                    else if (Globals.skin_icon_type == 3)
                    {
                        // Type 3 has no separate label and colours the keyword text itself by
                        // extension.
                        string file_extension = Globals.GetTargetType(row_target);

                        bool found_label = false;
                        foreach (autocomplete_file_extension_label item in autocomplete_file_extension_labels)
                        {
                            if (item.extension == file_extension)
                            {
                                row_keywords[row_position].ForeColor = item.forecolor;
                                found_label = true;
                                break;
                            }
                        }
                        if (!found_label)
                        {
                            row_keywords[row_position].ForeColor = row_file_extension_label_files_forecolor;
                        }

                    }
                }
                catch
                {

                }

                // Text is set outside the try, so a failure in styling still leaves a readable
                // row.
                row_keywords[row_position].Text = row_name;
                // The description shows a shortened form of the target built from row_target and
                // row_path.
                row_descriptions[row_position].Text = Globals.ReturnShortenedPath(row_target, row_path);
                // The row position is kept on the description label's Tag.
                row_descriptions[row_position].Tag = row_position;

                // The first match becomes the highlighted row as soon as it is drawn.
                if (matches_visible == 1)
                {
                    HighlightRow(0);
                }
            }

            return 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        public void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads row layout, colours and fonts from the skin and builds total_rows_visible row
        /// panels, each holding an optional icon or extension label, a keyword label and a
        /// description label, then wires the row click handlers and, for icon types 2 and 3, loads
        /// the extension colour table.
        /// </summary>
        private void CreateAutoComplete()
        {
            if (Globals.logging == 1)
            {
                Globals.DebugWrite("CreateAutoComplete() -- starting function.");
            }

            // Layout values in pixels with the defaults shown; panel_left is advanced inside the
            // row loop.
            int panel_height = Globals.ReadIntFromINI("autocomplete", "panel_height", Globals.SkinINI, 40); // default 40
            int panel_left = Globals.ReadIntFromINI("autocomplete", "panel_left", Globals.SkinINI, 1); // default 1
            int panel_top = Globals.ReadIntFromINI("autocomplete", "panel_top", Globals.SkinINI, 1); // default 1
            int panel_width_offset = Globals.ReadIntFromINI("autocomplete", "panel_width_offset", Globals.SkinINI, 0); // default 0
            int keyword_left = Globals.ReadIntFromINI("autocomplete", "keyword_left", Globals.SkinINI, 34); //default 34
            int keyword_top = Globals.ReadIntFromINI("autocomplete", "keyword_top", Globals.SkinINI, 3); // default 3
            int description_left = Globals.ReadIntFromINI("autocomplete", "description_left", Globals.SkinINI, 35); // default 35
            int description_top = Globals.ReadIntFromINI("autocomplete", "description_top", Globals.SkinINI, 21); // default 21
            int show_description = Globals.ReadIntFromINI("autocomplete", "show_description", Globals.SkinINI, 1); // default 1
            // Negative offsets shrink the labels relative to the panel: with the default width of
            // 406 the panel is 404 wide and each label 404 - 40 = 364.
            int keyword_width_offset = Globals.ReadIntFromINI("autocomplete", "keyword_width_offset", Globals.SkinINI, -40); // default -40
            int description_width_offset = Globals.ReadIntFromINI("autocomplete", "description_width_offset", Globals.SkinINI, -40); // default -40
            int keyword_font_bold = Globals.ReadIntFromINI("autocomplete", "keyword_font_bold", Globals.SkinINI, 0);
            int keyword_font_italic = Globals.ReadIntFromINI("autocomplete", "keyword_font_italic", Globals.SkinINI, 0);
            int description_font_bold = Globals.ReadIntFromINI("autocomplete", "description_font_bold", Globals.SkinINI, 0);
            int description_font_italic = Globals.ReadIntFromINI("autocomplete", "description_font_italic", Globals.SkinINI, 0);

            int icon_top = Globals.ReadIntFromINI("autocomplete", "icon_top", Globals.SkinINI, 4); // default 4
            int icon_left = Globals.ReadIntFromINI("autocomplete", "icon_left", Globals.SkinINI, 3); // default 3


            int file_extension_font_bold = Globals.ReadIntFromINI("autocomplete", "file_extension_font_bold", Globals.SkinINI, 0);
            int file_extension_font_italic = Globals.ReadIntFromINI("autocomplete", "file_extension_font_italic", Globals.SkinINI, 0);

            string highlight_color = Globals.ReadINI("autocomplete", "highlightcolor", Globals.SkinINI);
            string keyword_color = Globals.ReadINI("autocomplete", "keyword_color", Globals.SkinINI);
            string keyword_selected_color = Globals.ReadINI("autocomplete", "keyword_selected_color", Globals.SkinINI);
            string description_color = Globals.ReadINI("autocomplete", "description_color", Globals.SkinINI);
            string description_selected_color = Globals.ReadINI("autocomplete", "description_selected_color", Globals.SkinINI);

            // An empty highlightcolor turns off background highlighting entirely.
            if (highlight_color.Length == 0)
            {
                this.autocomplete_highlight = false;
            }
            else
            {
                this.autocomplete_highlight = true;
                autocomplete_highlight_color = ColorTranslator.FromHtml(highlight_color);
            }

            // Keyword and description colours are parsed without a fallback, so an unparsable
            // value throws out of the constructor.
            this.autocomplete_keyword_color = ColorTranslator.FromHtml(keyword_color);

            // An empty selected colour copies the normal one, which HighlightRow reads as no
            // colour change on selection.
            if (keyword_selected_color.Length == 0)
            {
                this.autocomplete_keyword_selected_color = autocomplete_keyword_color;
            }
            else
            {
                this.autocomplete_keyword_selected_color = ColorTranslator.FromHtml(keyword_selected_color);
            }

            this.autocomplete_description_color = ColorTranslator.FromHtml(description_color);

            if (description_selected_color.Length == 0)
            {
                this.autocomplete_description_selected_color = autocomplete_description_color;
            }
            else
            {
                this.autocomplete_description_selected_color = ColorTranslator.FromHtml(description_selected_color);
            }


            // The range stops at 8 because only eight click handlers, row_item_click_0 to
            // row_item_click_7, exist below.
            if (total_rows_visible > 8)
            {
                total_rows_visible = 8;
            }
            else if (total_rows_visible < 1)
            {
                total_rows_visible = 1;
            }


            // Each pass adds one entry to every per-row list, so index i in each list refers to
            // the same row.
            for (int i = 0; i < total_rows_visible; i++)
            {
                Label ilabel;
                Label dlabel;

                Panel panel = new Panel();
                row_panels.Add(panel);

                if (Globals.skin_icon_type == 1)
                {
                    PictureBox icon = new PictureBox();
                    row_icons.Add(icon);
                }
                else if (Globals.skin_icon_type == 2)
                {
                    Label file_extension_label = new Label();
                    row_file_extension_labels.Add(file_extension_label);
                }

                // Row panel
                ilabel = new Label();
                dlabel = new Label();
                row_keywords.Add(ilabel);
                row_descriptions.Add(dlabel);

                // Panel width is the form width minus 2 plus panel_width_offset; with the
                // defaults, 406 - 2 + 0 = 404.
                row_panels[i].Size = new Size(this.Width - 2 + panel_width_offset, panel_height);
                // X comes from panel_top and Y from panel_left, which then advances by
                // panel_height + 1 so rows stack downward: with defaults 1 and 40 the rows sit at
                // Y = 1, 42, 83 and so on.
                row_panels[i].Location = new Point(panel_top, panel_left);
                row_panels[i].BackColor = Color.Transparent;
                panel_left = panel_left + panel_height + 1;
                this.Controls.Add(row_panels[i]);


                // Row file extension label / icon
                if (Globals.skin_icon_type == 1)
                {
                    // 32 x 32 matches the ImageSize of imageListLarge, the list
                    // Add_Icon_To_AutoComplete takes row images from.
                    row_icons[i].Size = new Size(32, 32);
                    row_icons[i].Location = new Point(icon_left, icon_top); // default: (3, 4)
                }
                else if (Globals.skin_icon_type == 2)
                {
                    // The extension label sizes itself to its text and sits at the icon position.
                    row_file_extension_labels[i].AutoSize = true;
                    row_file_extension_labels[i].Location = new Point(icon_left, icon_top);
                    row_file_extension_labels[i].Visible = true;

                    // The style starts regular and gains bold or italic only when the skin flag is
                    // exactly 1.
                    FontStyle file_extension_fontstyle = FontStyle.Regular;
                    if (file_extension_font_bold == 1)
                    {
                        file_extension_fontstyle = file_extension_fontstyle | System.Drawing.FontStyle.Bold;
                    }
                    if (file_extension_font_italic == 1)
                    {
                        file_extension_fontstyle = file_extension_fontstyle | System.Drawing.FontStyle.Italic;
                    }
                    row_file_extension_labels[i].Font = new System.Drawing.Font(this.autocomplete_file_extension_font, this.autocomplete_file_extension_font_size, file_extension_fontstyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }

                // Row keyword
                row_keywords[i].AutoSize = false;
                // AutoSize is off and the height fixed at 18, so long names are clipped to the
                // label instead of widening it.
                row_keywords[i].Size = new Size(row_panels[i].Width + keyword_width_offset, 18);
                row_keywords[i].Location = new Point(keyword_left, keyword_top); // default: (34,3)
                row_keywords[i].ForeColor = this.autocomplete_keyword_color;
                FontStyle keyword_fontstyle = FontStyle.Regular;
                if (keyword_font_bold == 1)
                {
                    keyword_fontstyle = keyword_fontstyle | System.Drawing.FontStyle.Bold;
                }
                if (keyword_font_italic == 1)
                {
                    keyword_fontstyle = keyword_fontstyle | System.Drawing.FontStyle.Italic;
                }
                row_keywords[i].Font = new System.Drawing.Font(this.autocomplete_keyword_font, this.autocomplete_keyword_font_size, keyword_fontstyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // Row description / file path
                row_descriptions[i].AutoSize = false;
                row_descriptions[i].Size = new Size(row_panels[i].Width + description_width_offset, 18);
                row_descriptions[i].Location = new Point(description_left, description_top); // default: (35,21)
                row_descriptions[i].ForeColor = this.autocomplete_description_color;
                FontStyle description_fontstyle = FontStyle.Regular;
                if (description_font_bold == 1)
                {
                    description_fontstyle = description_fontstyle | System.Drawing.FontStyle.Bold;
                }
                if (description_font_italic == 1)
                {
                    description_fontstyle = description_fontstyle | System.Drawing.FontStyle.Italic;
                }
                row_descriptions[i].Font = new System.Drawing.Font(this.autocomplete_description_font, this.autocomplete_description_font_size, description_fontstyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // A show_description of 0 hides every description label, though they are still
                // created and filled.
                if (show_description == 0)
                {
                    row_descriptions[i].Visible = false;
                }


                // Children are added in this order, and in WinForms earlier entries in Controls
                // sit above later ones, so an icon or extension label that overlaps a text label
                // is drawn on top.
                if (Globals.skin_icon_type == 1)
                {
                    row_panels[i].Controls.Add(row_icons[i]);
                }
                else if (Globals.skin_icon_type == 2)
                {
                    row_panels[i].Controls.Add(row_file_extension_labels[i]);
                }

                row_panels[i].Controls.Add(row_keywords[i]);
                row_panels[i].Controls.Add(row_descriptions[i]);
            }

            // Row item left click events
            if (total_rows_visible > 0)
            {
                // Each row gets its own handler because the handler carries the fixed row number;
                // only rows that exist are wired, icons only under type 1, and type-2 extension
                // labels and the panels themselves get no click handler.
                row_keywords[0].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_0);
                row_descriptions[0].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_0);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[0].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_0);
                }
            }
            if (total_rows_visible > 1)
            {
                // Row 1 wiring, the same pattern as row 0.
                row_keywords[1].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_1);
                row_descriptions[1].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_1);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[1].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_1);
                }
            }
            if (total_rows_visible > 2)
            {
                // Row 2 wiring, the same pattern as row 0.
                row_keywords[2].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_2);
                row_descriptions[2].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_2);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[2].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_2);
                }
            }
            if (total_rows_visible > 3)
            {
                // Row 3 wiring, the same pattern as row 0.
                row_keywords[3].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_3);
                row_descriptions[3].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_3);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[3].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_3);
                }
            }
            if (total_rows_visible > 4)
            {
                // Row 4 wiring, the same pattern as row 0.
                row_keywords[4].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_4);
                row_descriptions[4].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_4);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[4].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_4);
                }
            }
            if (total_rows_visible > 5)
            {
                // Row 5 wiring, the same pattern as row 0.
                row_keywords[5].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_5);
                row_descriptions[5].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_5);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[5].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_5);
                }
            }
            if (total_rows_visible > 6)
            {
                // Row 6 wiring, the same pattern as row 0.
                row_keywords[6].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_6);
                row_descriptions[6].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_6);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[6].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_6);
                }
            }
            if (total_rows_visible > 7)
            {
                // Row 7 wiring, the same pattern as row 0.
                row_keywords[7].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_7);
                row_descriptions[7].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_7);
                if (Globals.skin_icon_type == 1)
                {
                    row_icons[7].MouseDown += new System.Windows.Forms.MouseEventHandler(row_item_click_7);
                }
            }
            // Setup row_file_extension_label_labels

            if ((Globals.skin_icon_type == 2) || (Globals.skin_icon_type == 3))
            {
                // The fallback extension colour becomes white when the skin value cannot be
                // parsed.
                try
                {
                    row_file_extension_label_files_forecolor = ColorTranslator.FromHtml(Globals.ReadINI("autocomplete", "row_file_extension_label_files_forecolor", Globals.SkinINI));
                }
                catch
                {
                    row_file_extension_label_files_forecolor = Color.White;
                }

                // Reads pairs of keys named row_file_extension_label1a and
                // row_file_extension_label1b, then 2a and 2b, up to 49, stopping at the first
                // empty extension. With only label1a=exe and label1b=#00FF00 present, the table
                // ends with one entry.
                for (int i = 1; (i < 50); i++)
                {
                    string extension = Globals.ReadINI("autocomplete", "row_file_extension_label" + i + "a", Globals.SkinINI);
                    if(extension == "")
                    {
                        break;
                    }
                    string color_code = Globals.ReadINI("autocomplete", "row_file_extension_label" + i + "b", Globals.SkinINI);

                    autocomplete_file_extension_label new_item = new autocomplete_file_extension_label();
                    new_item.extension = extension;
                    try
                    {
                        // A colour that cannot be parsed becomes white instead of dropping the
                        // entry.
                        new_item.forecolor = ColorTranslator.FromHtml(color_code);
                    }
                    catch
                    {
                        new_item.forecolor = Color.White;
                    }

                    autocomplete_file_extension_labels.Add(new_item);
                }
            }
        }

        /// <summary>
        /// Applies the selected style to a row when highlight is true and restores the normal style
        /// when it is false. Each property changes only when the skin gives it a different selected
        /// value, and row_num must be a valid row index.
        /// </summary>
        public void HighlightRow(int row_num, bool highlight = true)
        {
            if (highlight)
            {
                // When both colours are equal the keyword keeps whatever colour it has, including
                // a per-extension colour set under icon type 3.
                if (autocomplete_keyword_selected_color != autocomplete_keyword_color)
                {
                    row_keywords[row_num].ForeColor = autocomplete_keyword_selected_color;
                }
                if (autocomplete_description_selected_color != autocomplete_description_color)
                {
                    row_descriptions[row_num].ForeColor = autocomplete_description_selected_color;
                }
                // A new Font object is built on each call only when size, bold or italic differ
                // between the normal and selected settings.
                if ((autocomplete_keyword_selected_font_size != autocomplete_keyword_font_size) || (autocomplete_keyword_selected_font_bold != autocomplete_keyword_font_bold) || (autocomplete_keyword_selected_font_italic != autocomplete_keyword_font_italic))
                {
                    FontStyle keyword_selected_fontstyle = FontStyle.Regular;
                    if (autocomplete_keyword_selected_font_bold == 1)
                    {
                        keyword_selected_fontstyle = keyword_selected_fontstyle | System.Drawing.FontStyle.Bold;
                    }
                    if (autocomplete_keyword_selected_font_italic == 1)
                    {
                        keyword_selected_fontstyle = keyword_selected_fontstyle | System.Drawing.FontStyle.Italic;
                    }
                    row_keywords[row_num].Font = new System.Drawing.Font(this.autocomplete_keyword_font, this.autocomplete_keyword_selected_font_size, keyword_selected_fontstyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                if ((autocomplete_description_selected_font_size != autocomplete_description_font_size) || (autocomplete_description_selected_font_bold != autocomplete_description_font_bold) || (autocomplete_description_selected_font_italic != autocomplete_description_font_italic))
                {
                    FontStyle description_selected_fontstyle = FontStyle.Regular;
                    if (autocomplete_description_selected_font_bold == 1)
                    {
                        description_selected_fontstyle = description_selected_fontstyle | System.Drawing.FontStyle.Bold;
                    }
                    if (autocomplete_description_selected_font_italic == 1)
                    {
                        description_selected_fontstyle = description_selected_fontstyle | System.Drawing.FontStyle.Italic;
                    }
                    row_descriptions[row_num].Font = new System.Drawing.Font(this.autocomplete_description_font, this.autocomplete_description_selected_font_size, description_selected_fontstyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                // Background colour changes only when a highlight colour was configured.
                if (this.autocomplete_highlight)
                {
                    row_panels[row_num].BackColor = autocomplete_highlight_color;
                }
            }
            else
            {
                // Unhighlighting mirrors the checks above, putting back the normal colour and font
                // only where the selected style differs.
                if (autocomplete_keyword_selected_color != autocomplete_keyword_color)
                {
                    row_keywords[row_num].ForeColor = autocomplete_keyword_color;
                }
                if (autocomplete_description_selected_color != autocomplete_description_color)
                {
                    row_descriptions[row_num].ForeColor = autocomplete_description_color;
                }
                if ((autocomplete_keyword_selected_font_size != autocomplete_keyword_font_size) || (autocomplete_keyword_selected_font_bold != autocomplete_keyword_font_bold) || (autocomplete_keyword_selected_font_italic != autocomplete_keyword_font_italic))
                {
                    FontStyle keyword_fontstyle = FontStyle.Regular;
                    if (autocomplete_keyword_font_bold == 1)
                    {
                        keyword_fontstyle = keyword_fontstyle | System.Drawing.FontStyle.Bold;
                    }
                    if (autocomplete_keyword_font_italic == 1)
                    {
                        keyword_fontstyle = keyword_fontstyle | System.Drawing.FontStyle.Italic;
                    }
                    row_keywords[row_num].Font = new System.Drawing.Font(this.autocomplete_keyword_font, this.autocomplete_keyword_font_size, keyword_fontstyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                if ((autocomplete_description_selected_font_size != autocomplete_description_font_size) || (autocomplete_description_selected_font_bold != autocomplete_description_font_bold) || (autocomplete_description_selected_font_italic != autocomplete_description_font_italic))
                {
                    FontStyle description_fontstyle = FontStyle.Regular;
                    if (autocomplete_description_font_bold == 1)
                    {
                        description_fontstyle = description_fontstyle | System.Drawing.FontStyle.Bold;
                    }
                    if (autocomplete_description_font_italic == 1)
                    {
                        description_fontstyle = description_fontstyle | System.Drawing.FontStyle.Italic;
                    }
                    row_descriptions[row_num].Font = new System.Drawing.Font(this.autocomplete_description_font, this.autocomplete_description_font_size, description_fontstyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                // The panel returns to transparent, its starting background from
                // CreateAutoComplete.
                if (this.autocomplete_highlight)
                {
                    row_panels[row_num].BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Chooses which menu items show for the selected match from its row_type;
        /// selected_match_index must point into autocomplete_match_list. Launch, the separator and
        /// Remove are always shown, and the copy and open-folder items are not changed here.
        /// </summary>
        public void SetupContextMenu()
        {
            // Keywords can be edited and removed but not added again as a custom keyword.
            if (autocomplete_match_list[selected_match_index].row_type == "keyword")
            {
                launchToolStripMenuItem.Visible = true;
                toolStripSeparator1.Visible = true;
                addCustomKeywordToolStripMenuItem.Visible = false;
                changeToolStripMenuItem.Visible = true;
                removeToolStripMenuItem.Visible = true;
            }
            else if (autocomplete_match_list[selected_match_index].row_type == "previous entry")
            {
                // Previous entries can be launched and removed but neither edited nor added.
                launchToolStripMenuItem.Visible = true;
                toolStripSeparator1.Visible = true;
                addCustomKeywordToolStripMenuItem.Visible = false;
                changeToolStripMenuItem.Visible = false;
                removeToolStripMenuItem.Visible = true;
            }
            else
            {
                // Any other type, such as an autoindex result, offers Add custom keyword in place
                // of Edit.
                launchToolStripMenuItem.Visible = true;
                toolStripSeparator1.Visible = true;
                addCustomKeywordToolStripMenuItem.Visible = true;
                changeToolStripMenuItem.Visible = false;
                removeToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Moves the selection to row 0 and opens the menu: the old row is unhighlighted before
        /// Change_Selection overwrites selected_row_index, and the new one is highlighted after.
        /// Any mouse button triggers it, and the menu appears at the mouse position relative to the
        /// row's description label.
        /// </summary>
        private void row_item_click_0(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(0);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[0], e.Location);
        }

        /// <summary>
        /// Same as row_item_click_0 for row 1.
        /// </summary>
        private void row_item_click_1(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(1);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[1], e.Location);
        }

        /// <summary>
        /// Same as row_item_click_0 for row 2.
        /// </summary>
        private void row_item_click_2(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(2);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[2], e.Location);
        }

        /// <summary>
        /// Same as row_item_click_0 for row 3.
        /// </summary>
        private void row_item_click_3(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(3);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[3], e.Location);
        }

        /// <summary>
        /// Same as row_item_click_0 for row 4.
        /// </summary>
        private void row_item_click_4(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(4);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[4], e.Location);
        }

        /// <summary>
        /// Same as row_item_click_0 for row 5.
        /// </summary>
        private void row_item_click_5(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(5);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[5], e.Location);
        }

        /// <summary>
        /// Same as row_item_click_0 for row 6.
        /// </summary>
        private void row_item_click_6(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(6);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[6], e.Location);
        }

        /// <summary>
        /// Same as row_item_click_0 for row 7.
        /// </summary>
        private void row_item_click_7(object sender, MouseEventArgs e)
        {
            HighlightRow(selected_row_index, false);
            Change_Selection(7);
            HighlightRow(selected_row_index);

            SetupContextMenu();
            contextMenu1.Show(row_descriptions[7], e.Location);
        }

        /// <summary>
        /// Moves the row selection and shifts the match index by the same step. With row 2 and
        /// match 5 selected, choosing row 0 gives difference 2 and match 3.
        /// </summary>
        private void Change_Selection(int new_selection)
        {
            int old_row = selected_row_index;

            selected_row_index = new_selection;
            int difference = (old_row - selected_row_index);

            selected_match_index = (selected_match_index - difference);
        }

        /// <summary>
        /// Returns the path of sample.html in the work folder, writing a minimal empty page first
        /// when it is missing; returns the string "0" when the file still does not exist after
        /// writing. An exception from the write itself is not caught here.
        /// </summary>
        public string GetPathOfHTMLFile()
        {
            string url_file = Globals.WorkPath + "\\sample.html";
            if (File.Exists(url_file))
            {
                return url_file;
            }
            else
            {
                // Add_Icon_To_AutoComplete passes this same path to IconReader.GetFileIcon for web
                // and unc_file rows.
                string html = "<html><body></body></html>";
                File.WriteAllText(url_file, html);

                // A short pause before checking again that the written file exists.
                Thread.Sleep(100);

                if (File.Exists(url_file))
                {
                    return url_file;
                }
                else
                {
                    return "0";
                }

            }
        }


        /// <summary>
        /// Wired to the menu's Opening event by the designer; the visible items are chosen earlier
        /// in SetupContextMenu.
        /// </summary>
        public void contextMenu1_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Passes the selected match's name and its index in autocomplete_match_list to
        /// frmMain.LaunchEntry.
        /// </summary>
        private void launchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string row_name = autocomplete_match_list[selected_match_index].row_name;

            frmMain_instance.LaunchEntry(row_name, selected_match_index); // frmPopup
        }

        /// <summary>
        /// Hands the selected match's name and path to frmMain.ChangeKeyword.
        /// </summary>
        private void changeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMain_instance.ChangeKeyword(autocomplete_match_list[selected_match_index].row_name, autocomplete_match_list[selected_match_index].row_path, false);
        }

        /// <summary>
        /// Removes the selected match in one of three ways by row_type: previous entries are
        /// dropped from the history list and file, autoindex results are dropped and blacklisted,
        /// and keywords or macros are deleted after confirmation. Any other match that is not a
        /// known keyword is left alone.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string row_name = autocomplete_match_list[selected_match_index].row_name;
            string row_path = autocomplete_match_list[selected_match_index].row_path;
            string row_target = autocomplete_match_list[selected_match_index].row_target;

            bool is_a_keyword = false;
            string row_name_lower;

            // Check if it's the "previous results", clear out of autocomplete.txt
            if (autocomplete_match_list[selected_match_index].row_type == "previous entry")
            {
                // Previous entries live both in Globals.autocomplete_list and in autocomplete.txt,
                // and both are updated.
                string autocomplete_text_file;
                string autocomplete_txt_file = Globals.WorkPath + "\\autocomplete.txt";
                try
                {
                    // If the file cannot be read, the method returns before touching either copy
                    // and the UI stays open.
                    autocomplete_text_file = File.ReadAllText(autocomplete_txt_file);
                }
                catch
                {
                    return;
                }
                int i = 0;
                // Only the first equal entry is removed from memory; the break right after
                // RemoveAt is needed because changing a List during foreach throws on the next
                // step.
                foreach (string entry in Globals.autocomplete_list)
                {
                    if (entry == row_name)
                    {
                        Globals.autocomplete_list.RemoveAt(i);
                        break;
                    }
                    i++;
                }

                // Entries in the file are stored pipe-terminated. Every entry equal to this one is
                // dropped; an entry that only ends with its text stays.
                List<string> file_entries = new List<string>(autocomplete_text_file.Split('|'));
                // Example: "a|b|a|" splits into a, b, a and an empty tail; removing "a" and
                // rejoining gives "b|", keeping the trailing pipe.
                file_entries.RemoveAll(file_entry => file_entry == row_name);
                autocomplete_text_file = string.Join("|", file_entries);

                try
                {
                    // Written back as UTF-16 through Encoding.Unicode; a write failure returns
                    // without hiding the UI, although the in-memory entry is already gone.
                    File.WriteAllText(autocomplete_txt_file, autocomplete_text_file, System.Text.Encoding.Unicode);
                }
                catch
                {
                    return;
                }
                // The UI is hidden only after both copies were updated.
                frmMain_instance.HideMainForm(false, true); // frmPopup
                return;
            }

            // Autoindex results are matched by target path, not by name.
            if (autocomplete_match_list[selected_match_index].row_type == "autoindex")
            {
                int i = 0;
                foreach (string entry in Globals.autoindex_filepaths)
                {
                    if (entry == row_target)
                    {
                        // autoindex_filepaths and autoindex_files are removed at the same index,
                        // so the two lists must stay aligned entry for entry.
                        Globals.autoindex_filepaths.RemoveAt(i);
                        Globals.autoindex_files.RemoveAt(i);
                        try
                        {
                            // The target is appended to autoindex\blacklist.txt in UTF-16; a write
                            // failure is ignored and the in-memory removal stands.
                            using (StreamWriter sw = new StreamWriter(Globals.WorkPath + "\\autoindex\\blacklist.txt", true, System.Text.Encoding.Unicode))
                            {
                                sw.WriteLine(row_target);
                            }
                        }
                        catch
                        {

                        }
                        break;
                    }
                    i++;
                }
                // The UI is hidden even when no indexed path matched.
                frmMain_instance.HideMainForm(false, true); // frmPopup
                return;
            }

            // Keyword names are compared in lower case against Globals.keyword_name_lower, so the
            // match ignores case.
            row_name_lower = row_name.ToLower();
            for (int i = 0; (i < Globals.keyword_count); i++)
            {
                if (Globals.keyword_name_lower[i] == row_name_lower)
                {
                    is_a_keyword = true;
                    break;
                }
            }

            // A name not found among the keywords leads to no action and the UI stays open.
            if (is_a_keyword)
            {
                // Macros are keywords whose target is the literal "macro"; besides the
                // command-list entry they may have a .kmcr file under macros.
                if (row_target == "macro")
                {
                    if (MessageBox.Show("Are you sure you want to remove the macro, " + row_name + ", from the command list?", "Belnoto Desktop", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        frmMain_instance.DeleteKeywordFromCommandList(row_name, row_path, true);
                        // The macro file is looked for only after the command-list entry was
                        // deleted, and deleting it needs a second confirmation.
                        string macro_file_to_check = Globals.WorkPath + "\\macros\\" + row_name + ".kmcr";
                        if (Globals.DoesFileExist(macro_file_to_check))
                        {
                            if (MessageBox.Show("Do you want to delete the macro file, " + macro_file_to_check + ", from your computer as well?", "Belnoto Desktop", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                try
                                {
                                    File.Delete(macro_file_to_check);
                                }
                                catch
                                {
                                     // A failed delete leaves the file and tells the user its full
                                     // path.
                                     MessageBox.Show("Belnoto Desktop could not delete the macro file, possibly due to Windows permissions. You can manually delete this file by browsing to the path, " + macro_file_to_check, "Belnoto Desktop");
                                }
                            }
                        }

                        // The UI hides once the first confirmation was accepted, whatever was
                        // chosen for the file.
                        frmMain_instance.HideMainForm(false, true); // frmPopup
                    }
                }
                else
                {
                    // Ordinary keywords need a single confirmation before deletion from the
                    // command list.
                    if (MessageBox.Show("Are you sure you want to delete the keyword, " + row_name + "?", "Belnoto Desktop", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        frmMain_instance.DeleteKeywordFromCommandList(row_name, row_path, true);
                        frmMain_instance.HideMainForm(false, true);  // frmPopup
                    }
                }
            }
        }

        /// <summary>
        /// Appends one 32 x 32 image for a row to imageListLarge and shows the image at index
        /// row_position, which matches only when rows are added in order after
        /// Clear_AutoComplete_Icons. Any failure is swallowed and no image is assigned to the row.
        /// </summary>
        public void Add_Icon_To_AutoComplete(int row_position, string row_target, string file_ext)
        {
            try
            {
                // Local folders and network paths all show the bundled folder picture.
                if ((file_ext == "dir") || (file_ext == "unc") || (file_ext == "unc_folder"))
                {
                    string folder_icon_path = Globals.InstallDir + "\\images\\folder.png";
                    imageListLarge.Images.Add(Image.FromFile(folder_icon_path));
                    row_icons[row_position].Image = imageListLarge.Images[row_position];
                }
                else if (file_ext == "unc_file")
                {
                    // Network files show the shell icon for sample.html, as web targets do.
                    string url_file = Globals.WorkPath + "\\sample.html";
                    imageListLarge.Images.Add(IconReader.GetFileIcon(url_file, IconReader.IconSize.Large, false));
                    row_icons[row_position].Image = imageListLarge.Images[row_position];
                }
                else if (file_ext == "text")
                {
                    // Text functions and kb targets each use a bundled picture from the install
                    // folder.
                    string text_icon_path = Globals.InstallDir + "\\images\\text_function.png";
                    imageListLarge.Images.Add(Image.FromFile(text_icon_path));
                    row_icons[row_position].Image = imageListLarge.Images[row_position];
                }
                else if (file_ext == "kb")
                {
                    string preset_icon_path = Globals.InstallDir + "\\images\\preset.png";
                    imageListLarge.Images.Add(Image.FromFile(preset_icon_path));
                    row_icons[row_position].Image = imageListLarge.Images[row_position];
                }

                else if (file_ext == "web")
                {
                    // Web targets show the icon the shell gives to sample.html.
                    string url_file = Globals.WorkPath + "\\sample.html";
                    imageListLarge.Images.Add(IconReader.GetFileIcon(url_file, IconReader.IconSize.Large, false));
                    row_icons[row_position].Image = imageListLarge.Images[row_position];
                }

                else if ((file_ext == "err") || (file_ext == "unknown"))
                {
                    // Errors and unknown types get the blank file picture.
                    string blank_file_path = Globals.InstallDir + "\\images\\file_blank.png";
                    imageListLarge.Images.Add(Image.FromFile(blank_file_path));
                    row_icons[row_position].Image = imageListLarge.Images[row_position];
                }
                else // everything else
                {
                    // Shortcuts are followed only when the option is 1, the target contains .lnk
                    // in any case and the file exists.
                    if ((resolve_icons_to_full_paths == 1) && (row_target.ToLower().IndexOf(".lnk") > -1) && (File.Exists(row_target)))
                    {                        
                        row_target = Globals.ResolveShortcut(row_target);
                    }
                    string target_for_icon = row_target;
                    // Cuts the executable path out of a command line: for "C:\app.exe /s" the
                    // match on ".exe " keeps 5 characters past its start, Trim drops the space,
                    // giving C:\app.exe; for a quoted path followed by arguments the match on .exe
                    // followed by a quote keeps the closing quote and the Replace strips both
                    // quotes.
                    int found_exe = row_target.ToLower().IndexOf(".exe ");
                    if (found_exe == -1)
                    {
                        found_exe = row_target.ToLower().IndexOf(".exe\"");
                    }
                    if (found_exe != -1)
                    {
                        target_for_icon = row_target.Substring(0, found_exe + 5).Trim();
                        target_for_icon = target_for_icon.Replace('\u0022'.ToString(), "");
                    }

                    // Targets that do not exist as files, such as commands left with arguments,
                    // fall back to the blank picture.
                    if (File.Exists(target_for_icon))
                    {
                        imageListLarge.Images.Add(IconReader.GetFileIcon(target_for_icon, IconReader.IconSize.Large, false));
                        row_icons[row_position].Image = imageListLarge.Images[row_position];
                    }
                    else
                    {
                        string blank_file_path = Globals.InstallDir + "\\images\\file_blank.png";
                        imageListLarge.Images.Add(Image.FromFile(blank_file_path));
                        row_icons[row_position].Image = imageListLarge.Images[row_position];
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Empties the image lists so the next batch of rows starts at index 0; imageListSmall is
        /// not cleared.
        /// </summary>
        public void Clear_AutoComplete_Icons()
        {
            autocompleteImageListLarge.Images.Clear();
            autocompleteImageListSmall.Images.Clear();
            imageListLarge.Images.Clear();
        }

        /// <summary>
        /// The border colour is read from the skin INI on every paint; an empty value draws no
        /// border.
        /// </summary>
        private void frmPopup_Paint(object sender, PaintEventArgs e)
        {
            string autocomplete_bordercolor = Globals.ReadINI("autocomplete", "bordercolor", Globals.SkinINI);
            if (autocomplete_bordercolor.Length > 0)
            {
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml(autocomplete_bordercolor), ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Opens the add-keyword form prefilled with the selected match's name and target, then
        /// hides the UI.
        /// </summary>
        private void addCustomKeywordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string row_name = autocomplete_match_list[selected_match_index].row_name;
            string row_target = autocomplete_match_list[selected_match_index].row_target;

            // Checks for .lnk in its written case only and, unlike Add_Icon_To_AutoComplete,
            // without testing that the file exists before resolving it.
            if (row_target.IndexOf(".lnk") > -1)
            {
                row_target = Globals.ResolveShortcut(row_target);
            }

            frmMain_instance.ShowAddKeywordForm(false, row_name, row_target); // frmPopup
            frmMain_instance.HideMainForm(false, true); // frmPopup
        }

        /// <summary>
        /// Copies text for the selected match: the entry text for previous entries, the saved
        /// output for text functions and the target otherwise. Clipboard failures are ignored and
        /// the UI is always hidden afterwards.
        /// </summary>
        private void copyTargetToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string row_type = autocomplete_match_list[selected_match_index].row_type;
            string row_target = autocomplete_match_list[selected_match_index].row_target;
            string row_path = autocomplete_match_list[selected_match_index].row_path;

            if (row_type == "previous entry")
            {
                try
                {
                    // A previous entry's useful text is its name, so that is copied rather than
                    // the target.
                    System.Windows.Forms.Clipboard.SetText(autocomplete_match_list[selected_match_index].row_name);
                }
                catch
                {

                }
            }
            else if (row_target.IndexOf("function:") == 0)
            {
                
                // Skips the 9 characters of the "function:" prefix, so "function:greeting" yields
                // "greeting".
                string function_output_filename = row_target.Substring(9); // trims off beginning "function:" from target string
                // The name is passed through replace_invalid_filename_characters with row_path to
                // form the file name read under text functions.
                function_output_filename = Globals.replace_invalid_filename_characters(function_output_filename, row_path, false);

                string function_output_filepath = Globals.WorkPath + "\\text functions\\" + function_output_filename + ".txt";
                string function_output = "";
                try
                {
                    function_output = File.ReadAllText(function_output_filepath);
                }
                catch
                {
                    // When the output file cannot be read, the bare function name is copied
                    // instead.
                    function_output = function_output_filename;
                }

                try
                {
                    System.Windows.Forms.Clipboard.SetText(function_output);
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    System.Windows.Forms.Clipboard.SetText(row_target);
                }
                catch
                {

                }
            }

            frmMain_instance.HideMainForm(false, true);
        }

        /// <summary>
        /// Opens the folder that holds the selected target: the text functions folder for
        /// functions, the target itself when its last segment has no dot, and otherwise the target
        /// with its file name removed. Previous entries only hide the UI.
        /// </summary>
        private void openContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string folder = "";
            if (autocomplete_match_list[selected_match_index].row_type == "keyword")
            {
                folder = autocomplete_match_list[selected_match_index].row_target;
            }

            if (autocomplete_match_list[selected_match_index].row_type == "previous entry")
            {
                frmMain_instance.HideMainForm(false, true); // frmPopup
                return;
            }


            // Every remaining type uses row_target, replacing the value set for keywords above.
            folder = autocomplete_match_list[selected_match_index].row_target;

            // A target that is the literal "previous entry" returns without opening anything or
            // hiding the UI.
            if (folder == "previous entry")
            {
                return;
            }

            if (folder.IndexOf("function:") == 0)
            {
                frmMain_instance.RunFolder(Globals.WorkPath + "\\text functions");
            }
            else
            {
                // "C:\Docs\report.pdf" has file name "report.pdf" and opens "C:\Docs\", keeping
                // the trailing separator; "C:\Docs\Projects" has no dot and is opened as given.
                string file_name = Path.GetFileName(folder);
                if (file_name.IndexOf(".") == -1)
                {
                    frmMain_instance.RunFolder(folder);
                }
                else
                {
                    frmMain_instance.RunFolder(folder.Substring(0, folder.Length - file_name.Length));
                }
            }


            // The UI is hidden after any folder was opened.
            frmMain_instance.HideMainForm(false, true); // frmPopup
        }
    }
}
