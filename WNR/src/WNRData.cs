/*
 * Keeps the WNR module's list of trigger regions and records which one is current. Regions are
 * found by Parameter.ID; SetCurrentTriggerParameter finds or creates the region for a trigger,
 * makes it current and hands it the parameter so it can build its wrapper. SaveSession writes the
 * list size, each region under its position and the position of the current region. RestoreSession
 * rebuilds the list from those entries in the same order.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Collections.Generic;


using RalnoZa;
using ChromatixFramework;

namespace WNR
{
    public class WNRData: INotifyPropertyChanged
    {
        /// <summary>
        /// The current region, replaced by CreateRegionData, SetCurrentTriggerParameter and
        /// RestoreSession. It starts as a fresh object that is not in m_RegionDataList.
        /// </summary>
        protected RegionData m_RegionData;
        /// <summary>
        /// In creation order, which also becomes the session set names; CreateRegionData adds a
        /// region only when no entry has the same ID.
        /// </summary>
        protected List<RegionData> m_RegionDataList;

        public WNRData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~WNRData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        #region Property notification and overriden OnPropertyChanged
        /// <summary>
        /// An event to indicate that a property has changed.
        /// <para/>
        /// An event handler can be setup to call something when a specified
        /// property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raise the PropertyChanged event passing the property name.
        /// </summary>
        /// <param name="name">The name of the property that has changed.</param>
        protected void OnPropertyChanged (string name)
        {
            if (PropertyChanged != null)
                PropertyChanged (this, new PropertyChangedEventArgs (name));
        }

        #endregion

        /// <summary>
        /// A null parameter is ignored. Otherwise the found or newly created region becomes current
        /// before it receives the parameter, so it stays current even if its own call throws for an
        /// unsupported block name.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, string blockName)
        {
            if (p != null)
            {
                RegionData data = GetRegionData (p);

                if (data == null)
                {
                    data = CreateRegionData (p);

                    if (data == null)
                    {
                        return;
                    }
                }

                // From here on in we know there is a valid data pointer
                m_RegionData = data;


                
                m_RegionData.SetCurrentTriggerParameter(p, reserve, blockName);
                
                
            }
        }


        /// <summary>
        /// Also makes the returned region current, whether it was found or created. Two calls for
        /// ID 7 return the same object and leave one region in the list.
        /// </summary>
        public RegionData CreateRegionData(Parameter p)
        {
            m_RegionData = GetRegionData(p);

            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();

                // Save identifying features
                m_RegionData.ID = p.ID;
                m_RegionData.RegionIdx = p.TriggerIndex;

                m_RegionDataList.Add(m_RegionData);

                ChromatixMain.Log("Created new region: " + m_RegionData.RegionIdx + ", ID = " + m_RegionData.ID);
            }
            return m_RegionData;
        }

        /// <summary>
        /// Linear search that returns the first region with the same ID, or null; a match also logs
        /// that region's fields.
        /// </summary>
        public RegionData GetRegionData(Parameter p)
        {
            // Search list for data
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
        /// C# compares the int RegionIdx with the uint argument by widening both to long, so a
        /// negative stored index never matches.
        /// </summary>
        public RegionData GetRegionData(uint RegionIdx)
        {
            // Search list for data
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
            get {return m_RegionData;}
            set {m_RegionData = value;}
        }

        public List<RegionData> RegionDataList
        {
            get { return m_RegionDataList; }
        }
        #region Chromatix Session Save/Restore

        #region Public methods

        /// <summary>
        /// Save the Chromatix settings to the session data.
        /// </summary>
        /// <param name="session">An IValueStore handle to write the 
        /// Chromatix configuration to.</param>
        public void SaveSession(IValueStore session, string moduleName)
        {

            // Stays -1 when no listed region shares the current region's ID; if several do, the
            // last one wins. For IDs 3 and 5 with current ID 5 it becomes 1.
            int currentDataIdx = -1;
            session.SetValue(null, null, moduleName, "WNRData", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                // Each region uses its position as set name ("0", "1", ...), which RestoreSession
                // reads back in the same order.
                m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
                if (m_RegionData != null && m_RegionData.ID == m_RegionDataList[i].ID)
                {
                    currentDataIdx = i;
                }
                    
            }
            session.SetValue(null, null, moduleName, "WNRData", "CurrentIdx", currentDataIdx);

            DebugRegionDataList();
        }

        /// <summary>
        /// Restore the Chromatix settings from the session data.
        /// </summary>
        /// <param name="session">An IValueStore handle to read the 
        /// Chromatix configuration from.</param>
        public void RestoreSession(IValueStore session, string moduleName)
        {
            int currentDataIdx = -1;
            int cnt = 0;
            cnt = session.GetValue(null, null, moduleName, "WNRData", "RegionCount", cnt);
            // The old list is emptied before reading, so regions held before the restore are
            // dropped even when the stored count is zero.
            m_RegionDataList.Clear();
            for (int i = 0; i < cnt; i++)
            {
                RegionData data = new RegionData(); 
                m_RegionDataList.Add(data);
                data.RestoreSession(session, moduleName, i.ToString());


            }
            currentDataIdx = session.GetValue(null, null, moduleName, "WNRData", "CurrentIdx", currentDataIdx);
            // An out-of-range value, including the -1 written when no region was current, leaves
            // m_RegionData pointing at the object it held before.
            if (currentDataIdx >= 0 && currentDataIdx < cnt)
            {
                m_RegionData = m_RegionDataList[currentDataIdx];
            }

            DebugRegionDataList();
        }

        #endregion

        #endregion

        public void DebugRegionDataList()
        {
            ChromatixFramework.ChromatixMain.Log("RegionDataList summary." + "\r\n");

            if(m_RegionDataList != null)
            {
                ChromatixFramework.ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count);

                foreach(RegionData regionData in m_RegionDataList)
                {
                    regionData.PrintDebugInfo();
                }
            }
        }
    }
}
