/*
 * Keeps the list of per-region tuning records for the module and tracks which one is currently
 * selected. Regions are looked up either by the trigger parameter's ID or by the trigger index,
 * and a missing region is created and appended on first selection. SaveSession and RestoreSession
 * flatten the list into a value store as a count, one entry set per list position and the position
 * of the selected region, so the restored list comes back in the saved order. Selection goes
 * through SetCurrentTriggerParameter, which also passes the version numbers down so the region can
 * build its parameter wrapper.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using System.ComponentModel;
using ChromatixFramework;

namespace CSMCE
{
    public class CSMCEData : INotifyPropertyChanged
    {
        /// <summary>
        /// The selected region. GetRegionData never changes it, but CreateRegionData,
        /// SetCurrentTriggerParameter, the setter and a restore with a valid CurrentIdx do.
        /// </summary>
        protected RegionData m_RegionData;
        protected System.Collections.Generic.List<RegionData> m_RegionDataList;

        public CSMCEData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~CSMCEData()
        {
            for (int i = 0; i < m_RegionDataList.Count; ++i)
            {
               m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate before the null check means a handler removed between the check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                // A null p does nothing. Otherwise a region with p's ID is reused, or a new one is
                // created, and it becomes current before it receives p and the version, so it can
                // rebuild its wrapper.
                RegionData regionData = GetRegionData(p);
                if (regionData == null)
                {
                    regionData = CreateRegionData(p);
                    if (regionData == null)
                    {
                        return;
                    }
                }
                m_RegionData = regionData;
                m_RegionData.SetCurrentTriggerParameter(p, reserve, nMajor, nMinjor, Patch);
            }
        }

        public RegionData CreateRegionData(Parameter p)
        {
            // The lookup result becomes the current region right away, so this call selects an
            // existing region too. p must not be null, since its ID is read. A new region takes
            // p's ID and trigger index and is appended; for example, a first call for trigger
            // index 2 leaves one entry with RegionIdx 2.
            m_RegionData = GetRegionData(p);
            if(m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.ID = p.ID;
                m_RegionData.RegionIdx = p.TriggerIndex;
                m_RegionDataList.Add(m_RegionData);
                ChromatixMain.Log("Created new region: " + m_RegionData.RegionIdx.ToString() + ", ID = " + m_RegionData.ID.ToString() );
            }
            return m_RegionData;
        }

        public RegionData GetRegionData(Parameter p)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData item in m_RegionDataList)
                {
                    // The first region with an equal ID is returned and its fields are logged.
                    // Null means no region carries that ID, and it is also returned when the list
                    // is null.
                    if (item.ID == p.ID)
                    {
                        ChromatixMain.Log("GetRegionData, Found: regionData = " + item.RegionIdx.ToString() + " , ID = " + item.ID.ToString());
                        item.PrintDebugInfo();
                        return item;
                    }
                }
            }

            return null;
         }

        /// <summary>
        /// Same search keyed on the trigger index; the view uses it to re-link IDs.
        /// </summary>
        public RegionData GetRegionData( UInt32 RegionIdx )
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData item in m_RegionDataList)
                {
                    if (item.RegionIdx == RegionIdx)
                    {
                        ChromatixMain.Log("GetRegionData, Found: regionData = " + item.RegionIdx.ToString() + " , ID = " + item.ID.ToString());
                        item.PrintDebugInfo();
                        return item;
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


        public void SaveSession(IValueStore session, string moduleName)
        {
            // CurrentIdx stores a list position, not an ID. It stays -1 when no listed region
            // matches the current one, and with repeated IDs the last match wins. Example: region
            // IDs [4, 8, 12] with current ID 8 save RegionCount 3, sets "0" to "2" and CurrentIdx
            // 1.
            int currRegionIdx = -1;
            session.SetValue(null, null, moduleName, "CSMCEData", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; ++i)
            {
                m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
                if (m_RegionData != null && m_RegionData.ID == m_RegionDataList[i].ID)
                {
                    currRegionIdx = i;
                }
            }
            session.SetValue(null, null, moduleName, "CSMCEData", "CurrentIdx", currRegionIdx);
            DebugRegionDataList();
        }

        public void RestoreSession(IValueStore session, string moduleName)
        {
            int currRegionIdx = -1;
            int regionCount = 0;
            regionCount = session.GetValue(null, null, moduleName, "CSMCEData", "RegionCount", regionCount);
            // The old list is dropped first, and each new record is added before it restores. Only
            // the index and ID come back, so its parameter and wrapper stay unset until the region
            // is selected again.
            m_RegionDataList.Clear();
            for (int i = 0; i < regionCount; ++i)
            {
                RegionData regiondata = new RegionData();
                m_RegionDataList.Add(regiondata);
                regiondata.RestoreSession(session, moduleName, i.ToString());
            }
            currRegionIdx = session.GetValue(null, null, moduleName, "CSMCEData", "CurrentIdx", currRegionIdx);
            // A position outside 0 to count minus 1, such as the default -1, leaves the previous
            // current region in place, even if it is not in the restored list.
            if (currRegionIdx >=0 && currRegionIdx < regionCount)
            {
                m_RegionData = m_RegionDataList[currRegionIdx];
            }
            DebugRegionDataList();
        }
        public void DebugRegionDataList()
        {
            ChromatixMain.Log("RegionDataList summary." + System.Environment.NewLine);
            if (m_RegionDataList != null)
            {
                ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count.ToString());
                foreach (RegionData item in m_RegionDataList)
                {
                    item.PrintDebugInfo();
                }
            }

        }
    }
}
