/*
 * Keeps a list of RegionData entries keyed by a region path string and tracks one of them as the
 * current entry. A trigger parameter is routed to the entry whose path equals the parameter's
 * Path, creating that entry first if none exists, and the entry then receives the parameter with
 * its three numbers. Lookup, creation and trigger routing all go through the same list, and the
 * last two also move the current entry.
 */
using RalnoZa;
using ParameterControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Demosaic
{
    public class DemosaicData : INotifyPropertyChanged
    {
        #region Variables

        /// <summary>
        /// Starts as a fresh RegionData that is not in the list, so RegionData returns that
        /// unlisted instance until an entry is created or selected.
        /// </summary>
        protected RegionData m_RegionData;
        protected List<RegionData> m_RegionDataList;

        #endregion

        #region Constructors
        public DemosaicData()
        {
            m_RegionData = new RegionData();

            m_RegionDataList = new List<RegionData>();
        }

        ~DemosaicData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }

            m_RegionDataList = null;
        }

        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region Methods

        /// <summary>
        /// A null parameter does nothing and leaves the current entry as it was.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                RegionData rd = GetRegionData(p.Path);

                if (rd == null)
                {
                    rd = CreateRegionData(p.Path);
                    if (rd == null)
                        return;
                }

                m_RegionData = rd;

                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
            }
        }

        /// <summary>
        /// Reuses a matching entry or appends a new one, and either way makes it current, so two
        /// calls with one path leave a single entry.
        /// </summary>
        public RegionData CreateRegionData(string RegionPath)
        {
            m_RegionData = GetRegionData(RegionPath);

            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.RegionPath = RegionPath;

                m_RegionDataList.Add(m_RegionData);
            }

            return m_RegionData;
        }

        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData rdIterator in m_RegionDataList)
                {
                    // Exact, case-sensitive string equality; the first match in list order wins.
                    if (rdIterator.RegionPath == RegionPath)
                    {
                        return rdIterator;
                    }
                }
            }

            return null;
        }

        #endregion

        #region Properties

        public RegionData RegionData
        {
            get 
            {
                return m_RegionData;
            }

            // Assigning here does not add the value to the list, so GetRegionData cannot find it
            // by path unless it was already listed.
            set
            {
                m_RegionData = value;
            }
        }

        #endregion
    }
}
