/*
 * Holds one region's state: its path, selected parameter, last loaded image, open data window and
 * the version-specific accessor in Region.
 */
using System.Windows;

namespace GRA
{
    public class RegionData
    {
        protected RegionParameter m_Base;

        private RalnoZa.Parameter m_RegionParameter;
        private string m_RegionPath;
        private Window m_DataWindow;
        protected RalnoZa.ChromatixImage m_Image = null;

        public RegionData()
        {
            m_RegionPath = null;
            m_DataWindow = null;
            m_Base = null;
        }

        ~RegionData()
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// Always records p, but builds the accessor only for version 1.0.0; for example, version
        /// 1.1.0 leaves Region unchanged, which is null for a new region, so the view's chart stays
        /// empty.
        /// </summary>
        public void SetCurrentTriggerParameter(RalnoZa.Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;
                if ((nMajor == 1) && (nMinjor == 0) && (Patch == 0))
                {
                    m_Base = new GRA_100(p);
                }

            }
        }

        public RalnoZa.ChromatixImage Image
        {
            get
            {
                return m_Image;
            }

            set
            {
                m_Image = value;
            }
        }

        public RegionParameter Region
        {
            get
            {
                return m_Base;
            }

            set
            {
                m_Base = value;
            }
        }

        public RalnoZa.Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        public string RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }

        /// <summary>
        /// Set by the view when it opens the region's grid window, and checked there to reuse it
        /// while open.
        /// </summary>
        public Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }
    }
}
