/*
 * Keeps one RegionData per region path and tracks which one is current. SetCurrentTriggerParameter
 * looks up the entry for the parameter's path, creating and appending one if it is absent. It then
 * makes that entry current and passes the version numbers on to it. GetRegionData is a linear
 * search by path, and the Region property reads and writes through whichever entry is current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RalnoZa;

namespace HDR
{
    // HDR data
    public class HDRData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as a standalone entry outside the list, so Region can be used before any trigger
        /// point is chosen.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        public HDRData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// A null parameter is ignored and the current entry stays as it was.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                RegionData current = GetRegionData(p.Path);
                if (current == null)
                {
                    current = CreateRegionData(p.Path);
                    if (current == null)
                    {
                        return;
                    }
                }

                m_RegionData = current;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }

        public RegionData CreateRegionData(String RegionPath)
        {
            // Looking the path up first keeps each path unique in the list: a path already present
            // makes its existing entry current instead of adding a duplicate.
            m_RegionData = GetRegionData(RegionPath);
            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.RegionPath = RegionPath;
                m_RegionDataList.Add(m_RegionData);
            }
            return m_RegionData;
        }

        public RegionData GetRegionData(String RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData Region in m_RegionDataList)
                {
                    // Compares by string value, so a null path matches an entry whose path is also
                    // null.
                    if (Region.RegionPath == RegionPath)
                    {
                        return Region;
                    }
                }
            }
            return null;
        }

        public RegionParameter Region
        {
            get { return m_RegionData.Region; }
            set { m_RegionData.Region = value; }
        }
    }
}
