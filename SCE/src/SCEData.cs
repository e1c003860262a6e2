/*
 * Tracks per-region tuning data for the SCE block and which region is current.
 * SetCurrentTriggerParameter looks up the entry whose ID matches the parameter, appends a new one
 * on first use, and makes it current. SaveSession stores the list as a count, one entry per list
 * position, and the current entry's position; RestoreSession rebuilds the list from those keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RalnoZa;
using ChromatixFramework;

namespace SCE
{
    /// <summary>
    /// Holds one RegionData per trigger region, matched by parameter ID, plus the currently
    /// selected region, and the luma at which the view draws the Cb/Cr plane.
    /// </summary>
    public class SCEData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as a placeholder that is not in m_RegionDataList, until
        /// SetCurrentTriggerParameter or a successful RestoreSession replaces it.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;
        protected double m_Luma;

        public SCEData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
            m_Luma = 128;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying to a local keeps a handler removed after the null check from leaving a null
            // delegate to call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                // Looking up before creating means a second call with, say, ID 7 reuses the entry
                // made by the first call instead of appending another.
                RegionData regionData = GetRegionData(p);
                if (regionData == null)
                {
                    regionData = CreateRegionData(p);
                }
                m_RegionData = regionData;
                m_RegionData.SetCurrentTriggerParameter(p);
            }
        }

        public RegionData CreateRegionData(Parameter p)
        {
            RegionData regionData = new RegionData();
            regionData.ID = p.ID;
            regionData.RegionIdx = p.TriggerIndex;
            // Appended at the end, so list order is the order in which regions were first
            // selected, and that order gives the session keys SaveSession uses.
            m_RegionDataList.Add(regionData);
            ChromatixMain.Log("Created new region: " + regionData.RegionIdx.ToString() + ", ID = " + regionData.ID.ToString());
            return regionData;
        }

        /// <summary>
        /// Returns the first entry whose ID matches, or null.
        /// </summary>
        public RegionData GetRegionData(Parameter p)
        {
            foreach (RegionData item in m_RegionDataList)
            {
                if (item.ID == p.ID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up by trigger index rather than ID.
        /// </summary>
        public RegionData GetRegionData(int RegionIdx)
        {
            foreach (RegionData item in m_RegionDataList)
            {
                if (item.RegionIdx == RegionIdx)
                {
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

        public List<RegionData> RegionDataList
        {
            get { return m_RegionDataList; }
        }

        /// <summary>
        /// Luma (0 to 255) of the Cb/Cr colour plane shown in the view.
        /// </summary>
        public double Luma
        {
            get { return m_Luma; }
            // Raises PropertyChanged on every set, even when the value does not change.
            set { m_Luma = value; OnPropertyChanged("Luma"); }
        }

        public void SaveSession(IValueStore session, string moduleName)
        {
            int currRegionIdx = -1;
            session.SetValue(null, null, moduleName, "SCEData", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; ++i)
            {
                // Each entry's keys are its list position as a string, "0", "1" and so on, which
                // RestoreSession reads back in the same order.
                m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
                // Compares IDs rather than references; if several entries share the ID, the last
                // one's position is saved.
                if (m_RegionData != null && m_RegionData.ID == m_RegionDataList[i].ID)
                {
                    currRegionIdx = i;
                }
            }
            session.SetValue(null, null, moduleName, "SCEData", "CurrentIdx", currRegionIdx);
        }

        public void RestoreSession(IValueStore session, string moduleName)
        {
            int currRegionIdx = -1;
            int regionCount = 0;
            regionCount = session.GetValue(null, null, moduleName, "SCEData", "RegionCount", regionCount);
            // Any regions made before the restore are dropped, not merged with the saved ones.
            m_RegionDataList.Clear();
            for (int i = 0; i < regionCount; ++i)
            {
                RegionData regiondata = new RegionData();
                m_RegionDataList.Add(regiondata);
                regiondata.RestoreSession(session, moduleName, i.ToString());
            }
            currRegionIdx = session.GetValue(null, null, moduleName, "SCEData", "CurrentIdx", currRegionIdx);
            // A saved -1 or out-of-range position, e.g. CurrentIdx 5 with RegionCount 3, leaves
            // the current region as it was.
            if (currRegionIdx >= 0 && currRegionIdx < regionCount)
            {
                m_RegionData = m_RegionDataList[currRegionIdx];
            }
        }

        public void DebugRegionDataList()
        {
            ChromatixMain.Log("RegionDataList summary." + Environment.NewLine);
            ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count.ToString());
            foreach (RegionData item in m_RegionDataList)
            {
                item.PrintDebugInfo();
            }
        }
    }
}
