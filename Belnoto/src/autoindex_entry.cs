using System;

namespace Belnoto
{
    /// <summary>
    /// One folder of autoindex\indexoptions.ini. An empty autoindex_filetypes means all types.
    /// </summary>
    public class autoindex_entry
    {
        public String autoindex_folder = "";
        public int autoindex_indexondemand;
        public int autoindex_subfolders;
        public int autoindex_toplevelfolders;
        public String autoindex_filetypes = "";
    }
}
