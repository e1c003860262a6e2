/*
 * Models a point in an image with a rectangle around it that is clipped to the image bounds, and
 * can re-express it on smaller grids that shrink by four per pass. All values except Motion are
 * fixed at construction. Save writes the XML attributes that the XElement constructor reads back.
 * Equality compares only X and Y, while the hash and the ordering use the point's row-major index.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.ISPCode
{
    public class POI : IComparable<POI>
    {
        public string Name { get; }
        public string Description { get; }
        /// <summary>
        /// The hash is Y * ImageWidth + X. For example, 5,2 in a 640-wide image gives 1285.
        /// </summary>
        public int ID { get => GetHashCode(); }
        public int X { get; }
        public int Y { get; }
        public int ImageWidth { get; }
        public int ImageHeight { get; }
        public int RadiusX { get; }
        public int RadiusY { get; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
        /// <summary>
        /// Right and Left are both inclusive pixel bounds, so Width is one less than the pixel
        /// count.
        /// </summary>
        public int Width { get => Right - Left; }
        public int Height { get => Bottom - Top; }

        public bool IsValid { get; }
        public bool Motion { get; set; } = false;

        public static int[] Raduses { get; } = { 7, 4, 2, 1 };

        /// <summary>
        /// Moves the point and clips the rectangle again. Motion is not carried over and starts
        /// false.
        /// </summary>
        public POI(POI poi, int moveX, int moveY)
            : this(poi.X + moveX, poi.Y + moveY, poi.ImageWidth, poi.ImageHeight, poi.RadiusX, poi.RadiusY, poi.Name, poi.Description)
        {
        }

        public POI(int x, int y, int imageWidth, int imageHeight, int radiusX, int radiusY = 0, string name = null, string description = null)
        {
            X = x;
            Y = y;
            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
            // Only the upper bounds are tested; negative coordinates still count as valid.
            IsValid = x < imageWidth && y < imageHeight;
            // A radiusY of 0 means the rectangle is square and uses radiusX.
            if (radiusY == 0) radiusY = radiusX;
            RadiusX = radiusX;
            RadiusY = radiusY;
            // The rectangle is clamped to 0..size-1. For example, X=3 with radius 7 in a 640-wide
            // image gives Left 0 and Right 10.
            Left = Math.Max(X - radiusX, 0);
            Right = Math.Min(X + radiusX, imageWidth - 1);
            Top = Math.Max(Y - radiusY, 0);
            Bottom = Math.Min(Y + radiusY, imageHeight - 1);
            Name = name ?? String.Empty;
            Description = description ?? String.Empty;
        }

        /// <summary>
        /// Every attribute must be present, because a missing one throws on .Value. The Type
        /// attribute written by Save is not read.
        /// </summary>
        public POI(XElement xpoi)
            : this(int.Parse(xpoi.Attribute("X").Value), int.Parse(xpoi.Attribute("Y").Value), int.Parse(xpoi.Attribute("ImageWidth").Value), int.Parse(xpoi.Attribute("ImageHeight").Value), int.Parse(xpoi.Attribute("RadiusX").Value), int.Parse(xpoi.Attribute("RadiusY").Value), xpoi.Attribute("Name").Value, xpoi.Attribute("Description").Value)
        {
        }

        public XElement Save(XElement xparent)
        {
            XElement xe = new XElement("POI");
            // The element is attached to the parent before its attributes are filled in, and it is
            // returned to the caller.
            xparent.Add(xe);
            xe.Add(new XAttribute("Type", this.GetType().FullName));
            xe.Add(new XAttribute("Name", Name));
            xe.Add(new XAttribute("Description", Description));
            xe.Add(new XAttribute("X", X));
            xe.Add(new XAttribute("Y", Y));
            xe.Add(new XAttribute("ImageWidth", ImageWidth));
            xe.Add(new XAttribute("ImageHeight", ImageHeight));
            xe.Add(new XAttribute("RadiusX", RadiusX));
            xe.Add(new XAttribute("RadiusY", RadiusY));
            return xe;
        }

        public static int GetPassData(int pass, int data)
        {
            // Divides by 4^pass using a shift of 2*pass bits. For example, pass 1 maps X=10 to 2.
            return data >> (pass << 1);
        }

        private static int GetImageData(int pass, int data)
        {
            for (int i = 0; i < pass; i++)
            {
                data >>= 2;
                // An odd result after each shift is bumped to even. For example, a width of 100 at
                // pass 1 becomes 25, then 26.
                if ((data & 0x1) == 1) data++;
            }
            return data;
        }

        public POI GetArea(int pass, int radiusX, int radiusY)
        {
            // Name and Description are dropped, so the new POI has empty strings for both.
            return new POI(GetPassData(pass, X), GetPassData(pass, Y), GetImageData(pass, ImageWidth), GetImageData(pass, ImageHeight), radiusX, radiusY);
        }

        public override string ToString()
        {
            return String.Format("{0},{1} in {2},{3} Radius {4},{5} Left {6} Right {7} Top {8} Bottom {9}", X, Y, ImageWidth, ImageHeight, RadiusX, RadiusY, Left, Right, Top, Bottom);
        }

        public override bool Equals(Object obj)
        {
            POI other = obj as POI;
            return other == null ? false : other.Equals(this);
        }

        protected bool Equals(POI other)
        {
            return X == other.X && Y == other.Y;
        }

        public override int GetHashCode()
        {
            return Y * ImageWidth + X;
        }

        public int CompareTo(POI obj)
        {
            // Orders points by row, then by column, when they share an image width.
            return ID - obj.ID;
        }
    }
}
