/*
 * Keeps per-region downscaler state keyed by parameter path. Region bundles an input image, the
 * triggering parameter, its path and a RegionDataBase holding bit depths. DownscalarData keeps a
 * list of regions plus a current one. SetCurrentTriggerParameter finds or creates the region for a
 * parameter's path, makes it current, then gives it fresh 10-bit RegionData. RegionData only
 * stores the two bit depths.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Downscalar
{
    /// <summary>
    /// Every field starts null, and RegionDataBase stays null until SetCurrentTriggerParameter is
    /// called with a non-null parameter.
    /// </summary>
    public class Region
    {
        private RalnoZa.ChromatixImage m_InputImage;
        protected RegionDataBase m_RegionDataBase;
        private RalnoZa.Parameter m_RegionParameter;
        private string m_RegionPath;

        public Region()
        {
            m_InputImage = null;
            m_RegionDataBase = null;
            m_RegionPath = null;
        }

        ~Region()
        {
        }


        /// <summary>
        /// A null parameter leaves the region untouched. Each non-null call replaces the region
        /// data with a new RegionData, so bit depths set earlier are discarded.
        /// </summary>
        public void SetCurrentTriggerParameter(RalnoZa.Parameter p, RalnoZa.Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;

                m_RegionDataBase = new RegionData(p, reserve);
                // These values equal RegionData's starting constants.
                m_RegionDataBase.SetInputBpp(10);
                m_RegionDataBase.SetOutputBpp(10);
            }
        }

        public RalnoZa.ChromatixImage InputImage
        {
            get { return m_InputImage; }
            set { m_InputImage = value; }
        }

        public RegionDataBase RegionDataBase
        {
            get { return m_RegionDataBase; }
            set { m_RegionDataBase = value; }
        }

        public RalnoZa.Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        public string RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }
    }

    /// <summary>
    /// m_Region is the current region. The constructor's initial Region is not in the list, and
    /// paths in the list stay unique because CreateRegionData checks for an existing one first.
    /// </summary>
    public class DownscalarData : INotifyPropertyChanged
    {
        protected Region m_Region;
        protected List<Region> m_RegionDataList;

        public DownscalarData()
        {
            m_Region = new Region();
            m_RegionDataList = new List<Region>();
        }

        ~DownscalarData()
        {
            for (int k = 0; k < m_RegionDataList.Count; k++)
                m_RegionDataList[k] = null;
            m_RegionDataList = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local first keeps the null check and the call on the same
            // handler list, even if a subscriber is removed in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public void SetCurrentTriggerParameter(RalnoZa.Parameter p, RalnoZa.Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                // Lookup is by exact path string, so a path differing only in case gets its own
                // region.
                Region curr_region = GetRegionData(p.Path);
                if (curr_region == null)
                {
                    curr_region = CreateRegionData(p.Path); // Create new element RegionData element
                    if (curr_region == null)
                        return; // Something wrong here
                }
                // The region becomes current here, even though CreateRegionData has already done
                // so.
                m_Region = curr_region;

                // Set the new parameter
                m_Region.SetCurrentTriggerParameter(p, reserve, nMajor, nMinjor, Patch);
            }
        }

        /// <summary>
        /// This has a side effect: the found or new region is stored in m_Region, so creating a
        /// region also makes it current. For a path already in the list, that region is returned
        /// and nothing is added.
        /// </summary>
        public Region CreateRegionData(string RegionPath)
        {
            // Check if it already exists
            m_Region = GetRegionData(RegionPath);
            if (m_Region == null)
            {
                m_Region = new Region();
                m_Region.RegionPath = RegionPath;
                m_RegionDataList.Add(m_Region);
            }
            return m_Region;
        }

        /// <summary>
        /// This is a linear search that returns the first match, or null when there is no match or
        /// no list. A null path matches a region whose path is also null.
        /// </summary>
        public Region GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (Region Region in m_RegionDataList)
                {
                    if (Region.RegionPath == RegionPath)
                        return Region;
                }
            }
            return null;
        }

        public Region Region
        {
            get { return m_Region; }
            set { m_Region = value; }
        }

    }

    /// <summary>
    /// The constructor's arguments are not stored, and both depths start at the 10-bit constants.
    /// </summary>
    class RegionData : RegionDataBase
    {
        const int INPUTBPP_MIN = 10;
        const int OUTPUTBPP_MIN = 10;

        int m_InputBpp;
        int m_OutputBpp;

        public RegionData(RalnoZa.Parameter p, RalnoZa.Parameter Reserve)
        {
            m_InputBpp = INPUTBPP_MIN;
            m_OutputBpp = OUTPUTBPP_MIN;
        }

        public int GetInputBpp()
        {
            return m_InputBpp;
        }

        public int GetOutputBpp()
        {
            return m_OutputBpp;
        }

        /// <summary>
        /// The value is stored as given. The constants are only starting values and are not
        /// enforced as a lower bound.
        /// </summary>
        public void SetInputBpp(int bpp)
        {
            m_InputBpp = bpp;
        }

        public void SetOutputBpp(int bpp)
        {
            m_OutputBpp = bpp;
        }

        /// <summary>
        /// This always returns null. The parameter is held on Region.RegionParameter instead.
        /// </summary>
        public RalnoZa.Parameter GetRegionParameter()
        {
            return null;
        }
    }



}
