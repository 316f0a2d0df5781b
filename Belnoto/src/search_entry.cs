using System;

namespace Belnoto
{
    /// <summary>
    /// One folder of search\search.ini. An empty search_filetypes means all types.
    /// </summary>
    public class search_entry
    {
        public String search_folder = "";
        public int search_subfolders;
        public int search_toplevelfolders;
        public String search_filetypes = "";
        public int search_checked = 1;
    }
}
