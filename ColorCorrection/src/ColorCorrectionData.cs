/*
 * Keeps color-correction state per trigger region as a list of RegionData entries matched by
 * parameter ID, plus one current entry that the bound properties and matrix setters read and
 * write. SetCurrentTriggerParameter chooses or creates the current entry. Until it is called, the
 * current entry is a standalone RegionData that is not in the list. SaveSession writes the region
 * count, each region under its list index and the current index, and RestoreSession reads that
 * same layout back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RalnoZa;
using ChromatixFramework;

namespace ColorCorrection
{
    /// <summary>
    /// Holds one RegionData per trigger region, matched by parameter ID, plus the currently
    /// selected region. The settings and results the view binds to (CCT, transform type, noise
    /// weight, target saturation, white-balance gains, matrix) are those of the current region.
    /// </summary>
    public class ColorCorrectionData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as a fresh RegionData outside the list and only becomes a listed entry once
        /// SetCurrentTriggerParameter or RestoreSession replaces it.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        public ColorCorrectionData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// A null parameter changes nothing and the previous current region stays. Otherwise the
        /// entry is looked up by ID and created when missing, so it is made current before it
        /// receives the parameter and version numbers.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinor, int nPatch)
        {
            if (p != null)
            {
                RegionData regionData = GetRegionData(p);
                if (regionData == null)
                {
                    regionData = CreateRegionData(p);
                }
                m_RegionData = regionData;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinor, nPatch);
            }
        }

        /// <summary>
        /// Appends without checking for an existing ID. If an entry with this ID already exists,
        /// the new one is never returned by the ID lookup, because that lookup stops at the first
        /// match.
        /// </summary>
        public RegionData CreateRegionData(Parameter p)
        {
            RegionData regionData = new RegionData();
            regionData.ID = p.ID;
            regionData.RegionIdx = p.TriggerIndex;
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
            // RegionIdx is copied from the parameter's TriggerIndex when the entry is created, so
            // when several IDs share a trigger index the earliest-created entry wins.
            foreach (RegionData item in m_RegionDataList)
            {
                if (item.RegionIdx == RegionIdx)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first region whose chart image was taken under cct, or null.
        /// </summary>
        public RegionData GetRegionData(Illum cct)
        {
            foreach (RegionData item in m_RegionDataList)
            {
                if (item.CCT == cct)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Replacing the current region here neither adds it to the list nor raises
        /// PropertyChanged.
        /// </summary>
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
        /// The current region's parameter accessor.
        /// </summary>
        public ParameterBase Region
        {
            get { return m_RegionData.ParameterBase; }
        }

        #region Current region settings
        /// <summary>
        /// Each setter writes into whichever region is current and then notifies with its own name.
        /// Switching regions raises no notifications, so bindings keep the old values until they
        /// read again.
        /// </summary>
        public Illum CCT
        {
            get { return m_RegionData.CCT; }
            set { m_RegionData.CCT = value; OnPropertyChanged("CCT"); }
        }

        public RGBType RGBTransformType
        {
            get { return m_RegionData.RGBTransformType; }
            set { m_RegionData.RGBTransformType = value; OnPropertyChanged("RGBTransformType"); }
        }

        public double NoiseRate
        {
            get { return m_RegionData.NoiseRate; }
            set { m_RegionData.NoiseRate = value; OnPropertyChanged("NoiseRate"); }
        }

        public double Saturation
        {
            get { return m_RegionData.Saturation; }
            set { m_RegionData.Saturation = value; OnPropertyChanged("Saturation"); }
        }

        public bool SaturationEnable
        {
            get { return m_RegionData.SaturationEnable; }
            set { m_RegionData.SaturationEnable = value; OnPropertyChanged("SaturationEnable"); }
        }

        public float WBGainR
        {
            get { return m_RegionData.WBGainR; }
            set { m_RegionData.WBGainR = value; OnPropertyChanged("WBGainR"); }
        }

        public float WBGainG
        {
            get { return m_RegionData.WBGainG; }
            set { m_RegionData.WBGainG = value; OnPropertyChanged("WBGainG"); }
        }

        public float WBGainB
        {
            get { return m_RegionData.WBGainB; }
            set { m_RegionData.WBGainB = value; OnPropertyChanged("WBGainB"); }
        }
        #endregion

        #region Current region matrix (written to the region's parameters)
        public float ccm00 { set { SetCCM(0, value); } }
        public float ccm01 { set { SetCCM(1, value); } }
        public float ccm02 { set { SetCCM(2, value); } }
        public float ccm10 { set { SetCCM(3, value); } }
        public float ccm11 { set { SetCCM(4, value); } }
        public float ccm12 { set { SetCCM(5, value); } }
        public float ccm20 { set { SetCCM(6, value); } }
        public float ccm21 { set { SetCCM(7, value); } }
        public float ccm22 { set { SetCCM(8, value); } }

        /// <summary>
        /// The index is row * 3 + column, so ccm12 writes index 1 * 3 + 2 = 5. The value goes
        /// straight to the current region's accessor, so that accessor must already be set.
        /// </summary>
        private void SetCCM(int index, float value)
        {
            Region.GetCCMParameter(index).Value = value;
        }
        #endregion

        public void SaveSession(IValueStore session, string moduleName)
        {
            // Stays -1 when the current region's ID matches no listed entry. RestoreSession then
            // leaves its current region unchanged.
            int currRegionIdx = -1;
            session.SetValue(null, null, moduleName, "ColorCorrectionData", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; ++i)
            {
                // Each region is keyed by its list position as a string, so restoring in index
                // order rebuilds the list in the same order.
                m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
                if (m_RegionData != null && m_RegionData.ID == m_RegionDataList[i].ID)
                {
                    currRegionIdx = i;
                }
            }
            session.SetValue(null, null, moduleName, "ColorCorrectionData", "CurrentIdx", currRegionIdx);
        }

        /// <summary>
        /// Rebuilds the list from the store using SaveSession's key layout. Regions rebuilt here
        /// get their parameter back on the next SetCurrentTriggerParameter, matched by ID.
        /// </summary>
        public void RestoreSession(IValueStore session, string moduleName)
        {
            int currRegionIdx = -1;
            int regionCount = 0;
            regionCount = session.GetValue(null, null, moduleName, "ColorCorrectionData", "RegionCount", regionCount);
            // The old entries are dropped before rebuilding. The previous current region object is
            // not in the new list and remains current unless a valid CurrentIdx replaces it.
            m_RegionDataList.Clear();
            for (int i = 0; i < regionCount; ++i)
            {
                RegionData regiondata = new RegionData();
                m_RegionDataList.Add(regiondata);
                // The entry is added before it restores itself, so the list holds entry i at
                // position i even if its restore leaves fields at their defaults.
                regiondata.RestoreSession(session, moduleName, i.ToString());
            }
            currRegionIdx = session.GetValue(null, null, moduleName, "ColorCorrectionData", "CurrentIdx", currRegionIdx);
            // Rejects -1 and stale indexes. For example, a CurrentIdx of 2 with a RegionCount of 2
            // fails the check and keeps the previous current region.
            if (currRegionIdx >= 0 && currRegionIdx < regionCount)
            {
                m_RegionData = m_RegionDataList[currRegionIdx];
            }
        }

        public void DebugRegionDataList()
        {
            // Logs a header and the count, then lets each region print its own details in list
            // order.
            ChromatixMain.Log("RegionDataList summary." + Environment.NewLine);
            ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count.ToString());
            foreach (RegionData item in m_RegionDataList)
            {
                item.PrintDebugInfo();
            }
        }
    }
}
