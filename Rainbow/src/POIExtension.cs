/*
 * Tells whether a POI, shifted down by 2*pass bits, lands on the integer centre of a rectangle,
 * and reports the first match or -1.
 */
using DataModel.ISPCode;
using System.Windows;

namespace Rainbow
{
    public static class POIExtension
    {
        public static bool CheckSet(this POI poi, Rect[] rois, int pass, out int index)
        {
            bool found = false;

            // For pass 1 the coordinates are divided by 4, so POI (404, 200) maps to (101, 50).
            int i = (pass << 1);

            index = -1;

            for (int r = 0; r < rois.Length; r++)
            {
                int sx = (int)(rois[r].X + rois[r].Width / 2);
                int sy = (int)(rois[r].Y + rois[r].Height / 2);

                if (poi.X >> i == sx && poi.Y >> i == sy)
                {
                    found = true;
                    index = r;
                    break;
                }
            }

            return found;
        }
    }
}
