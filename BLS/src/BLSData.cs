/*
 * Keeps per-region BLS state for the view. Each Region pairs a trigger parameter with its
 * versioned data object and its loaded image. BLSData holds a list of regions keyed by parameter
 * path, plus the one currently selected. Selecting a trigger looks up its path; if no region
 * matches, a new one is created and appended. That region becomes current, and its data object is
 * then rebuilt from the parameter. BLSData can also raise PropertyChanged notifications.
 */
using System.Collections.Generic;
using System.ComponentModel;

using RalnoZa;

namespace BLS
{
    public class Region
    {
        private ChromatixImage m_InputImage;
        protected BLSDataBase m_RegionDataBase;
        private Parameter m_RegionParameter;
        /// <summary>
        /// The key BLSData uses to find this region in its list, compared by string equality.
        /// </summary>
        private string m_RegionPath;

        #region Constructor, Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Region()
        {
            m_InputImage = null;
            m_RegionDataBase = null;
            m_RegionPath = null;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Region()
        {
        }
        #endregion

        /// <summary>
        /// Set the currently selected trigger parameter
        /// Will perform reinitialise of structures if required
        /// </summary>
        /// <param name="p">the currently selected trigger parameter, otherwise null</param>
        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            // A null parameter leaves the region unchanged, including its previous data object.
            if (p != null)
            {
                m_RegionParameter = p;

                // Each call builds a fresh BLS120 whatever version numbers are passed, so any
                // sub-region chosen on the old data object is dropped. The loaded image is kept.
                m_RegionDataBase = new BLS.BLS120(p, reserve);
                // Sets 10 bits, replacing the 14 that BLS120 starts with. BLSModel then copies
                // these values onto the block.
                m_RegionDataBase.SetInputBpp(10);
                m_RegionDataBase.SetOutputBpp(10);
            }
        }
        #region Property

        /// <summary>
        /// Property InputImage
        /// </summary>
        public ChromatixImage InputImage
        {
            get
            {
                return m_InputImage;
            }
            set
            {
                m_InputImage = value;
            }
        }


        /// <summary>
        /// Property BLSDataBase
        /// </summary>
        public BLSDataBase BLSDataBase
        {
            get
            {
                return m_RegionDataBase;
            }
            set
            {
                m_RegionDataBase = value;
            }
        }


        /// <summary>
        /// Property RegionParameter
        /// </summary>
        public Parameter RegionParameter
        {
            get
            {
                return m_RegionParameter;
            }
            set
            {
                m_RegionParameter = value;
            }
        }


        /// <summary>
        /// Property RegionPath
        /// </summary>
        public string RegionPath
        {
            get
            {
                return m_RegionPath;
            }
            set
            {
                m_RegionPath = value;
            }
        }
        #endregion
    }



    public class BLSData : INotifyPropertyChanged
    {
        protected Region m_Region;
        /// <summary>
        /// Paths in this list stay unique, because CreateRegionData appends only when GetRegionData
        /// finds no match.
        /// </summary>
        protected List<Region> m_RegionDataList;

        #region Constructor, Destructor

        public BLSData()
        {
            m_Region = new Region();
            m_RegionDataList = new List<Region>();
        }


        ~BLSData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }

            m_RegionDataList = null;
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }


        /// <summary>
        /// Set the currently selected trigger parameter
        /// Will perform reinitialise of structures if required
        /// </summary>
        /// <param name="p">the currently selected trigger parameter, otherwise null</param>
        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                // For example, selecting the same trigger twice reuses the one Region from the
                // list, so its image survives while its data object is rebuilt.
                Region tempRegionData = GetRegionData(p.Path);

                if(tempRegionData == null)
                {
                    tempRegionData = CreateRegionData(p.Path);

                    if(tempRegionData == null)
                        return;
                }

                m_Region = tempRegionData;
                m_Region.SetCurrentTriggerParameter(p, reserve, nMajor, nMinjor, Patch);
            }
        }

        /// <summary>
        /// Create RegionData
        /// </summary> 
        public Region CreateRegionData(string RegionPath)
        {
            // Assigning m_Region here means that CreateRegionData also switches the current
            // region, even when it is called directly.
            m_Region = this.GetRegionData(RegionPath);

            if (m_Region == null)
            {
                m_Region = new Region();

                m_Region.RegionPath = RegionPath;

                m_RegionDataList.Add(m_Region);
            }

            return m_Region;
        }

        /// <summary>
        /// Get RegionData
        /// </summary> 
        public Region GetRegionData(string RegionPath)
        {
            // Returns the first region whose path equals the argument. It returns null when the
            // list is null or nothing matches, for example before any trigger has been selected.
            if (m_RegionDataList != null)
            {
                foreach (Region region in m_RegionDataList)
                {
                    if (region.RegionPath == RegionPath)
                        return region;
                }
            }
            return null;
        }

        #region Property

        /// <summary>
        /// Setting this does not add the region to the list, so GetRegionData will not find it
        /// later.
        /// </summary>
        public Region Region
        {
            get
            {
                return m_Region;
            }
            set
            {
                m_Region = value;
            }
        }

        #endregion
    }
}
