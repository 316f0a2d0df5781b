/*
 * Declares plain data classes for keywords, notes, text functions, macros, sync failures, folders,
 * miscellaneous files and user session details. Each class holds only public fields and has no
 * methods. Where a field has an initializer, a newly created object starts with that default until
 * the field is assigned.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace WelveTix
{
    public class Keyword
    {
        public string name;
        public string target;
        public string path = "";
    }

    public class Note
    {
        public string name;
        public string text;
        /// <summary>
        /// A new note starts at top 475 and left 873, with a size of 174 by 130.
        /// </summary>
        public int top = 475;
        public int left = 873;
        public int width = 174;
        public int height = 130;
        public string image = "yellowgradient.jpg";
        public string textcolor = "windowtext";
        public string font = "Arial";
        public int size = 9;
        /// <summary>
        /// Bold, italic and underline are strings rather than bools, so code that reads them has to
        /// compare text such as "False".
        /// </summary>
        public string bold = "False";
        public string italic = "False";
        public string underline = "False";
        public int sound = 1;
        public int sound_loop = 1;
        /// <summary>
        /// The fields from here to the end of the class have no initializer, so they start as 0 or
        /// null.
        /// </summary>
        public int hiddenreminder;
        public string backcolor;
        public int on_top;
        public int hidden;
    }

    public class Text_Function
    {
        public string name;
        public string text;
    }

    public class Macro
    {
        public string name;
        public string text;
    }

    public class Sync_Failure
    {
        public string file_path;
        public DateTime timestamp;
        public string reason;
        public int failure_count;
        /// <summary>
        /// This starts at 120, and warn_user_now starts false; nothing in this class changes either
        /// field.
        /// </summary>
        public int next_warning_at_failure_count = 120;
        public bool warn_user_now;
    }

    public class Folder
    {
        public string GUID;
        public string path;
        public string parent;
    }

    public class Misc_File
    {
        public string file = "";
    }

    public class user
    {
        /// <summary>
        /// Every field of this class starts as an empty string, so a newly created user object has
        /// no null fields.
        /// </summary>
        public string user_id = "";
        public string user_name = "";
        public string session_key = "";
        public string session_value = "";
        public string machine_id = "";
        public string machine_name = "";
        public string mac_address = "";
        public string guid = "";
        public string machines_running_sync = "";
    }
}
