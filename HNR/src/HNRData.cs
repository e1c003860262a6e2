using System;
using System.Collections.Generic;
using RalnoZa;
using System.ComponentModel;

namespace HNR
{
    /// <summary>
    /// This class contains the trigger states and parameters. 
    /// </summary>
    public class HNRData : INotifyPropertyChanged
    {
        /// <summary>
        /// m_RegionData is the selected entry. m_RegionDataList holds one entry per parameter ID,
        /// in creation order.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;
        
        public HNRData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        /// <summary>
        /// Gets a reference to RegionParameter of the RegionData.
        /// </summary>
        public RegionParameter Region
        {
            get { return m_RegionData.Region; }
            set { m_RegionData.Region = value; }
        }

        /// <summary>
        /// Partial implementation of System.ComponentModel.INotifyPropertyChanged descendants.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handles the update of properties
        /// Partial implementation of System.ComponentModel.INotifyPropertyChanged descendants.
        /// </summary>
        /// <param name="name">Name of the changed property</param>
        protected void OnPropertyChanged(string name)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

        /// <summary>
        /// Determines the trigger parameter and sets the current Region.
        /// </summary>
        /// <param name="p">Parameter to be checked.</param>
        /// <param name="nMajor">chromatix version mojor.</param>
        /// <param name="nMinjor">chromatix version minor</param>
        /// <param name="Patch">chromatix version patch</param>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                // Looking up by ID first means that selecting the same parameter again reuses its
                // saved sigma scale, slope and image instead of adding a duplicate entry.
                RegionData regionData = GetRegionData(p);
                if ( regionData == null )
                {
                    regionData = CreateRegionData(p);
                    if ( regionData == null )
                        return;
                }

                // The layout of the selected entry is rebuilt on every call, even when the entry
                // already existed.
                m_RegionData = regionData;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }

        /// <summary>
        /// Creates a new RegionData 
        /// </summary>
        /// <param name="p"></param>
        public RegionData CreateRegionData(Parameter p)
        {
            // This also makes the found or created entry the current one. An entry that already
            // exists is returned untouched.
            m_RegionData = GetRegionData(p);
            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.ID = p.ID;
                // RegionIndex is copied from TriggerIndex so that the entry can also be found with
                // GetRegionData(int).
                m_RegionData.RegionIndex = p.TriggerIndex;
                m_RegionDataList.Add(m_RegionData);
            }
            return m_RegionData;
        }

        /// <summary>
        /// Returns the RegionData with the given id
        /// </summary>
        /// <param name="p">Parameter containing the id.</param>
        public RegionData GetRegionData(Parameter p)
        {
            if (m_RegionDataList != null)
            {
                // Returns the first entry with a matching ID, or null when there is none or the
                // list is empty.
                foreach (RegionData rd in m_RegionDataList)
                {
                    if (rd.ID == p.ID)
                    {
                        return rd;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the RegionData with the given region index
        /// </summary>
        /// <param name="regionIndex">Index of the region.</param>
        public RegionData GetRegionData(int regionIndex)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData rd in m_RegionDataList)
                {
                    // Returns the first entry with a matching index, or null when there is none.
                    if (rd.RegionIndex == regionIndex)
                    {
                        return rd;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the module data.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="moduleName"></param>
        public void SaveSession(IValueStore session, string moduleName)
        {
            // The count is written first so RestoreSession knows how many sets to read. Each entry
            // is saved under its list position as set name, "0", "1" and so on, so restoring
            // depends on this order.
            session.SetValue(null, null, moduleName, "HNR", "RegionCount", m_RegionDataList.Count);
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
            }
        }

        /// <summary>
        /// Restores the module data.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="moduleName"></param>
        public void RestoreSession(IValueStore session, string moduleName)
        {
            // The old entries are discarded first. A missing count reads as 0 and leaves the list
            // empty.
            m_RegionDataList.Clear();
            var count = session.GetValue(null, null, moduleName, "HNR", "RegionCount", 0);

            for (int j = 0; j < count; j++)
            {
                // Restored entries have a null Region and Image until SetCurrentTriggerParameter
                // is called with a parameter carrying the same ID.
                RegionData regionData = new RegionData();
                m_RegionDataList.Add(regionData);
                regionData.RestoreSession(session, moduleName, j.ToString());
            }
            // A fresh entry is used when nothing was restored, so m_RegionData is never null
            // afterwards.
            m_RegionData = m_RegionDataList.Count > 0 ? m_RegionDataList[0] : new RegionData();
        }
    }
}
