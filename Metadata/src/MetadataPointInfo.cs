/*
 * Record pairing a display point with two dimension sizes and two indexes, all fixed at
 * construction and exposed read-only.
 */
using System;


///////////////////////////////////////////////////////////////////////////
/// MetadataPointInfo -class
/// 
/// Information about metadata point
///////////////////////////////////////////////////////////////////////////

namespace RalnoZa
{
    [Serializable]
    public class MetadataPointInfo
    {
        private MetadataPoint m_point;
        private int m_dim1;
        private int m_dim2;
        private int m_index1;
        private int m_index2;

        /// <summary>
        /// Stores the arguments as given. The point may be null, and nothing checks that the
        /// indexes fall inside the dimensions.
        /// </summary>
        public MetadataPointInfo(MetadataPoint point, int dim1, int dim2, int index1, int index2)
        {
            m_point = point;
            m_dim1 = dim1;
            m_dim2 = dim2;
            m_index1 = index1;
            m_index2 = index2;
        }


        public MetadataPoint Point
        {
            get
            {
                return m_point;
            }
        }

        public int Dim1
        {
            get
            {
                return m_dim1;
            }
        }

        public int Dim2
        {
            get
            {
                return m_dim2;
            }
        }

        public int Index1
        {
            get
            {
                return m_index1;
            }
        }

        public int Index2
        {
            get
            {
                return m_index2;
            }
        }
    }
}
