/*
 * Keeps a list of RegionData entries keyed by region path and tracks one of them as the current
 * entry. SetCurrentTriggerParameter looks up the entry for a parameter's path, creates and appends
 * one if none matches, makes it current and passes the version numbers on to it. CreateRegionData
 * and GetRegionData share the list, and CreateRegionData also changes the current entry.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using RalnoZa;

namespace CV
{
    public class CVData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as a RegionData that is not in the list, so GetRegionData cannot return it.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;
        public CVData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }
        ~CVData()
        {
            for(int i=0;i<m_RegionDataList.Count; i++)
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
            // A null parameter leaves the current entry and the list unchanged.
            if(p != null)
            {
                RegionData data_i = GetRegionData(p.Path);
                if (data_i == null)
                {
                    data_i = CreateRegionData(p.Path);
                    if (data_i == null)
                        return;
                }
                m_RegionData = data_i;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }
        public RegionData CreateRegionData(string RegionPath)
        {
            // Changes the current entry even when a matching entry already exists, so any call
            // switches RegionData.
            m_RegionData = GetRegionData(RegionPath);
            if(m_RegionData == null)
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
                // Linear scan; the first entry whose path equals the argument wins, and the result
                // is null when nothing matches.
                foreach (RegionData data_i in m_RegionDataList)
                {
                    if (data_i.RegionPath == RegionPath)
                    {
                        return data_i;
                    }
                }
            }
            return null;
        }
        public RegionData RegionData
        {
            get { return m_RegionData; }
            set
            {
                // Does not add the value to the list and does not raise PropertyChanged.
                m_RegionData = value;
            }
        }
    }
}
