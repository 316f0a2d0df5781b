/*
 * Holds a keyword's name and target, plus a folder path that starts empty.
 */
using System;

namespace Belnoto
{
    public class Keyword
    {
        public String name;
        public String target;
        public String path = "";
    }
}
