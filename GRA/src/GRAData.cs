/*
 * Keeps one RegionData per region path and tracks which of them is current.
 * SetCurrentTriggerParameter looks the region up by the parameter's Path, creates it on first use,
 * makes it current and forwards the parameter and version numbers to it; Region and RegionData
 * then expose that current entry. Lookups are a linear scan, so each path gets at most one entry.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace GRA
{
    public class GRAData : INotifyPropertyChanged
    {
        /// <summary>
        /// The current region; starts as a detached RegionData that is not in the list, so Region
        /// reads null until a trigger parameter is selected.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        public GRAData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~GRAData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        public RegionParameter Region
        {
            get
            {
                return m_RegionData.Region;
            }

            set
            {
                m_RegionData.Region = value;
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event to handle property change
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion


        public void SetCurrentTriggerParameter(RalnoZa.Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                RegionData r = GetRegionData(p.Path);

                if (r == null)
                {
                    r = CreateRegionData(p.Path);

                    //check if it's still null, if it is return
                    if (r == null)
                        return;
                }

                m_RegionData = r;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }


        /// <summary>
        /// Returns the existing entry for the path or appends a new one, and in both cases also
        /// makes it the current region as a side effect.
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
        /// Compares paths with string equality; returns null when no entry matches or the list is
        /// gone.
        /// </summary>
        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData item in m_RegionDataList)
                {
                    if (item.RegionPath == RegionPath)
                        return item;
                }
            }

            return null;
        }


        public RegionData RegionData
        {
            get { return m_RegionData; }
            set { m_RegionData = value; }
        }
    }
}
