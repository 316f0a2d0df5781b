/*
 * Holds a clipboard text together with the local time the object was created.
 */
using System;

namespace Belnoto
{
    public class Belnoto_Clipboard
    {
        public String clipboard_text;
        public DateTime timestamp = DateTime.Now;
    }
}
