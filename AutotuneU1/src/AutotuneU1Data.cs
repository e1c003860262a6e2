/*
 * Keeps one RegionData per region path in a list searched linearly, and tracks which entry is
 * current. SetCurrentTriggerParameter finds the entry for the parameter's path or creates one,
 * makes it current, and passes it the parameter and version numbers. CreateRegionData also changes
 * the current entry, even when the entry already exists. GetRegionData only looks up an entry and
 * changes nothing.
 */
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;


using Microsoft.Win32;

using RalnoZa;

namespace AutotuneU1
{
    public class AutotuneU1Data : INotifyPropertyChanged
    {
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        public AutotuneU1Data()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }
        ~AutotuneU1Data()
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
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                // A new entry is made only when no existing entry has the same path, so entries
                // added this way stay unique per path.
                RegionData newRegionData = GetRegionData(p.Path);
                if (newRegionData == null)
                {
                    newRegionData = CreateRegionData(p.Path);
                    if (newRegionData == null)
                    {
                        // internal error;
                        return;
                    }
                }
                m_RegionData = newRegionData;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);


        
            }
        }
        public RegionData CreateRegionData(string RegionPath)
        {
            // The current entry is replaced even when the lookup succeeds. For example, after
            // creating "A" and then "B", calling CreateRegionData("A") makes A current again
            // without adding anything.
            m_RegionData = GetRegionData(RegionPath);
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
                foreach (RegionData regionData in m_RegionDataList)
                {
                    // String == compares ordinally and is case-sensitive, so "a" and "A" are
                    // separate regions. A null path matches an entry whose path is null.
                    if (regionData.RegionPath == RegionPath)
                    {
                        return regionData;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The setter can make an entry current that is not in the list, and GetRegionData will
        /// never find that entry.
        /// </summary>
        public RegionData RegionData
        {
            get { return m_RegionData; }
            set { m_RegionData = value; }
        }




    }
}
