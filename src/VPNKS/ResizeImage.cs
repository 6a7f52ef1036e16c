using System.Drawing;

namespace VPNKS
{
    public static class ResizeImage
    {
        public static Bitmap IconFromFile(string path) // the program's icon, sized for the program list
        {
            using (Icon icon = Icon.ExtractAssociatedIcon(path))
            {
                // Icons of any size are scaled to 16 by 16 pixels for the grid.
                return new Bitmap(icon.ToBitmap(), 16, 16);
            }
        }
    }
}
