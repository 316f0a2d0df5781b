using System;

namespace Belnoto
{
    /// <summary>
    /// A Belnoto folder. path is the full folder path ("Work/Projects"), parent the GUID of the
    /// folder it sits in ("" at the top).
    /// </summary>
    public class Keyword_Folder
    {
        public String GUID = "";
        public String path = "";
        public String parent = "";
    }
}
