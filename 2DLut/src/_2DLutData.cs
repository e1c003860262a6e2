/*
 * Keeps the tuning values for several regions, each keyed by a Parameter ID, and marks one of them
 * as current. Selecting a trigger parameter finds or creates the matching region and makes it
 * current. The hue and saturation properties forward to the current region and raise
 * PropertyChanged. Session save and restore write the region count, each region under its list
 * position, and the position of the current region.
 */
using RalnoZa;
using ChromatixFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace _2DLut
{
    // 2DLut data structure
    public class _2DLutData : INotifyPropertyChanged
    {
        public _2DLutData()
        {
            // The first region is standalone and is not in the list, so the forwarding properties
            // below have a target before any trigger parameter is selected.
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~_2DLutData()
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
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #region Region
        /// <summary>
        /// Makes the region whose ID matches p the current one and creates and registers it when
        /// none exists. The trigger parameters are then passed on to that region. A null p leaves
        /// everything unchanged.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, string blockName)
        {
            if (p != null)
            {
                RegionData regionData = GetRegionData(p);
                if (regionData == null)
                {
                    regionData = CreateRegionData(p);
                    if (regionData == null) return;
                }
                m_RegionData = regionData;

                m_RegionData.SetCurrentTriggerParameter(p, reserve, blockName);
            }
        }

        /// <summary>
        /// Changes the current region as a side effect, whether the region is found or newly made.
        /// A new region takes its ID from p.ID and its index from p.TriggerIndex, and it is
        /// appended to the list.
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
        /// A linear search that returns the first region whose ID equals p.ID. It returns null when
        /// nothing matches or the list is null, and each hit is logged with its debug info.
        /// </summary>
        public RegionData GetRegionData(Parameter p)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData regionData in m_RegionDataList)
                {
                    if (regionData.ID == p.ID)
                    {
                        ChromatixMain.Log("GetRegionData, Found: regionData = " + regionData.RegionIdx + " , ID = " + regionData.ID);
                        regionData.PrintDebugInfo();
                        return regionData;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The same search keyed on RegionIdx instead of ID. When two regions share an index, the
        /// earlier one in the list is returned.
        /// </summary>
        public RegionData GetRegionData(uint RegionIdx)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData regionData in m_RegionDataList)
                {
                    if (regionData.RegionIdx == RegionIdx)
                    {
                        ChromatixMain.Log("GetRegionData, Found: regionData = " + regionData.RegionIdx + " , ID = " + regionData.ID);
                        regionData.PrintDebugInfo();
                        return regionData;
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
            int regionIndexToBeLoaded = -1;

            session.SetValue<int>(null, null, moduleName, "_2DLutData", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
                // CurrentIdx is the position of the region whose ID equals the current one. If
                // several match, the last one wins, and -1 is stored when none matches. With three
                // regions and a current ID equal to the second region's, CurrentIdx is 1.
                if (m_RegionData != null && m_RegionData.ID == m_RegionDataList[i].ID)
                {
                    regionIndexToBeLoaded = i;
                }
            }

            session.SetValue<int>(null, null, moduleName, "_2DLutData", "CurrentIdx", regionIndexToBeLoaded);
            DebugRegionDataList();
        }

        public void RestoreSession(IValueStore session, string moduleName)
        {
            int regionIndexToBeLoaded = -1;

            int nRegionCount = 0;
            nRegionCount = session.GetValue<int>(null, null, moduleName, "_2DLutData", "RegionCount", nRegionCount);

            // The list is rebuilt from scratch. Each region is added before it is restored, so it
            // sits at position i, which matches the key it was saved under.
            m_RegionDataList.Clear();

            for (int i = 0; i < nRegionCount; i++)
            {
                RegionData regionData = new RegionData();
                m_RegionDataList.Add(regionData);

                regionData.RestoreSession(session, moduleName, i.ToString());
            }

            regionIndexToBeLoaded = session.GetValue<int>(null, null, moduleName, "_2DLutData", "CurrentIdx", regionIndexToBeLoaded);
            // An out-of-range CurrentIdx, or -1, leaves the current region as it was, and that
            // object may no longer be in the list.
            if ((regionIndexToBeLoaded >= 0) && regionIndexToBeLoaded < nRegionCount)
            {
                m_RegionData = m_RegionDataList[regionIndexToBeLoaded];
            }
            DebugRegionDataList();
        }

        public void DebugRegionDataList()
        {
            ChromatixMain.Log("RegionDataList summary.\r\n");

            if (m_RegionDataList != null)
            {
                ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count);
                foreach (RegionData regionData in m_RegionDataList)
                {
                    regionData.PrintDebugInfo();
                }
            }
        }

        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        #endregion

        #region HueSat
        /// <summary>
        /// These read and write the current region, so switching regions changes what they show.
        /// Each setter notifies listeners after it stores the value.
        /// </summary>
        public int HueNodeRange
        {
            get { return RegionData.HueNodeRange; }
            set { RegionData.HueNodeRange = value; OnPropertyChanged("HueNodeRange"); }
        }

        public int SatNodeRange
        {
            get { return RegionData.SatNodeRange; }
            set { RegionData.SatNodeRange = value; OnPropertyChanged("SatNodeRange"); }
        }

        // source
        public double SourceR
        {
            get { return RegionData.SourceR; }
            set { RegionData.SourceR = value; OnPropertyChanged("SourceR"); }
        }

        public double SourceG
        {
            get { return RegionData.SourceG; }
            set { RegionData.SourceG = value; OnPropertyChanged("SourceG"); }
        }

        public double SourceB
        {
            get { return RegionData.SourceB; }
            set { RegionData.SourceB = value; OnPropertyChanged("SourceB"); }
        }

        // target
        public double TargetR
        {
            get { return RegionData.TargetR; }
            set { RegionData.TargetR = value; OnPropertyChanged("TargetR"); }
        }

        public double TargetG
        {
            get { return RegionData.TargetG; }
            set { RegionData.TargetG = value; OnPropertyChanged("TargetG"); }
        }

        public double TargetB
        {
            get { return RegionData.TargetB; }
            set { RegionData.TargetB = value; OnPropertyChanged("TargetB"); }
        }
        #endregion
    }
}
