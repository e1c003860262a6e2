using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RalnoZa
{
    /// <summary>
    /// The markers a viewer draws over the frame, kept with the frame so that they stay when it
    /// is shown again or compared with another frame. All are in bitmap pixels. The arrays handed
    /// out are the stored ones, so a viewer may move their entries in place.
    /// </summary>
    public partial class ChromatixImageData
    {
        private int m_macbethColumns = 6;
        private int m_macbethRows = 4;
        private Rect[] m_macbeth;
        private Rect[] m_gridPatch;
        private Rect[] m_rowColumn;
        private Rect[] m_multiRectangle = new Rect[0];
        private Rect[] m_rois = new Rect[0];
        private Rect m_rectangle;
        private Point[] m_pois = new Point[0];
        private Point[] m_horizLine;
        private Point[] m_vertLine;
        private Point[] m_diagLine;
        private RadialControlCircles m_rcc;

        /// <summary>
        /// Patches of the colour chart, row by row; by default a grid of SetMacbethCount columns
        /// and rows (6 by 4) over the middle of the image. Patches set here (such as the ones a
        /// user placed on an earlier frame) replace that grid.
        /// </summary>
        public Rect[] Macbeth
        {
            get
            {
                if (m_macbeth == null)
                {
                    m_macbeth = PatchGrid(m_macbethColumns, m_macbethRows, 0.8);
                }
                return m_macbeth;
            }
            set { m_macbeth = value; }
        }

        /// <summary>
        /// The chart patches in plane pixels.
        /// </summary>
        public Rect[] ChannelMacbeth
        {
            get { return Macbeth.Select(ToChannel).ToArray(); }
        }

        /// <summary>
        /// Sets the number of chart patches across and down; a new count lays the patches out
        /// afresh.
        /// </summary>
        public void SetMacbethCount(int columns, int rows)
        {
            if (columns != m_macbethColumns || rows != m_macbethRows)
            {
                m_macbethColumns = columns;
                m_macbethRows = rows;
                m_macbeth = null;
            }
        }

        public void ResetMacbethMarkers()
        {
            m_macbeth = null;
        }

        /// <summary>
        /// Patches of a 7 by 5 grid over the whole image.
        /// </summary>
        public Rect[] GridPatch
        {
            get
            {
                if (m_gridPatch == null)
                {
                    m_gridPatch = PatchGrid(7, 5, 1.0);
                }
                return m_gridPatch;
            }
        }

        /// <summary>
        /// Patches of columns by rows cells over the middle fraction of the bitmap, each patch
        /// half its cell and centred in it.
        /// </summary>
        private Rect[] PatchGrid(int columns, int rows, double fraction)
        {
            Rect[] patches = new Rect[Math.Max(0, columns * rows)];
            double cellWidth = BitmapWidth * fraction / Math.Max(1, columns);
            double cellHeight = BitmapHeight * fraction / Math.Max(1, rows);
            double left = BitmapWidth * (1 - fraction) / 2;
            double top = BitmapHeight * (1 - fraction) / 2;
            for (int row = 0; row < rows; ++row)
            {
                for (int column = 0; column < columns; ++column)
                {
                    patches[row * columns + column] = new Rect(Math.Floor(left + (column + 0.25) * cellWidth),
                                                                Math.Floor(top + (row + 0.25) * cellHeight),
                                                                Math.Floor(cellWidth / 2), Math.Floor(cellHeight / 2));
                }
            }
            return patches;
        }

        /// <summary>
        /// The row band (index 0, across the middle) and the column band (index 1, down the
        /// middle), each a twentieth of the shorter side wide.
        /// </summary>
        public Rect[] RowColumn
        {
            get
            {
                if (m_rowColumn == null)
                {
                    double band = Math.Max(1, Math.Floor(Math.Min(BitmapWidth, BitmapHeight) / 20.0));
                    m_rowColumn = new Rect[]
                    {
                        new Rect(0, Math.Floor((BitmapHeight - band) / 2), BitmapWidth, band),
                        new Rect(Math.Floor((BitmapWidth - band) / 2), 0, band, BitmapHeight)
                    };
                }
                return m_rowColumn;
            }
        }

        public Rect Rectangle
        {
            get { return m_rectangle; }
        }

        public Rect ChannelRectangle
        {
            get { return ToChannel(m_rectangle); }
        }

        /// <summary>
        /// Sets the rectangle marker from two corners, kept inside the bitmap.
        /// </summary>
        public Rect SetRectangleMarker(Point corner1, Point corner2)
        {
            return SetRectangleMarker(new Rect(corner1, corner2));
        }

        public Rect SetRectangleMarker(Rect rect)
        {
            m_rectangle = ClipToBitmap(rect);
            return m_rectangle;
        }

        private Rect ClipToBitmap(Rect rect)
        {
            rect.Intersect(new Rect(0, 0, BitmapWidth, BitmapHeight));
            return rect.IsEmpty ? new Rect() : rect;
        }

        public Rect[] MultiRectangle
        {
            get { return m_multiRectangle; }
        }

        public Rect[] AddRectangleMarker(Point corner1, Point corner2)
        {
            m_multiRectangle = m_multiRectangle.Concat(new[] { ClipToBitmap(new Rect(corner1, corner2)) }).ToArray();
            return m_multiRectangle;
        }

        public Rect[] RemoveRectangleMarker(int index)
        {
            m_multiRectangle = RemoveAt(m_multiRectangle, index);
            return m_multiRectangle;
        }

        public Rect[] ROIs
        {
            get { return m_rois; }
            set { m_rois = value ?? new Rect[0]; }
        }

        public Rect[] AddROIMarker(Point corner1, Point corner2)
        {
            m_rois = m_rois.Concat(new[] { ClipToBitmap(new Rect(corner1, corner2)) }).ToArray();
            return m_rois;
        }

        public Rect[] RemoveROIMarker(int index)
        {
            m_rois = RemoveAt(m_rois, index);
            return m_rois;
        }

        /// <summary>
        /// Points of interest.
        /// </summary>
        public Point[] POIs
        {
            get { return m_pois; }
        }

        public Point[] ChannelPOIs
        {
            get { return m_pois.Select(ToChannel).ToArray(); }
        }

        public Point[] AddPOIMarker(Point point)
        {
            m_pois = m_pois.Concat(new[] { point }).ToArray();
            return m_pois;
        }

        public Point[] RemovePOIMarker(int index)
        {
            m_pois = RemoveAt(m_pois, index);
            return m_pois;
        }

        private static T[] RemoveAt<T>(T[] items, int index)
        {
            if (index < 0 || index >= items.Length)
            {
                return items;
            }
            List<T> list = new List<T>(items);
            list.RemoveAt(index);
            return list.ToArray();
        }

        /// <summary>
        /// End points of the horizontal line marker; by default across the middle row.
        /// </summary>
        public Point[] HorizLine
        {
            get
            {
                return m_horizLine ?? (m_horizLine = new[] { new Point(0, BitmapHeight / 2), new Point(Math.Max(0, BitmapWidth - 1), BitmapHeight / 2) });
            }
            set { m_horizLine = value; }
        }

        /// <summary>
        /// End points of the vertical line marker; by default down the middle column.
        /// </summary>
        public Point[] VertLine
        {
            get
            {
                return m_vertLine ?? (m_vertLine = new[] { new Point(BitmapWidth / 2, 0), new Point(BitmapWidth / 2, Math.Max(0, BitmapHeight - 1)) });
            }
            set { m_vertLine = value; }
        }

        /// <summary>
        /// End points of the diagonal line marker; by default corner to corner.
        /// </summary>
        public Point[] DiagLine
        {
            get
            {
                return m_diagLine ?? (m_diagLine = new[] { new Point(0, 0), new Point(Math.Max(0, BitmapWidth - 1), Math.Max(0, BitmapHeight - 1)) });
            }
            set { m_diagLine = value; }
        }

        /// <summary>
        /// Radial control circles around the bitmap centre, at a quarter, half, three quarters and
        /// the whole of the half diagonal until Update gives other radii.
        /// </summary>
        public RadialControlCircles RCC
        {
            get
            {
                if (m_rcc == null)
                {
                    m_rcc = new RadialControlCircles(new Point(BitmapWidth / 2.0, BitmapHeight / 2.0),
                                                     new float[] { 0.25f, 0.5f, 0.75f, 1.0f });
                }
                return m_rcc;
            }
        }

        public CustomMarker[] CustomMarkers { get; private set; }

        /// <summary>
        /// Takes over the markers of another frame, such as the one a viewer is synchronised
        /// with.
        /// </summary>
        public void CopyMarkers(ChromatixImageData source)
        {
            if (source == null || source == this)
            {
                return;
            }
            m_macbethColumns = source.m_macbethColumns;
            m_macbethRows = source.m_macbethRows;
            m_macbeth = source.m_macbeth?.ToArray();
            m_gridPatch = source.m_gridPatch?.ToArray();
            m_rowColumn = source.m_rowColumn?.ToArray();
            m_multiRectangle = source.m_multiRectangle.ToArray();
            m_rois = source.m_rois.ToArray();
            m_rectangle = source.m_rectangle;
            m_pois = source.m_pois.ToArray();
            m_horizLine = source.m_horizLine?.ToArray();
            m_vertLine = source.m_vertLine?.ToArray();
            m_diagLine = source.m_diagLine?.ToArray();
            m_rcc = source.m_rcc != null ? new RadialControlCircles(source.m_rcc.Center, source.m_rcc.Radius.ToArray()) : null;
            CustomMarkers = source.CustomMarkers?.ToArray();
        }
    }
}
