using System.Collections.Generic;

namespace RalnoZa
{
    /// <summary>
    /// One misleading colour rectangle: its centre in R/G, B/G and its half width and half height
    /// in grid steps.
    /// </summary>
    public class MisleadingColorZoneData
    {
        public float CenterX;
        public float CenterY;
        public float HalfWidth;
        public float HalfHeight;
    }

    /// <summary>
    /// The misleading colour rectangles of the AWB. Centres, widths and heights come in grid
    /// steps of size delta; a centre index n lies at min + n * delta.
    /// </summary>
    public class MisleadingColorZone
    {
        private float m_delta;
        private List<MisleadingColorZoneData> m_data = new List<MisleadingColorZoneData>();

        /// <summary>
        /// output holds one record of four values per rectangle: R/G centre, B/G centre, width and
        /// height, all in grid steps from 0.
        /// </summary>
        public MisleadingColorZone(float delta, sbyte[] output)
        {
            m_delta = delta;
            for (int i = 0; i + 3 < output.Length; i += 4)
            {
                Add(0, output[i], output[i + 1], output[i + 2], output[i + 3]);
            }
        }

        public MisleadingColorZone(float delta, float min, int[] rgCenters, int[] bgCenters, int[] widths, int[] heights)
        {
            m_delta = delta;
            for (int i = 0; i < rgCenters.Length; i++)
            {
                Add(min, rgCenters[i], bgCenters[i], widths[i], heights[i]);
            }
        }

        public MisleadingColorZoneData[] Data
        {
            get { return m_data.ToArray(); }
        }

        /// <summary>
        /// Returns the index of the first rectangle that contains (x, y), or -1. Rectangles with
        /// no width or height are never found.
        /// </summary>
        public int Find(float x, float y)
        {
            for (int i = 0; i < m_data.Count; i++)
            {
                MisleadingColorZoneData d = m_data[i];
                if (d.HalfWidth != 0 && d.HalfHeight != 0 &&
                    x >= d.CenterX - d.HalfWidth * m_delta && x <= d.CenterX + d.HalfWidth * m_delta &&
                    y >= d.CenterY - d.HalfHeight * m_delta && y <= d.CenterY + d.HalfHeight * m_delta)
                {
                    return i;
                }
            }

            return -1;
        }

        private void Add(float min, int rgCenter, int bgCenter, int width, int height)
        {
            MisleadingColorZoneData d = new MisleadingColorZoneData();
            d.CenterX = min + rgCenter * m_delta;
            d.CenterY = min + bgCenter * m_delta;
            d.HalfWidth = width / 2.0f;
            d.HalfHeight = height / 2.0f;
            m_data.Add(d);
        }
    }
}
