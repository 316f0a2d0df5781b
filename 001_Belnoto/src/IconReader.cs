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
            Large = 0,
            Small = 1
        }

        public static Bitmap GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            using (Icon icon = Icon.ExtractAssociatedIcon(name))
            {
                Bitmap bitmap = icon.ToBitmap();
                if (size == IconSize.Small)
                {
                    return new Bitmap(bitmap, 16, 16);
                }
                return bitmap;
            }
        }
    }
}
