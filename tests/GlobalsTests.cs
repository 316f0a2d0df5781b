/*
 * Checks the static Globals code against files in the data.work folder that Belnoto_Data prepares.
 * It covers reading and writing INI files, saving and reloading the keyword, folder,
 * letter-command, autocomplete and history lists, cleaning file names, sorting targets into types
 * and splitting them, resolving shortcuts, and note reminders. Most tests write state through
 * Globals or straight to disk, then reload it with Load_Settings or read the file back, then
 * compare. Globals keeps its lists in static members, so each test sets or reloads them itself
 * before it asserts.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// The rules Belnoto's shared code holds: its INI files, its lists, file names, target types
    /// and note reminders.
    /// </summary>
    public class GlobalsTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so each test gets its own
        /// Belnoto_Data.
        /// </summary>
        private readonly Belnoto_Data data = new Belnoto_Data();

        [Fact]
        public void INI_files_keep_their_encoding_and_their_other_keys()
        {
            string unicode = data.work + "/unicode.ini";
            // The file starts with a comment line, its section and key names are in mixed case,
            // and "Ann " has a trailing space, so the asserts below test case-insensitive lookup
            // and trimming.
            File.WriteAllText(unicode, "; kept\r\n[First]\r\nName = Ann \r\n[second]\r\nx=1\r\n", Encoding.Unicode);
            Assert.Equal("Ann", Globals.ReadINI("first", "NAME", unicode));
            // A missing key and a missing section both read as an empty string, not null.
            Assert.Equal("", Globals.ReadINI("first", "missing", unicode));
            Assert.Equal("", Globals.ReadINI("third", "x", unicode));
            // The key y is absent from [second], so the default of 7 comes back.
            Assert.Equal(7, Globals.ReadIntFromINI("second", "y", unicode, 7));

            // There are four writes: one adds a key to an existing section, one replaces a value,
            // one adds a whole new section, and one passes null, which removes name from [First].
            Assert.True(Globals.WriteINI("First", "age", "30", unicode));
            Assert.True(Globals.WriteINI("second", "x", "2", unicode));
            Assert.True(Globals.WriteINI("third", "z", "é", unicode));
            Assert.True(Globals.WriteINI("First", "name", null, unicode));
            byte[] bytes = File.ReadAllBytes(unicode);
            // FF FE is the UTF-16 little-endian byte order mark, so a rewrite keeps the file's
            // original encoding.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
            // The comment line survives, [First] keeps its capital letter, age takes the place of
            // the removed name, and [third] is appended at the end.
            Assert.Equal("; kept\r\n[First]\r\nage=30\r\n[second]\r\nx=2\r\n[third]\r\nz=é\r\n", Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2));

            string utf8 = data.work + "/utf8.ini";
            Assert.True(Globals.WriteINI("a", "b", "ü", utf8));
            Assert.Equal("[a]\r\nb=ü\r\n", File.ReadAllText(utf8));
            // ReadAllText would drop a byte order mark, so comparing the raw file length with the
            // UTF-8 byte count of the text shows that a new file gets no mark.
            Assert.Equal(Encoding.UTF8.GetByteCount("[a]\r\nb=ü\r\n"), new FileInfo(utf8).Length);
            // When the folder does not exist, WriteINI returns false rather than throwing.
            Assert.False(Globals.WriteINI("a", "b", "c", data.work + "/no such folder/x.ini"));
        }

        [Fact]
        public void Keywords_folders_and_letter_commands_are_saved_and_read_back()
        {
            // The target contains "=" and the second name is "x=y", so the round trip shows that
            // an "=" inside a value or a name does not split it.
            Globals.Keyword_List = new[] { new Keyword { name = "Mail", target = "https://mail.example/?a=b", path = "Work/Mail" }, new Keyword { name = "x=y", target = "", path = "" } }.ToList();
            Globals.Keywords_Save_To_File();
            // The lower-cased name list and the count are rebuilt when the list is saved, before
            // any reload.
            Assert.Equal(new[] { "mail", "x=y" }, Globals.keyword_name_lower);
            Assert.Equal(2, Globals.keyword_count);
            Globals.Keyword_Folders = new[] { new Keyword_Folder { GUID = "g1", path = "Work", parent = "" }, new Keyword_Folder { GUID = "g2", path = "Work/Mail", parent = "g1" } }.ToList();
            Globals.Labels_Save_To_File();
            Letter_Command g = new Letter_Command { name = "g", url = "https://search.example/?q=" };
            // The replacement text holds pairs written as "this >> that", each ending in ",.", so
            // this call yields two pairs: # to %23 and @ to %40.
            Globals.Set_Replacements(g, "# >> %23,.@ >> %40,.");
            Globals.Letter_Commands = new[] { g }.ToList();
            Globals.Letter_Commands_Save_To_File();

            // This reload replaces the in-memory lists with what the three files hold.
            Globals.Load_Settings();

            Assert.Equal(new[] { "Mail|https://mail.example/?a=b|Work/Mail", "x=y||" }, Globals.Keyword_List.Select(k => k.name + "|" + k.target + "|" + k.path));
            Assert.Equal(new[] { "g1|Work|", "g2|Work/Mail|g1" }, Globals.Keyword_Folders.Select(f => f.GUID + "|" + f.path + "|" + f.parent));
            Assert.Equal(new[] { "#", "@" }, Globals.Letter_Commands.Single().replace_this);
            Assert.Equal(new[] { "%23", "%40" }, Globals.Letter_Commands.Single().replace_with);
            Assert.Equal("https://search.example/?q=", Globals.Letter_Commands.Single().url);
        }

        [Fact]
        public void Previous_entries_and_history_are_kept_in_their_files()
        {
            Globals.Load_Settings();
            Globals.Autocomplete_Add("g cats");
            // The repeated "g cats" is stored once, and the history entry does not go into the
            // autocomplete file.
            Globals.Autocomplete_Add("g cats");
            Globals.Autocomplete_Add("weather");
            Globals.History_Add("notepad");
            // The file is UTF-16 with each entry followed by "|", including the last one.
            Assert.Equal("g cats|weather|", File.ReadAllText(data.work + "/autocomplete.txt", Encoding.Unicode));
            Globals.Load_Settings();
            Assert.Equal(new[] { "g cats", "weather" }, Globals.autocomplete_list);
            Assert.Equal(new[] { "notepad" }, Globals.History_List);
        }

        [Fact]
        public void File_names_join_the_folder_path_and_replace_what_a_file_name_cannot_hold()
        {
            Assert.Equal("greet.txt", Globals.replace_invalid_filename_characters("greet.txt", "", false));
            // The folder path comes first and each "/" becomes "_", so "Work/Mail" and "greet.txt"
            // give "Work_Mail_greet.txt".
            Assert.Equal("Work_Mail_greet.txt", Globals.replace_invalid_filename_characters("greet.txt", "Work/Mail", false));
            Assert.Equal("a_b_c_d_e_f_g_h_i_j", Globals.replace_invalid_filename_characters("a\\b/c:d*e?f\"g<h>i|j", "", false));
            // With the third argument true, the dot is replaced too.
            Assert.Equal("v1_2", Globals.replace_invalid_filename_characters("v1.2", "", true));
        }

        [Fact]
        public void Target_types_tell_what_a_target_launches()
        {
            string file = data.work + "/tool.EXE";
            File.WriteAllText(file, "");
            Assert.Equal("text", Globals.GetTargetType("function:greet"));
            Assert.Equal("kb", Globals.GetTargetType("macro"));
            Assert.Equal("web", Globals.GetTargetType("https://mail.example"));
            Assert.Equal("web", Globals.GetTargetType("www.example.org"));
            Assert.Equal("dir", Globals.GetTargetType(data.work));
            // The quoted path is split off its arguments, and the upper-case .EXE of an existing
            // file still counts as exe.
            Assert.Equal("exe", Globals.GetTargetType("\"" + file + "\" -q"));
            // A path that is neither a folder nor an exe file is "unknown", and an empty target is
            // "err".
            Assert.Equal("unknown", Globals.GetTargetType("/usr/bin/env"));
            Assert.Equal("err", Globals.GetTargetType(""));
            Assert.Equal("unc", Globals.GetTargetType("\\\\server"));
            Assert.Equal("unc_file", Globals.GetTargetType("\\\\server\\share\\a.doc"));
            // The autocomplete variant reports any UNC path as "unc", even a file path.
            Assert.Equal("unc", Globals.GetTargetType_For_AutoComplete("\\\\server\\share\\a.doc"));
            Assert.Equal(new[] { file, "-q --all" }, Globals.Split_Target("\"" + file + "\" -q --all"));
            // Without quotes, the split comes at the first space.
            Assert.Equal(new[] { "C:\\x.exe", "/s" }, Globals.Split_Target("C:\\x.exe /s"));
            Assert.Equal("[Work] /bin/true", Globals.ReturnShortenedPath("/bin/true", "Work"));
            // A path of 101 characters with no folder label is cut to 70.
            Assert.Equal(70, Globals.ReturnShortenedPath("/" + new string('a', 100), "").Length);
        }

        [Fact]
        public void A_shortcut_resolves_to_its_local_target()
        {
            // The test builds a shortcut in memory: a header of 0x4C bytes with two flag bits set,
            // a small ID list, and an info block followed by a base path and a suffix.
            byte[] header = new byte[0x4C];
            BitConverter.GetBytes(0x4C).CopyTo(header, 0);
            BitConverter.GetBytes(0x2 | 0x1).CopyTo(header, 0x14);
            byte[] id_list = { 2, 0, 0, 0 };
            byte[] info = new byte[0x1C];
            byte[] base_path = Encoding.ASCII.GetBytes("C:\\Tools\\\0");
            byte[] suffix = Encoding.ASCII.GetBytes("run.exe\0");
            // The block size is 0x1C plus the 10 bytes of "C:\Tools\" with its zero plus the 8
            // bytes of "run.exe" with its zero, which makes 46.
            BitConverter.GetBytes(info.Length + base_path.Length + suffix.Length).CopyTo(info, 0);
            BitConverter.GetBytes(0x1C).CopyTo(info, 4);
            BitConverter.GetBytes(0x1C).CopyTo(info, 16);
            // The suffix starts right after the base path, at 0x1C + 10 = 38.
            BitConverter.GetBytes(0x1C + base_path.Length).CopyTo(info, 24);
            string link = data.work + "/Run.lnk";
            File.WriteAllBytes(link, header.Concat(id_list).Concat(info).Concat(base_path).Concat(suffix).ToArray());

            // The result is the base path without its zero, followed by the suffix.
            Assert.Equal("C:\\Tools\\run.exe", Globals.ResolveShortcut(link));
            File.WriteAllText(data.work + "/plain.lnk", "not a shortcut");
            // A .lnk file that cannot be read as a shortcut comes back as its own path.
            Assert.Equal(data.work + "/plain.lnk", Globals.ResolveShortcut(data.work + "/plain.lnk"));
        }

        [Fact]
        public void Reminder_slots_stay_without_gaps_and_repeating_ones_move_on()
        {
            // The settings are filled and loaded first, so the reminder file exists before any
            // reminder is set.
            Globals.Fill_Missing_Settings();
            Globals.Load_Settings();
            DateTime past = DateTime.Now.AddMinutes(-3);
            DateTime later = DateTime.Now.AddHours(2);
            // Two reminders are already due, three minutes ago, for notes 4 and 5. Note 5's last
            // argument is 2, and note 6 is two hours ahead.
            Assert.Equal(1, Globals.notes_set_reminder(1, past.Year, past.Month, past.Day, past.Hour, past.Minute, 0, "4", 1, 0));
            Assert.Equal(1, Globals.notes_set_reminder(3, past.Year, past.Month, past.Day, past.Hour, past.Minute, 0, "5", 0, 2));
            Assert.Equal(1, Globals.notes_set_reminder(1, later.Year, later.Month, later.Day, later.Hour, later.Minute, 0, "6", 0, 0));
            // Setting note 6 again must not add a second entry; after the due ones are taken there
            // are only two slots left.
            Assert.Equal(1, Globals.notes_set_reminder(1, later.Year, later.Month, later.Day, later.Hour, later.Minute, 0, "6", 0, 0));
            Assert.Equal("1", data.INI("properties", "hiddenreminder", "notes/4.ini"));
            // February has no thirtieth day, so the call returns 0.
            Assert.Equal(0, Globals.notes_set_reminder(1, 2026, 2, 30, 9, 0, 0, "7", 0, 0));

            // The due notes come back in slot order, and the non-repeating one drops out, so 5 and
            // 6 move up to slots 1 and 2.
            Assert.Equal(new[] { 4, 5 }, Globals.notes_take_due_reminders());
            string reminders = "notes/settings/reminders.ini";
            Assert.Equal("5", data.INI("reminders", "1-noteid", reminders));
            Assert.Equal("6", data.INI("reminders", "2-noteid", reminders));
            Assert.Equal("", data.INI("reminders", "3-noteid", reminders));
            // The repeating reminder moves on by fourteen days and keeps its hour and minute, with
            // the seconds set to 00.
            Assert.Equal(past.AddDays(14).ToString("yyyy-MM-dd HH:mm:00", CultureInfo.InvariantCulture), data.INI("reminders", "1-time", reminders));
            // A second call finds nothing due: note 5 is now in the future, and so is note 6.
            Assert.Empty(Globals.notes_take_due_reminders());

            data.Write_Unicode("notes/5.txt", "weekly");
            data.Write_Unicode("notes/6.txt", "once");
            // Deleting note 5, whose reminder repeats, keeps its text file and marks it hidden
            // until the reminder.
            Globals.notes_delete_note(5);
            Assert.True(File.Exists(data.work + "/notes/5.txt"));
            Assert.Equal("1", data.INI("properties", "hiddenreminder", "notes/5.ini"));
            // Deleting note 6 removes its file and clears its reminder slot, while note 5's slot
            // stays.
            Globals.notes_delete_note(6);
            Assert.False(File.Exists(data.work + "/notes/6.txt"));
            Assert.Equal("5", data.INI("reminders", "1-noteid", reminders));
            Assert.Equal("", data.INI("reminders", "2-noteid", reminders));
        }
    }
}
