using System;
using System.Collections.Generic;

namespace Belnoto
{
    /// <summary>
    /// A letter command: "g cats" opens url with the words after the letter, once each
    /// replace_this[i] in them is replaced by replace_with[i].
    /// </summary>
    public class Letter_Command
    {
        public String name = "";
        public String path = "";
        public String url = "";
        public List<String> replace_this = new List<String>();
        public List<String> replace_with = new List<String>();
    }
}
