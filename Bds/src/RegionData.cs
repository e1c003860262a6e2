/*
 * Keeps tuning state for each trigger region of the module and tracks which region is current.
 * BdsData owns a list of RegionData entries matched to framework parameters by ID or by trigger
 * index, creates an entry the first time a region is selected, and writes the list to a value
 * store or reads it back. Only each entry's index and ID go into the store, so after a restore the
 * parameter, image and version layout stay unset until a region is selected again.
 */
using RalnoZa;
using ChromatixFramework;
using System.ComponentModel;
using System.Windows;

namespace Bds
{
    /// <summary>
    /// State for a single trigger region: the framework ID and trigger index that identify it, its
    /// parameter, a loaded image, a version-specific layout and an optional pop-up window.
    /// </summary>
    public class RegionData
    {
        protected ChromatixImage     m_Image;
        protected ParameterBase      m_ParameterBase;
        protected Parameter          m_RegionParameter;
        protected uint               m_ID;
        private int                  m_RegionIdx = 0;
        protected Window             m_DataWindow;

        public RegionData()
        {
            m_Image = null;
            m_ParameterBase = null;
            m_DataWindow = null;
            m_ID = 0;
            m_RegionIdx = 0;
        }

        ~RegionData() //destructor
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// The set name keeps entries apart in the store, and BdsData passes the entry's list
        /// position as that name.
        /// </summary>
        public void SaveSession(IValueStore session, string moduleName, string setName)
        {
            session.SetValue(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            session.SetValue(null, null, moduleName, setName, "m_ID", m_ID);
        }

        /// <summary>
        /// The current field values are passed as defaults, so a key missing from the store leaves
        /// that field unchanged.
        /// </summary>
        public void RestoreSession(IValueStore session, string moduleName, string setName)
        {
            m_RegionIdx = session.GetValue(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            m_ID = session.GetValue(null, null, moduleName, setName, "m_ID", m_ID);
        }

        public void PrintDebugInfo()
        {
            ChromatixMain.Log("Bds, PrintDebugInfo.");
            string msg = null;
            msg = string.Format("{0} = {1}, {2} = {3}", "m_RegionIdx", m_RegionIdx, "m_ID", m_ID);
            ChromatixMain.Log(msg);
            ChromatixMain.Log(msg);
        }

        /// <summary>
        /// The parameter is always stored, but a layout object is only created when the version is
        /// exactly 1.0.0. For any other version ParameterBase keeps its earlier value, which is
        /// null on a fresh entry.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;
                if ((nMajor == 1) && (nMinjor == 0) && (Patch == 0))
                {
                    m_ParameterBase = new Bds100(p, reserve);
                }
            }
        }


        public ChromatixImage Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
        }

        public Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        public uint ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int RegionIdx
        {
            get { return m_RegionIdx; }
            set { m_RegionIdx = value; }
        }

        public Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }
    }


    /// <summary>
    /// Collection of RegionData entries plus a pointer to the current one, which views bind to
    /// through RegionData.
    /// </summary>
    public class BdsData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as a standalone entry that is not in the list, so RegionData is never null even
        /// before any region is chosen.
        /// </summary>
        protected RegionData m_RegionData;

        protected System.Collections.Generic.List<RegionData> m_RegionDataList;

        public BdsData()
        {
            m_RegionData = new RegionData();
            m_RegionDataList = new System.Collections.Generic.List<RegionData>();
        }

        ~BdsData() // destructor
        {
            for (int i = 0; i < m_RegionDataList.Count; ++i)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot make the call hit null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        /// <summary>
        /// Finds the entry whose ID matches the parameter, or adds a new one, then makes it current
        /// and hands it the parameter and version. A null parameter changes nothing.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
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

                m_RegionData.SetCurrentTriggerParameter(p,reserve, nMajor, nMinjor,Patch);
            }
        }

        /// <summary>
        /// Sets m_RegionData as a side effect even when an entry already exists. A new entry takes
        /// its ID and trigger index from the parameter, so it can be found later by either key.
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
        /// Linear search by framework ID that returns the first match. Each hit also writes log
        /// lines.
        /// </summary>
        public RegionData GetRegionData (Parameter p)
        {
            //search region data in list
            if (m_RegionDataList != null)
            {
                foreach (RegionData regionData in m_RegionDataList)
                {
                    if (regionData.ID == p.ID)
                    {
                        ChromatixMain.Log("GetRegionData, Found: " + "regionData = " + regionData.RegionIdx + " , ID = " + regionData.ID);
                        regionData.PrintDebugInfo();
                        return (regionData);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches by trigger index, the key that stays valid after a session restore when the
        /// saved IDs may not match the live parameters. The int index and the uint argument are
        /// compared as long, so a negative index never matches.
        /// </summary>
        public RegionData GetRegionData(uint RegionIdx)
        {
            //search region data in list
            if (m_RegionDataList != null)
            {
                foreach (RegionData regionData in m_RegionDataList)
                {
                    if (regionData.RegionIdx == RegionIdx)
                    {
                        ChromatixMain.Log("GetRegionData, Found: " + "regionData = " + regionData.RegionIdx + " , ID = " + regionData.ID);
                        regionData.PrintDebugInfo();
                        return (regionData);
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

        public System.Collections.Generic.List<RegionData> RegionDataList
        {
            get { return m_RegionDataList; }
        }

        /// <summary>
        /// Writes RegionCount, then each entry under its list position ("0", "1", ...), then
        /// CurrentIdx. For example, with IDs [5, 7, 9] and the current ID 7, CurrentIdx is 1. If no
        /// entry matches, -1 is written.
        /// </summary>
        public void SaveSession(IValueStore session, string moduleName)
        {
            int CurrentIdx = -1;
            session.SetValue(null, null, moduleName, "BdsData", "RegionCount", m_RegionDataList.Count);

            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i].SaveSession(session, moduleName, i.ToString());
                // A list can hold duplicate IDs, and the last matching position wins.
                if (m_RegionData != null)
                {
                    if (m_RegionData.ID == m_RegionDataList[i].ID)
                    {
                        CurrentIdx = i;
                    }
                }
            }
            session.SetValue(null, null, moduleName, "BdsData", "CurrentIdx", CurrentIdx);
            DebugRegionDataList();

        }
        /// <summary>
        /// Rebuilds the list from scratch to the stored count, restoring each entry's index and ID.
        /// </summary>
        public void RestoreSession(IValueStore session, string moduleName)
        {
            int CurrentIdx = -1;
            int count = 0;

            count = session.GetValue(null, null, moduleName, "BdsData", "RegionCount", count);
            m_RegionDataList.Clear();
            for (int i = 0; i < count; i++)
            {
                RegionData regionData = new RegionData();
                m_RegionDataList.Add(regionData);
                regionData.RestoreSession(session, moduleName, i.ToString());
            }

            CurrentIdx = session.GetValue(null, null, moduleName, "BdsData", "CurrentIdx", CurrentIdx);
            // Out-of-range or -1 values keep the previously current entry, which is then not one
            // of the rebuilt list objects.
            if (CurrentIdx >= 0 && CurrentIdx < count)
            {
                m_RegionData = m_RegionDataList[CurrentIdx];
            }

            DebugRegionDataList();
        }


        public void DebugRegionDataList()
        {
            ChromatixMain.Log("RegionDataList summary." + "\r\n");
            if (m_RegionDataList != null)
            {
                ChromatixMain.Log("RegionDataList, count = " + m_RegionDataList.Count);
                foreach (RegionData regionData in m_RegionDataList)
                {
                    regionData.PrintDebugInfo();
                }
            }
        }
    }
}
