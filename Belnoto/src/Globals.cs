using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Belnoto
{
    /// <summary>
    /// Belnoto's shared state: its paths, settings and lists, and the helpers every screen uses.
    /// Load_Settings fills them from the files under WorkPath.
    /// </summary>
    public static partial class Globals
    {
        public static string InstallDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public static string Belnoto5Path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belnoto5";
        // The extracted copy keeps its settings in the install folder, as setup decides.
        public static string WorkPath = (ReadINI("Extract", "Extract_Not_Install", InstallDir + "\\default settings\\options.ini") == "1") ? InstallDir : Belnoto5Path;
        public static string OptionsINI = WorkPath + "\\options.ini";
        public static string SkinFolder = "";
        public static string SkinINI = "";
        public static string NotesINI = WorkPath + "\\notes\\settings\\notes.ini";

        public static string command_line_parameters = "";
        public static int logging = 0;
        public static int skin_icon_type = 1;
        public static int show_keyboard_help = 1;
        public static int when_pressing_shift = 2;
        public static int when_pressing_tab = 1;
        public static int when_pressing_ctrl = 3;

        public static bool pro_version = false;
        public static int trial_days_elapsed = 0;
        public static int trial_days_max = 0;

        public static List<Keyword> Keyword_List = new List<Keyword>();
        public static int keyword_count = 0;
        public static List<string> keyword_name_lower = new List<string>();
        public static List<Keyword_Folder> Keyword_Folders = new List<Keyword_Folder>();
        public static List<Letter_Command> Letter_Commands = new List<Letter_Command>();
        public static List<string> autocomplete_list = new List<string>();
        public static List<string> History_List = new List<string>();
        public static List<string> autoindex_files = new List<string>();
        public static List<string> autoindex_filepaths = new List<string>();

        public static string note_theme = "";
        public static string new_note_text = "";
        public static bool sound_done_looping = true;

        /// <summary>
        /// Copies from "default settings" every file that is missing under WorkPath.
        /// </summary>
        public static void Fill_Missing_Settings()
        {
            Copy_Folder(InstallDir + "\\default settings", WorkPath, false);
        }

        /// <summary>
        /// Copies a folder's whole tree; a file already there is replaced only with overwrite.
        /// </summary>
        public static void Copy_Folder(string from_folder, string to_folder, bool overwrite)
        {
            Directory.CreateDirectory(to_folder);
            foreach (string file in Directory.GetFiles(from_folder))
            {
                string to_file = Path.Combine(to_folder, Path.GetFileName(file));
                if (overwrite || !File.Exists(to_file))
                {
                    File.Copy(file, to_file, overwrite);
                }
            }
            foreach (string folder in Directory.GetDirectories(from_folder))
            {
                Copy_Folder(folder, Path.Combine(to_folder, Path.GetFileName(folder)), overwrite);
            }
        }

        /// <summary>
        /// Reads the settings and lists from the files under WorkPath.
        /// </summary>
        public static void Load_Settings()
        {
            OptionsINI = WorkPath + "\\options.ini";
            NotesINI = WorkPath + "\\notes\\settings\\notes.ini";
            SkinFolder = WorkPath + "\\skins\\" + ReadINI("options", "skin", OptionsINI);
            SkinINI = SkinFolder + "\\skin.ini";
            skin_icon_type = ReadIntFromINI("autocomplete", "icon_type", SkinINI, 1);
            logging = ReadIntFromINI("options", "logging", OptionsINI, 0);
            show_keyboard_help = ReadIntFromINI("options", "show_keyboard_help", OptionsINI, 1);
            when_pressing_shift = ReadIntFromINI("options", "when_pressing_shift", OptionsINI, 2);
            when_pressing_tab = ReadIntFromINI("options", "when_pressing_tab", OptionsINI, 1);
            when_pressing_ctrl = ReadIntFromINI("options", "when_pressing_ctrl", OptionsINI, 3);
            note_theme = ReadINI("notes", "color_theme", NotesINI);

            Keywords_Load_From_File();
            Labels_Load_From_File();
            Letter_Commands_Load_From_File();

            autocomplete_list.Clear();
            try
            {
                autocomplete_list.AddRange(File.ReadAllText(WorkPath + "\\autocomplete.txt", Encoding.Unicode).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (IOException)
            {
            }

            History_List.Clear();
            try
            {
                List<string> history = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(WorkPath + "\\history.json", Encoding.Unicode));
                if (history != null)
                {
                    History_List.AddRange(history);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is JsonException)
            {
            }
        }

        /// <summary>
        /// Appends a typed entry to autocomplete.txt (UTF-16, each entry followed by "|").
        /// </summary>
        public static void Autocomplete_Add(string entry)
        {
            if (autocomplete_list.Contains(entry))
            {
                return;
            }
            autocomplete_list.Add(entry);
            try
            {
                File.AppendAllText(WorkPath + "\\autocomplete.txt", entry + "|", Encoding.Unicode);
            }
            catch (IOException ex)
            {
                DebugWrite("autocomplete.txt could not be written. " + ex.Message);
            }
        }

        /// <summary>
        /// Adds a launched entry to the history and writes history.json (UTF-16).
        /// </summary>
        public static void History_Add(string entry)
        {
            History_List.Add(entry);
            try
            {
                File.WriteAllText(WorkPath + "\\history.json", JsonConvert.SerializeObject(History_List), Encoding.Unicode);
            }
            catch (IOException ex)
            {
                DebugWrite("history.json could not be written. " + ex.Message);
            }
        }

        public static void DebugWrite(string text)
        {
            try
            {
                File.AppendAllText(WorkPath + "\\debug.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        #region keywords, folders and letter commands

        /// <summary>
        /// keywords.ini: [keywords] with "&lt;i&gt;-name", "&lt;i&gt;-target" and "&lt;i&gt;-path" from 1 on.
        /// </summary>
        public static void Keywords_Load_From_File()
        {
            Dictionary<string, string> keys = ReadINISection("keywords", WorkPath + "\\keywords.ini");
            Keyword_List.Clear();
            for (int i = 1; keys.ContainsKey(i + "-name"); i++)
            {
                Keyword keyword = new Keyword();
                keyword.name = keys[i + "-name"];
                keyword.target = Value_Or_Empty(keys, i + "-target");
                keyword.path = Value_Or_Empty(keys, i + "-path");
                Keyword_List.Add(keyword);
            }
            Keywords_Refresh();
        }

        public static void Keywords_Save_To_File()
        {
            List<string> lines = new List<string>();
            for (int i = 0; i < Keyword_List.Count; i++)
            {
                lines.Add((i + 1) + "-name=" + Keyword_List[i].name);
                lines.Add((i + 1) + "-target=" + Keyword_List[i].target);
                lines.Add((i + 1) + "-path=" + Keyword_List[i].path);
            }
            WriteINISection("keywords", lines, WorkPath + "\\keywords.ini");
            Keywords_Refresh();
        }

        /// <summary>
        /// Keeps keyword_count and keyword_name_lower in step with Keyword_List.
        /// </summary>
        public static void Keywords_Refresh()
        {
            keyword_count = Keyword_List.Count;
            keyword_name_lower = Keyword_List.Select(k => k.name.ToLower()).ToList();
        }

        /// <summary>
        /// labels.ini: [labels] with "&lt;i&gt;-guid", "&lt;i&gt;-path" and "&lt;i&gt;-parent" from 1 on.
        /// </summary>
        public static void Labels_Load_From_File()
        {
            Dictionary<string, string> keys = ReadINISection("labels", WorkPath + "\\labels.ini");
            Keyword_Folders.Clear();
            for (int i = 1; keys.ContainsKey(i + "-path"); i++)
            {
                Keyword_Folder folder = new Keyword_Folder();
                folder.GUID = Value_Or_Empty(keys, i + "-guid");
                folder.path = keys[i + "-path"];
                folder.parent = Value_Or_Empty(keys, i + "-parent");
                Keyword_Folders.Add(folder);
            }
        }

        public static void Labels_Save_To_File()
        {
            List<string> lines = new List<string>();
            for (int i = 0; i < Keyword_Folders.Count; i++)
            {
                lines.Add((i + 1) + "-guid=" + Keyword_Folders[i].GUID);
                lines.Add((i + 1) + "-path=" + Keyword_Folders[i].path);
                lines.Add((i + 1) + "-parent=" + Keyword_Folders[i].parent);
            }
            WriteINISection("labels", lines, WorkPath + "\\labels.ini");
        }

        /// <summary>
        /// lettercommands.ini: [letters] with "&lt;letter&gt;-url", "&lt;letter&gt;-path" and
        /// "&lt;letter&gt;-replacements", the pairs as setup writes them: "# &gt;&gt; %23,.@ &gt;&gt; %40,.".
        /// </summary>
        public static void Letter_Commands_Load_From_File()
        {
            Dictionary<string, string> keys = ReadINISection("letters", WorkPath + "\\lettercommands.ini");
            Letter_Commands.Clear();
            foreach (char letter in "abcdefghijklmnopqrstuvwxyz0123456789")
            {
                string url = Value_Or_Empty(keys, letter + "-url");
                if (url.Length == 0)
                {
                    continue;
                }
                Letter_Command command = new Letter_Command();
                command.name = letter.ToString();
                command.url = url;
                command.path = Value_Or_Empty(keys, letter + "-path");
                Set_Replacements(command, Value_Or_Empty(keys, letter + "-replacements"));
                Letter_Commands.Add(command);
            }
        }

        /// <summary>
        /// A letter command's replacements written as setup writes them.
        /// </summary>
        public static string Replacements_Text(Letter_Command command)
        {
            StringBuilder replacements = new StringBuilder();
            for (int i = 0; i < command.replace_this.Count; i++)
            {
                replacements.Append(command.replace_this[i] + " >> " + command.replace_with[i] + ",.");
            }
            return replacements.ToString();
        }

        /// <summary>
        /// Sets a letter command's replacements from pairs written as "# &gt;&gt; %23,.@ &gt;&gt; %40,.".
        /// </summary>
        public static void Set_Replacements(Letter_Command command, string replacements)
        {
            command.replace_this.Clear();
            command.replace_with.Clear();
            foreach (string pair in replacements.Split(new string[] { ",." }, StringSplitOptions.RemoveEmptyEntries))
            {
                int arrow = pair.IndexOf(" >> ");
                if (arrow > 0)
                {
                    command.replace_this.Add(pair.Substring(0, arrow));
                    command.replace_with.Add(pair.Substring(arrow + 4));
                }
            }
        }

        public static void Letter_Commands_Save_To_File()
        {
            List<string> lines = new List<string>();
            foreach (Letter_Command command in Letter_Commands)
            {
                lines.Add(command.name + "-url=" + command.url);
                lines.Add(command.name + "-path=" + command.path);
                lines.Add(command.name + "-replacements=" + Replacements_Text(command));
            }
            WriteINISection("letters", lines, WorkPath + "\\lettercommands.ini");
        }

        private static string Value_Or_Empty(Dictionary<string, string> keys, string key)
        {
            string value;
            return keys.TryGetValue(key, out value) ? value : "";
        }

        #endregion

        #region files and targets

        /// <summary>
        /// The file name of a text function or macro within its Belnoto folder: the folder path
        /// and the name joined, with every character a file name cannot hold (the folder
        /// separators among them) made "_". "Work/Projects" and "greet.txt" give
        /// "Work_Projects_greet.txt"; an empty path leaves the name alone. replace_periods also
        /// makes periods "_", for a name that carries no extension.
        /// </summary>
        public static string replace_invalid_filename_characters(string name, string path, bool replace_periods)
        {
            string file_name = (path.Length > 0) ? path + "/" + name : name;
            foreach (char c in "\\/:*?\"<>|")
            {
                file_name = file_name.Replace(c, '_');
            }
            if (replace_periods)
            {
                file_name = file_name.Replace('.', '_');
            }
            return file_name;
        }

        /// <summary>
        /// The kind of a target: "text" (text function), "kb" (macro), "web", "unc", "unc_folder",
        /// "unc_file", "dir", "err" (empty or unreadable), "unknown" (no extension), else the
        /// extension of the file or program without its arguments ("exe", "txt").
        /// </summary>
        public static string GetTargetType(string target)
        {
            if (target.StartsWith("\\\\"))
            {
                if (target.TrimEnd('\\').IndexOf('\\', 2) == -1)
                {
                    return "unc";
                }
                return Directory.Exists(target) ? "unc_folder" : "unc_file";
            }
            return GetTargetType_For_AutoComplete(target);
        }

        /// <summary>
        /// GetTargetType without looking at network paths, which can be slow while typing: every
        /// "\\server\..." target is "unc".
        /// </summary>
        public static string GetTargetType_For_AutoComplete(string target)
        {
            string lower = target.Trim().ToLower();
            if (lower.Length == 0)
            {
                return "err";
            }
            if (lower.StartsWith("function:"))
            {
                return "text";
            }
            if (lower == "macro")
            {
                return "kb";
            }
            if (lower.StartsWith("http://") || lower.StartsWith("https://") || lower.StartsWith("www.") || lower.StartsWith("ftp://"))
            {
                return "web";
            }
            if (lower.StartsWith("\\\\"))
            {
                return "unc";
            }
            try
            {
                if (Directory.Exists(target))
                {
                    return "dir";
                }
                string extension = Path.GetExtension(Split_Target(target)[0]).TrimStart('.').ToLower();
                return (extension.Length > 0) ? extension : "unknown";
            }
            catch (ArgumentException)
            {
                return "err";
            }
        }

        /// <summary>
        /// Splits a command line target into the file and its arguments: "\"/a b/x.exe\" -q"
        /// gives "/a b/x.exe" and "-q"; a target naming an existing file is that file alone.
        /// </summary>
        public static string[] Split_Target(string target)
        {
            target = target.Trim();
            if (target.StartsWith("\""))
            {
                int end = target.IndexOf('"', 1);
                if (end > 0)
                {
                    return new string[] { target.Substring(1, end - 1), target.Substring(end + 1).Trim() };
                }
            }
            if (File.Exists(target) || Directory.Exists(target))
            {
                return new string[] { target, "" };
            }
            int found_exe = target.ToLower().IndexOf(".exe ");
            if (found_exe != -1)
            {
                return new string[] { target.Substring(0, found_exe + 4), target.Substring(found_exe + 5).Trim() };
            }
            int space = target.IndexOf(' ');
            if (space > 0 && File.Exists(target.Substring(0, space)))
            {
                return new string[] { target.Substring(0, space), target.Substring(space + 1).Trim() };
            }
            return new string[] { target, "" };
        }

        /// <summary>
        /// The description line of a popup row: the Belnoto folder, then the target, its middle
        /// cut out past 70 characters.
        /// </summary>
        public static string ReturnShortenedPath(string target, string path)
        {
            string text = (path.Length > 0) ? "[" + path + "] " + target : target;
            if (text.Length > 70)
            {
                text = text.Substring(0, 30) + "..." + text.Substring(text.Length - 37);
            }
            return text;
        }

        public static bool DoesFileExist(string file)
        {
            try
            {
                return File.Exists(file);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The target of a Windows shortcut (.lnk): its LinkInfo's local base path followed by its
        /// common path suffix. A file that is not a readable shortcut is returned as it is.
        /// </summary>
        public static string ResolveShortcut(string file)
        {
            try
            {
                byte[] data = File.ReadAllBytes(file);
                if (data.Length < 0x4C || BitConverter.ToInt32(data, 0) != 0x4C)
                {
                    return file;
                }
                int flags = BitConverter.ToInt32(data, 0x14);
                int offset = 0x4C;
                if ((flags & 0x1) != 0) // HasLinkTargetIDList
                {
                    offset += 2 + BitConverter.ToUInt16(data, offset);
                }
                if ((flags & 0x2) == 0) // HasLinkInfo
                {
                    return file;
                }
                int local_base_path = BitConverter.ToInt32(data, offset + 16);
                int common_path_suffix = BitConverter.ToInt32(data, offset + 24);
                string target = Read_Ansi_String(data, offset + local_base_path) + Read_Ansi_String(data, offset + common_path_suffix);
                return (target.Length > 0) ? target : file;
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException)
            {
                return file;
            }
        }

        private static string Read_Ansi_String(byte[] data, int start)
        {
            int end = start;
            while (end < data.Length && data[end] != 0)
            {
                end++;
            }
            return Encoding.Default.GetString(data, start, end - start);
        }

        /// <summary>
        /// Makes the form of the handle translucent: percent is its opacity, or its transparency
        /// when percent_is_transparency is set.
        /// </summary>
        public static void MakeWindowTranslucent(IntPtr handle, int percent, bool percent_is_transparency)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form != null)
            {
                form.Opacity = (percent_is_transparency ? 100 - percent : percent) / 100.0;
            }
        }

        /// <summary>
        /// Plays a sound file on its own thread, once or, with loop, until sound_done_looping is
        /// set. A missing file or sound device only writes to the debug log.
        /// </summary>
        public static void sound_play_sound(string file, bool loop)
        {
            sound_done_looping = !loop;
            Thread player_thread = new Thread(() =>
            {
                try
                {
                    using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(file))
                    {
                        player.Load();
                        do
                        {
                            DateTime started = DateTime.Now;
                            player.PlaySync();
                            // A player with no device returns at once; wait a little between
                            // tries so the loop does not spin.
                            if ((DateTime.Now - started).TotalMilliseconds < 200)
                            {
                                Thread.Sleep(200);
                            }
                        } while (!sound_done_looping);
                    }
                }
                catch (Exception ex)
                {
                    DebugWrite("The sound " + file + " could not be played. " + ex.Message);
                }
            });
            player_thread.IsBackground = true;
            player_thread.Start();
        }

        #endregion

        #region notes

        private static string RemindersINI
        {
            get { return WorkPath + "\\notes\\settings\\reminders.ini"; }
        }

        /// <summary>
        /// The reminders.ini slot (from 1) of a note's reminder, or 0. Slots run without gaps: the
        /// first empty "&lt;i&gt;-noteid" ends them.
        /// </summary>
        private static int notes_reminder_slot(int note_id, out int first_free)
        {
            for (int i = 1; ; i++)
            {
                int slot_note = ReadIntFromINI("reminders", i + "-noteid", RemindersINI, 0);
                if (slot_note == 0)
                {
                    first_free = i;
                    return 0;
                }
                if (slot_note == note_id)
                {
                    first_free = 0;
                    return i;
                }
            }
        }

        /// <summary>
        /// Sets the note's reminder: type 1 once, 2 daily, 3 weekly, 4 monthly, 5 yearly, the
        /// repeating ones every repeat_every days, weeks, months or years (0 counts as 1), first due
        /// at the time given. hide_note 1 hides the note until it is due. Returns 0 on failure.
        /// </summary>
        public static int notes_set_reminder(int type, int year, int month, int day, int hour, int minute, int second, string note_id, int hide_note, int repeat_every)
        {
            DateTime due;
            int id;
            try
            {
                due = new DateTime(year, month, day, hour, minute, second);
                id = Convert.ToInt32(note_id);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                return 0;
            }

            int first_free;
            int slot = notes_reminder_slot(id, out first_free);
            if (slot == 0)
            {
                slot = first_free;
            }
            bool written = WriteINI("reminders", slot + "-noteid", id.ToString(), RemindersINI)
                && WriteINI("reminders", slot + "-type", type.ToString(), RemindersINI)
                && WriteINI("reminders", slot + "-time", due.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), RemindersINI)
                && WriteINI("reminders", slot + "-repeat", Math.Max(1, repeat_every).ToString(), RemindersINI);
            if (!written)
            {
                return 0;
            }
            if (hide_note == 1)
            {
                WriteINI("properties", "hiddenreminder", "1", WorkPath + "\\notes\\" + id + ".ini");
            }
            return 1;
        }

        /// <summary>
        /// Removes the note's reminder slot, moving the later slots up so no gap is left.
        /// </summary>
        public static void notes_remove_reminder(int note_id)
        {
            int first_free;
            int slot = notes_reminder_slot(note_id, out first_free);
            if (slot == 0)
            {
                return;
            }
            for (int i = slot; ; i++)
            {
                string next_note = ReadINI("reminders", (i + 1) + "-noteid", RemindersINI);
                foreach (string field in new string[] { "-noteid", "-type", "-time", "-repeat" })
                {
                    WriteINI("reminders", i + field, (next_note.Length > 0) ? ReadINI("reminders", (i + 1) + field, RemindersINI) : null, RemindersINI);
                }
                if (next_note.Length == 0)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// The notes whose reminders are due. A one-time reminder's slot is removed; a repeating
        /// one moves on to its next time after now.
        /// </summary>
        public static List<int> notes_take_due_reminders()
        {
            List<int> due_notes = new List<int>();
            for (int i = 1; ; i++)
            {
                int note_id = ReadIntFromINI("reminders", i + "-noteid", RemindersINI, 0);
                if (note_id == 0)
                {
                    break;
                }
                DateTime due;
                if (!DateTime.TryParseExact(ReadINI("reminders", i + "-time", RemindersINI), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out due) || due > DateTime.Now)
                {
                    continue;
                }
                due_notes.Add(note_id);
                int type = ReadIntFromINI("reminders", i + "-type", RemindersINI, 1);
                if (type <= 1)
                {
                    notes_remove_reminder(note_id);
                    i--;
                    continue;
                }
                int every = Math.Max(1, ReadIntFromINI("reminders", i + "-repeat", RemindersINI, 1));
                while (due <= DateTime.Now)
                {
                    if (type == 2) due = due.AddDays(every);
                    else if (type == 3) due = due.AddDays(7 * every);
                    else if (type == 4) due = due.AddMonths(every);
                    else due = due.AddYears(every);
                }
                WriteINI("reminders", i + "-time", due.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), RemindersINI);
            }
            return due_notes;
        }

        /// <summary>
        /// Deletes the note's files and its reminder. A note with a repeating reminder is not
        /// deleted: its reminder is dismissed, the note hidden until it is due again.
        /// </summary>
        public static void notes_delete_note(int note_id)
        {
            string note_file = WorkPath + "\\notes\\" + note_id;
            int first_free;
            int slot = notes_reminder_slot(note_id, out first_free);
            if (slot > 0 && ReadIntFromINI("reminders", slot + "-type", RemindersINI, 1) > 1)
            {
                WriteINI("properties", "hiddenreminder", "1", note_file + ".ini");
                return;
            }
            notes_remove_reminder(note_id);
            try
            {
                File.Delete(note_file + ".txt");
                File.Delete(note_file + ".ini");
            }
            catch (IOException ex)
            {
                MessageBox.Show("Belnoto Desktop could not delete the note " + note_file + ". " + ex.Message, "Belnoto Desktop");
            }
        }

        public static List<frmNote> notes_open_notes()
        {
            return Application.OpenForms.OfType<frmNote>().ToList();
        }

        public static void notes_hide_all_notes()
        {
            foreach (frmNote note in notes_open_notes())
            {
                note.Visible = false;
                WriteINI("properties", "hidden", "1", note.NotesDir + "\\" + note.UniqueID + ".ini");
            }
        }

        /// <summary>
        /// Shows every note saved as hidden, opening those that are not open.
        /// </summary>
        public static void notes_show_hidden_notes()
        {
            frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            foreach (string ini_file in Directory.GetFiles(WorkPath + "\\notes", "*.ini"))
            {
                int note_id;
                if (!int.TryParse(Path.GetFileNameWithoutExtension(ini_file), out note_id) || ReadIntFromINI("properties", "hidden", ini_file, 0) != 1)
                {
                    continue;
                }
                WriteINI("properties", "hidden", "0", ini_file);
                frmNote note = notes_open_notes().FirstOrDefault(n => n.UniqueID == note_id);
                if (note == null)
                {
                    note = new frmNote(note_id, true, false, main);
                }
                note.Show();
            }
        }

        public static void notes_keep_all_notes_on_top(int on_top)
        {
            foreach (frmNote note in notes_open_notes())
            {
                note.KeepNoteOnTop(on_top);
            }
        }

        public static void notes_open_reminder_window(string text, string html, int note_id)
        {
            frmSetReminder reminder_window = new frmSetReminder();
            reminder_window.note_id = note_id;
            reminder_window.note_text = text;
            reminder_window.note_html = html;
            reminder_window.Show();
        }

        #endregion
    }
}
