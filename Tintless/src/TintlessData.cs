using System.Collections.Generic;
using System.ComponentModel;
using RalnoZa;
using ChromatixFramework;

namespace Tintless
{
    /* This class handles data storage for the tintless module. This includes keeping track of region data
     * per trigger level. Because we store the data based on a UI trigger level, any changes to the
     * trigger levels need to be handled. This is done when the trigger level editor calls the SetCurrentTriggerParameter.
    */
    public class TintlessData : INotifyPropertyChanged
    {
        protected RegionData m_RegionData; // keeps track of current region data. We only need to store one at a time. if trigger level is selected that also shows me the region data for that selected trigger level
        protected List<RegionData> m_RegionDataList; // list of regions

        public TintlessData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~TintlessData()
        {
            Clear();
        }

        /// Event on a data property change.
        public event PropertyChangedEventHandler PropertyChanged;

        /// Helper method to hook up to the OnPropertyChanged event
        protected void OnPropertyChanged(string name)
        {
            // Fire the OnPropertyChanged event. This allows WPF to bind to the region data class. UI will be updated when member changes
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// The region list is emptied first, so every call works with a single fresh region. If p
        /// is null, RegionData stays null afterwards.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            // clean up old region data
            for (int i=0;i<m_RegionDataList.Count;i++)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList.Clear();
            if (m_RegionData != null)
            {
                // Detaches the previous region from its trigger parameter before the reference is
                // dropped.
                m_RegionData.SetCurrentTriggerParameter(null, nMajor, nMinjor, Patch);
                m_RegionData = null;
            }

            // get new region data if valid
            if (p != null)
            {
                // The list was just cleared, so this lookup finds nothing and CreateRegionData
                // builds the region.
                RegionData rd = GetRegionData(p.Path);
                if (rd == null)
                {
                    rd = CreateRegionData(p.Path);
                    if (rd == null)
                        return;
                }

                m_RegionData = rd;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }

        /// <summary>
        /// Reuses the region with the same path, or appends a new one. Either way, the result also
        /// becomes the current RegionData.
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
        /// Compares paths by string value and returns the first match. Returns null when nothing
        /// matches or after Clear has dropped the list.
        /// </summary>
        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData r in m_RegionDataList)
                {
                    if (r.RegionPath == RegionPath)
                        return r;
                }
            }
            return null;
        }

        /// <summary>
        /// Clears each region's parameter and window link, then drops the list. m_RegionData itself
        /// is left as it is.
        /// </summary>
        public void Clear()
        {
            if (m_RegionDataList != null)
            {
                for (int i=0;i<m_RegionDataList.Count;i++)
                {
                    m_RegionDataList[i].Clear();
                    m_RegionDataList[i] = null;
                }
                m_RegionDataList = null;
            }
        }

        public RegionData RegionData
        {
            get { return m_RegionData; }
            set { m_RegionData = value; }
        }
    }
}
