/*
 * Keeps one RegionData per trigger-parameter path, plus a reference to whichever region is
 * current. SetCurrentTriggerParameter finds or creates the region for the parameter's Path, makes
 * it current and passes it the parameter and version numbers. The view reads the current region
 * through the RegionData property.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CS
{
    public class CSData: INotifyPropertyChanged
    {
        // Region parameters
        protected RegionData m_RegionData = null;
        // Region parameter list
        protected List<RegionData> m_RegionDataList = null;
        /// <summary>
        /// Starts with a placeholder current region that is not in the list, so RegionData returns
        /// an object before any trigger parameter is selected.
        /// </summary>
        public CSData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~CSData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        // Create the OnPropertyChanged method to raise the event
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// A null p is ignored and the current region stays as it was. Selecting the same path
        /// twice reuses the region created the first time, so its DataWindow is kept.
        /// </summary>
        public void SetCurrentTriggerParameter(RalnoZa.Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                RegionData regionData = GetRegionData(p.Path);
                if (regionData == null)
                {
                    regionData = CreateRegionData(p.Path);
                    if (regionData == null)
                    {
                        return;
                    }
                }

                m_RegionData = regionData;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }
        /// <summary>
        /// Also makes the found or new region current as a side effect. An existing path is reused
        /// rather than added a second time.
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
        /// Linear search comparing paths by string value; returns the first match, or null when
        /// nothing matches or the list is null.
        /// </summary>
        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData regionData in m_RegionDataList)
                {
                    if (regionData.RegionPath == RegionPath)
                    {
                        return regionData;
                    }
                }
            }
            return null;
        }


        // Property
        public RegionData RegionData {
            get { return m_RegionData; }
            set { m_RegionData = value; }
        }
    }
}
