using System;
using System.Collections.Generic;
using RalnoZa;
using ChromatixFramework;

namespace ABF
{
    /// <summary>
    /// Keeps one RegionData per trigger region, matched by parameter ID, plus the region that is
    /// currently selected.
    /// </summary>
    public class ABFData
    {
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        public ABFData()
        {
            // This placeholder is not in the list, so RegionData is non-null before any region
            // exists.
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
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
        /// Finds or creates the region for p, makes it current, then builds its block wrapper. A
        /// null p does nothing.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, string blockName)
        {
            if (p != null)
            {
                RegionData data = GetRegionData(p);
                if (data == null)
                {
                    data = CreateRegionData(p);
                }

                m_RegionData = data;
                m_RegionData.SetCurrentTriggerParameter(p, blockName);
            }
        }

        /// <summary>
        /// Adds a region for p, or returns the one with the same ID, and makes it current.
        /// </summary>
        public RegionData CreateRegionData(Parameter p)
        {
            m_RegionData = GetRegionData(p);
            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.ID = p.ID;
                m_RegionData.RegionIdx = p.TriggerIndex;
                m_RegionDataList.Add(m_RegionData);

                ChromatixMain.Log("Created new region: " + m_RegionData.RegionIdx + ", ID = " + m_RegionData.ID);
            }
            return m_RegionData;
        }

        /// <summary>
        /// The first region with p's ID, or null.
        /// </summary>
        public RegionData GetRegionData(Parameter p)
        {
            foreach (RegionData regionData in m_RegionDataList)
            {
                if (regionData.ID == p.ID)
                {
                    return regionData;
                }
            }
            return null;
        }

        /// <summary>
        /// The first region with the given trigger index, or null.
        /// </summary>
        public RegionData GetRegionData(int regionIdx)
        {
            foreach (RegionData regionData in m_RegionDataList)
            {
                if (regionData.RegionIdx == regionIdx)
                {
                    return regionData;
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the region count, each region under its list position, and the position of the
        /// current region (-1 when it is not listed).
        /// </summary>
        public void SaveSession(IValueStore session, string pipeline, string moduleName)
        {
            int currentDataIdx = -1;
            session.SetValue("", pipeline, moduleName, "ABFData", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i].SaveSession(session, pipeline, moduleName, i.ToString());
                if (m_RegionData != null && m_RegionData.ID == m_RegionDataList[i].ID)
                {
                    currentDataIdx = i;
                }
            }
            session.SetValue("", pipeline, moduleName, "ABFData", "CurrentIdx", currentDataIdx);
        }

        /// <summary>
        /// Rebuilds the region list from the session. Restored regions carry their index, ID, file
        /// path and SD data; their block wrapper and image stay null until their trigger is
        /// selected again.
        /// </summary>
        public void RestoreSession(IValueStore session, string pipeline, string moduleName)
        {
            int cnt = session.GetValue("", pipeline, moduleName, "ABFData", "RegionCount", 0);
            m_RegionDataList.Clear();
            for (int i = 0; i < cnt; i++)
            {
                RegionData data = new RegionData();
                m_RegionDataList.Add(data);
                data.RestoreSession(session, pipeline, moduleName, i.ToString());
            }
            int currentDataIdx = session.GetValue("", pipeline, moduleName, "ABFData", "CurrentIdx", -1);
            if (currentDataIdx >= 0 && currentDataIdx < cnt)
            {
                m_RegionData = m_RegionDataList[currentDataIdx];
            }
        }

        public void DebugRegionDataList()
        {
            ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count);
            foreach (RegionData regionData in m_RegionDataList)
            {
                regionData.PrintDebugInfo();
            }
        }
    }
}
