/*
 * Tracks per-region data for the selected trigger point. CACData keeps a list of RegionData
 * objects keyed by region path, plus a pointer to the current one. Each RegionData holds that
 * region's parameter and the window the view opens for it. SetCurrentTriggerParameter looks a
 * region up by the parameter's path, creates and appends it when absent, makes it current, and
 * then stores the parameter in it. Because lookup comes before creation, each path gets at most
 * one list entry, so reselecting a trigger point reuses its earlier RegionData and window.
 */
namespace CAC
{
    using System.Collections.Generic;
    using RalnoZa;
    using ChromatixFramework;
    using System.ComponentModel;
    using System.Windows;

    public class RegionData
    {
        protected ParameterBase m_ParameterBase = null;

        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
        }

        private Parameter m_RegionParameter;
        public Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        private string m_RegionPath = null;
        public string RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }

        /// <summary>
        /// Holds the window the view opened for this region. The reference stays here after the
        /// window closes, so the view checks it before making a new one.
        /// </summary>
        private System.Windows.Window m_DataWindow = null;
        public System.Windows.Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }

        public RegionData()
        {
            m_ParameterBase = null;
            m_RegionPath = null;
            m_DataWindow = null;
        }

        ~RegionData()
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// Stores p as the region parameter; a null p leaves the previous one in place.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;

                if (nMajor == 1 && nMinjor == 5)
                {

                }

                if (nMajor == 1 && nMinjor == 6)
                {
                    
                }
            }
        }
    }

    public class CACData : INotifyPropertyChanged
    {
        /// <summary>
        /// The constructor sets this to a detached RegionData with no path and no parameter, so it
        /// is non-null from construction, but that object is never added to the list.
        /// </summary>
        protected RegionData m_RegionData = null;
        protected List<RegionData> m_RegionDataList = null;

        #region data
        private ChromatixImage m_Image = null;

        public ChromatixImage Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public RegionData RegionData
        {
            get { return m_RegionData; }
            set { m_RegionData = value; }
        }
        #endregion

        public CACData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~CACData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                RegionData regionData = GetRegionData(p.Path);

                if (regionData == null)
                {
                    regionData = CreateRegionData(p.Path);
                    if (regionData == null)
                        return;
                }

                m_RegionData = regionData;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }

        /// <summary>
        /// Returns the existing entry for RegionPath if there is one, otherwise appends a new
        /// entry; either way that entry also becomes the current region.
        /// </summary>
        public RegionData CreateRegionData(string RegionPath)
        {
            m_RegionData = GetRegionData(RegionPath);

            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.RegionPath = RegionPath;
                m_RegionDataList.Add(m_RegionData);
            }

            return m_RegionData;
        }

        /// <summary>
        /// Linear search comparing paths with ordinal string equality. It returns the first match
        /// or null, and a null path matches only entries whose path is null.
        /// </summary>
        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
                foreach (RegionData c in m_RegionDataList)
                {
                    if (c.RegionPath == RegionPath)
                    {
                        return c;
                    }
                }

            return null;
        }
    }
}
