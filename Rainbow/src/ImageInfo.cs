/*
 * Abstract base that holds an image's width and height, has subclasses recompute derived data when
 * either one changes, and has them write their settings to XML.
 */
using System.Xml.Linq;

namespace Rainbow
{
    public abstract class ImageInfo
    {
        private int m_width;
        private int m_height;

        public int Width
        {
            get { return m_width; }
            // Both setters call UpdateInternalData. The constructor assigns the fields directly,
            // so a subclass must compute its initial derived data itself.
            set { m_width = value; UpdateInternalData(); }
        }

        public int Height
        {
            get { return m_height; }
            set { m_height = value; UpdateInternalData(); }
        }

        protected ImageInfo(int width, int height)
        {
            m_width = width;
            m_height = height;
        }

        public abstract XElement Save(XElement xparent);
        protected abstract void UpdateInternalData();
    }
}
