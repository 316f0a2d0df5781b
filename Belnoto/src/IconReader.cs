using System;
using System.Drawing;

namespace Belnoto
{
    /// <summary>
    /// The icon that the system associates with a file, as a bitmap for the popup's image list.
    /// </summary>
    public static class IconReader
    {
        public enum IconSize
        {
            Large = 0
        }

        public static Bitmap GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            using (Icon icon = Icon.ExtractAssociatedIcon(name))
            {
                return icon.ToBitmap();
            }
        }
    }
}
