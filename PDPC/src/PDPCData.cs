/*
 * Keeps one RegionData per trigger region, looked up by its path, and tracks which one is current.
 * SetCurrentTriggerParameter finds the region for the selected trigger or creates it, makes it
 * current, and passes it the module parameter and version so it can build its versioned parameter
 * set. Because lookups go by path, selecting the same trigger again reuses its earlier RegionData,
 * including its image.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using RalnoZa;

namespace PDPC
{
    public class PDPCData : INotifyPropertyChanged
    {
        /// <summary>
        /// Current region. It starts as an empty RegionData with no path, so readers have an object
        /// before any trigger is chosen.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        public PDPCData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~PDPCData()
        {
            for (int itr = 0; itr < m_RegionDataList.Count; itr++)
            {
                m_RegionDataList[itr] = null;
            }
            m_RegionDataList = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }  

        /// <summary>
        /// Selects the region data of the given trigger and sets its parameters
        /// </summary>
        /// <param name="regionParam">Parameter of the selected trigger</param>
        public void SetCurrentTriggerParameter(Parameter moduleParam, Parameter regionParam, int nMajor, int nMinjor, int Patch)
        {
            if (regionParam != null)
            {
                // Path equality decides identity, so two Parameter objects with the same path
                // share one RegionData.
                RegionData rgndata = GetRegionData(regionParam.Path);
                if (rgndata == null)
                {
                    // Create a new RegionPath
                    rgndata = CreateRegionData(regionParam.Path);
                    if (rgndata == null)
                    {
                        return;
                    }
                }
                m_RegionData = rgndata;
                m_RegionData.SetCurrentTriggerParameter(moduleParam, regionParam, nMajor, nMinjor, Patch);
            }
        }

        public RegionData CreateRegionData(string RegionPath)
        {
            // Search through the list to check if the Region already exists
            m_RegionData = GetRegionData(RegionPath);
            // CreateRegionData also replaces the current region as a side effect, whether it finds
            // an existing entry or creates a new one.
            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.RegionPath = RegionPath;
                m_RegionDataList.Add(m_RegionData);
            }
            return m_RegionData;
        }

        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData rgndata in m_RegionDataList)
                {
                    // Ordinal string comparison. The first match wins, and a null path matches
                    // only an entry whose path is also null.
                    if (rgndata.RegionPath == RegionPath)
                    {
                        return rgndata;
                    }
                }
            }
            return null;
        }

        public RegionData RegionData
        {
            get { return m_RegionData; }
            set { m_RegionData = value; }
        }

        public List<RegionData> RegionDataList
        {
            get { return m_RegionDataList; }
        }
    }
}
