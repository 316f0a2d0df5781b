/*
 * Converts a Belnoto data folder to and from a Backup_Data object. Read sets
 * Belnoto.Globals.WorkPath to the folder and loads keywords and labels through Globals. It then
 * collects notes with their .ini properties, text functions, macros and the listed settings files,
 * leaving out each file that fails to read and recording that failure in the caller's list. Write
 * goes the other way: it saves the keyword and folder lists, writes the settings files, then
 * empties and refills the notes, text functions and macros folders. Both methods leave
 * Globals.WorkPath set to the folder they were given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace WelveTix
{
    /// <summary>
    /// One machine's Belnoto data as it is uploaded and downloaded, in the shapes of
    /// import_backup_service.cs. misc_file_data holds each Misc_File's bytes (base64) by its path
    /// under WorkPath.
    /// </summary>
    public class Backup_Data
    {
        /// <summary>
        /// The settings files that travel whole.
        /// </summary>
        public static readonly string[] misc_file_names = { "options.ini", "lettercommands.ini", "autocomplete.txt", "history.json", "notes\\settings\\notes.ini", "notes\\settings\\reminders.ini", "autoindex\\indexoptions.ini", "search\\search.ini" };

        public List<Keyword> keywords = new List<Keyword>();
        public List<Note> notes = new List<Note>();
        public List<Text_Function> text_functions = new List<Text_Function>();
        public List<Macro> macros = new List<Macro>();
        public List<Folder> folders = new List<Folder>();
        public List<Misc_File> misc_files = new List<Misc_File>();
        /// <summary>
        /// The keys are names from misc_file_names. Write writes a Misc_File only if its name has
        /// an entry here.
        /// </summary>
        public Dictionary<string, string> misc_file_data = new Dictionary<string, string>();

        /// <summary>
        /// Reads the data under work_path. A file that cannot be read is left out and counted in
        /// its Sync_Failure (warn_user_now once the count reaches its next warning); a file read
        /// again clears its failures.
        /// </summary>
        public static Backup_Data Read(string work_path, List<Sync_Failure> failures)
        {
            Backup_Data data = new Backup_Data();
            Belnoto.Globals.WorkPath = work_path;

            // The bytes read here are only a readability check and are thrown away;
            // Keywords_Load_From_File does the actual load. If the read fails, data.keywords stays
            // empty and a failure is recorded.
            if (Read_File(work_path + "\\keywords.ini", failures) != null)
            {
                Belnoto.Globals.Keywords_Load_From_File();
                data.keywords = Belnoto.Globals.Keyword_List.Select(k => new Keyword { name = k.name, target = k.target, path = k.path }).ToList();
            }
            if (Read_File(work_path + "\\labels.ini", failures) != null)
            {
                Belnoto.Globals.Labels_Load_From_File();
                data.folders = Belnoto.Globals.Keyword_Folders.Select(f => new Folder { GUID = f.GUID, path = f.path, parent = f.parent }).ToList();
            }

            foreach (string text_file in Files(work_path + "\\notes", "*.txt"))
            {
                byte[] text = Read_File(text_file, failures);
                string ini_file = Path.ChangeExtension(text_file, ".ini");
                // A note needs its .txt file, and its .ini is optional. If the .ini exists but
                // cannot be read, the whole note is left out rather than kept with default
                // properties.
                if (text == null || (File.Exists(ini_file) && Read_File(ini_file, failures) == null))
                {
                    continue;
                }
                Dictionary<string, string> properties = Belnoto.Globals.ReadINISection("properties", ini_file);
                Note note = new Note();
                note.name = Path.GetFileNameWithoutExtension(text_file);
                note.text = Decode(text);
                // Each property falls back to the Note's own initial value when its key is missing
                // or, for numbers, does not parse.
                note.top = Int(properties, "top", note.top);
                note.left = Int(properties, "left", note.left);
                note.width = Int(properties, "width", note.width);
                note.height = Int(properties, "height", note.height);
                note.image = Text(properties, "image", note.image);
                note.textcolor = Text(properties, "textcolor", note.textcolor);
                note.font = Text(properties, "font", note.font);
                note.size = Int(properties, "size", note.size);
                note.bold = Text(properties, "bold", note.bold);
                note.italic = Text(properties, "italic", note.italic);
                note.underline = Text(properties, "underline", note.underline);
                note.sound = Int(properties, "sound", note.sound);
                note.sound_loop = Int(properties, "sound_loop", note.sound_loop);
                note.hiddenreminder = Int(properties, "hiddenreminder", note.hiddenreminder);
                note.backcolor = Text(properties, "backcolor", note.backcolor);
                note.on_top = Int(properties, "on_top", note.on_top);
                note.hidden = Int(properties, "hidden", note.hidden);
                data.notes.Add(note);
            }
            foreach (string file in Files(work_path + "\\text functions", "*.txt"))
            {
                byte[] text = Read_File(file, failures);
                if (text != null)
                {
                    data.text_functions.Add(new Text_Function { name = Path.GetFileNameWithoutExtension(file), text = Decode(text) });
                }
            }
            foreach (string file in Files(work_path + "\\macros", "*.kmcr"))
            {
                byte[] text = Read_File(file, failures);
                if (text != null)
                {
                    data.macros.Add(new Macro { name = Path.GetFileNameWithoutExtension(file), text = Decode(text) });
                }
            }
            foreach (string name in misc_file_names)
            {
                // A missing settings file is skipped without recording a failure, just as Files
                // returns nothing for a missing folder.
                if (!File.Exists(work_path + "\\" + name))
                {
                    continue;
                }
                byte[] bytes = Read_File(work_path + "\\" + name, failures);
                if (bytes != null)
                {
                    data.misc_files.Add(new Misc_File { file = name });
                    data.misc_file_data[name] = Convert.ToBase64String(bytes);
                }
            }
            return data;
        }

        /// <summary>
        /// Writes the data under work_path in place of what is there: the keyword and folder
        /// lists, the notes, text functions and macros, and the settings files.
        /// </summary>
        public void Write(string work_path)
        {
            Belnoto.Globals.WorkPath = work_path;
            Belnoto.Globals.Keyword_List = keywords.Select(k => new Belnoto.Keyword { name = k.name, target = k.target, path = k.path }).ToList();
            Belnoto.Globals.Keywords_Save_To_File();
            Belnoto.Globals.Keyword_Folders = folders.Select(f => new Belnoto.Keyword_Folder { GUID = f.GUID, path = f.path, parent = f.parent }).ToList();
            Belnoto.Globals.Labels_Save_To_File();

            // Only files that are both listed and have data are written. A name can include
            // subfolders (such as "notes\\settings\\notes.ini"), so the parent folder is created
            // first.
            foreach (string name in misc_files.Select(m => m.file).Where(m => misc_file_data.ContainsKey(m)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(work_path + "\\" + name));
                File.WriteAllBytes(work_path + "\\" + name, Convert.FromBase64String(misc_file_data[name]));
            }

            // Deletes the .txt and .ini files at the top level of notes, so a note missing from
            // this data disappears. notes\settings, written just above, is a subfolder and is not
            // touched.
            Replace_Files(work_path + "\\notes", new string[] { "*.txt", "*.ini" });
            foreach (Note note in notes)
            {
                string note_file = work_path + "\\notes\\" + note.name;
                // Notes are written as UTF-16 with a BOM, which Decode detects when reading them
                // back. Text functions and macros use WriteAllText's default UTF-8.
                File.WriteAllText(note_file + ".txt", note.text, Encoding.Unicode);
                string[] properties = {
                    "top=" + note.top, "left=" + note.left, "width=" + note.width, "height=" + note.height,
                    "backcolor=" + note.backcolor, "image=" + note.image, "textcolor=" + note.textcolor, "font=" + note.font,
                    "size=" + note.size, "bold=" + note.bold, "italic=" + note.italic, "underline=" + note.underline,
                    "sound=" + note.sound, "sound_loop=" + note.sound_loop, "hiddenreminder=" + note.hiddenreminder,
                    "on_top=" + note.on_top, "hidden=" + note.hidden };
                // The keys written are the ones Read parses, so a note survives a Write followed
                // by a Read.
                Belnoto.Globals.WriteINISection("properties", properties.ToList(), note_file + ".ini");
            }
            Replace_Files(work_path + "\\text functions", new string[] { "*.txt" });
            foreach (Text_Function text_function in text_functions)
            {
                File.WriteAllText(work_path + "\\text functions\\" + text_function.name + ".txt", text_function.text);
            }
            Replace_Files(work_path + "\\macros", new string[] { "*.kmcr" });
            foreach (Macro macro in macros)
            {
                File.WriteAllText(work_path + "\\macros\\" + macro.name + ".kmcr", macro.text);
            }
        }

        /// <summary>
        /// Copies everything under work_path but the backup folder itself into work_path\backup.
        /// </summary>
        public static void Copy_To_Backup(string work_path)
        {
            // Files already in backup are overwritten but never deleted, so a file that no longer
            // exists in work_path stays in the backup.
            string backup = work_path + "\\backup";
            Directory.CreateDirectory(backup);
            foreach (string file in Directory.GetFiles(work_path))
            {
                File.Copy(file, Path.Combine(backup, Path.GetFileName(file)), true);
            }
            // The backup folder itself is left out; otherwise it would be copied into itself.
            foreach (string folder in Directory.GetDirectories(work_path).Where(f => Path.GetFileName(f) != "backup"))
            {
                Belnoto.Globals.Copy_Folder(folder, Path.Combine(backup, Path.GetFileName(folder)), true);
            }
        }

        private static byte[] Read_File(string file, List<Sync_Failure> failures)
        {
            // When the file has no failure entry, failure is null, and Remove(null) below removes
            // nothing unless the list holds a null.
            Sync_Failure failure = failures.FirstOrDefault(f => f.file_path == file);
            try
            {
                byte[] bytes = File.ReadAllBytes(file);
                failures.Remove(failure);
                return bytes;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                if (failure == null)
                {
                    failure = new Sync_Failure { file_path = file };
                    failures.Add(failure);
                }
                failure.timestamp = DateTime.Now;
                failure.reason = ex.Message;
                failure.failure_count++;
                // If a Sync_Failure's threshold starts at N, the user is warned at the N-th
                // failure, then at N+120, N+240 and so on. The count is never reset except by a
                // successful read, which removes the entry.
                if (failure.failure_count >= failure.next_warning_at_failure_count)
                {
                    failure.warn_user_now = true;
                    failure.next_warning_at_failure_count += 120;
                }
                return null;
            }
        }

        /// <summary>
        /// A file's text in its own encoding (UTF-16 with BOM, as notes are written, else UTF-8).
        /// </summary>
        private static string Decode(byte[] bytes)
        {
            // Byte-order-mark detection is on: a UTF-16 or UTF-8 BOM picks that encoding and is
            // not included in the string. Without a BOM the bytes are read as UTF-8.
            using (StreamReader reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true))
            {
                return reader.ReadToEnd();
            }
        }

        private static string[] Files(string folder, string pattern)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern) : new string[0];
        }

        private static void Replace_Files(string folder, string[] patterns)
        {
            // The folder is created if missing so the writes after this call can succeed. Only
            // top-level files matching the patterns are deleted; subfolders stay as they are.
            Directory.CreateDirectory(folder);
            foreach (string pattern in patterns)
            {
                foreach (string file in Directory.GetFiles(folder, pattern))
                {
                    File.Delete(file);
                }
            }
        }

        private static int Int(Dictionary<string, string> properties, string key, int default_value)
        {
            string text;
            double value;
            // The value is parsed as a double in the invariant culture and truncated, so "12.7"
            // gives 12 and "-3.9" gives -3. NumberStyles.Float allows no group separator, so "1,5"
            // fails and returns default_value.
            return (properties.TryGetValue(key, out text) && double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) ? (int)value : default_value;
        }

        private static string Text(Dictionary<string, string> properties, string key, string default_value)
        {
            string text;
            return properties.TryGetValue(key, out text) ? text : default_value;
        }
    }
}
