using System.Collections.Generic;

using RalnoZa;
using ChromatixFramework;

namespace LSC
{
    /// <summary>
    /// LSC module data: one RegionData per trigger region, and the region currently selected.
    /// </summary>
    public class LSCData
    {
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        public LSCData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        /// <summary>
        /// The region with the parameter's ID becomes current (created and appended when none has
        /// it yet); the parameter is then handed to it, which picks the version implementation.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter goldenP, int major, int minor, int patch)
        {
            if (p != null)
            {
                RegionData regionData = GetRegionData(p);
                if (regionData == null)
                {
                    regionData = CreateRegionData(p);
                }
                m_RegionData = regionData;

                m_RegionData.SetCurrentTriggerParameter(p, goldenP, major, minor, patch);
            }
        }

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
        /// Matches on ID; null when no region has it.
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
        /// Matches on RegionIdx (the trigger index); null when no region has it.
        /// </summary>
        public RegionData GetRegionData(int RegionIdx)
        {
            foreach (RegionData regionData in m_RegionDataList)
            {
                if (regionData.RegionIdx == RegionIdx)
                {
                    return regionData;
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
        /// Each region is saved under its list position ("0", "1", ...); CurrentIdx is the position
        /// of the current region, or -1 when it is not in the list.
        /// </summary>
        public void SaveSession(IValueStore session, string pipelineName, string moduleName)
        {
            int currentIdx = -1;

            session.SetValue<int>(null, pipelineName, moduleName, "LSCData", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i].SaveSession(session, pipelineName, moduleName, i.ToString());
                if (m_RegionData == m_RegionDataList[i])
                {
                    currentIdx = i;
                }
            }

            session.SetValue<int>(null, pipelineName, moduleName, "LSCData", "CurrentIdx", currentIdx);
        }

        /// <summary>
        /// Replaces the region list with the stored regions; their version implementation is picked
        /// again when a trigger region is next selected.
        /// </summary>
        public void RestoreSession(IValueStore session, string pipelineName, string moduleName)
        {
            int nRegionCount = session.GetValue<int>(null, pipelineName, moduleName, "LSCData", "RegionCount", 0);

            m_RegionDataList.Clear();
            for (int i = 0; i < nRegionCount; i++)
            {
                RegionData regionData = new RegionData();
                m_RegionDataList.Add(regionData);

                regionData.RestoreSession(session, pipelineName, moduleName, i.ToString());
            }

            int currentIdx = session.GetValue<int>(null, pipelineName, moduleName, "LSCData", "CurrentIdx", -1);
            if ((currentIdx >= 0) && (currentIdx < nRegionCount))
            {
                m_RegionData = m_RegionDataList[currentIdx];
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
