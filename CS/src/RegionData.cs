/*
 * Holds per-region state for the block: the chosen trigger parameter, the path that identifies the
 * region in CSData's list, and the window that shows its parameter. ParameterBase declares
 * accessors for bpp, a table and the region parameter, and RegionData only stores an instance of
 * it.
 */
namespace CS
{
    public interface ParameterBase
    {
        int GetBpp();
        RalnoZa.Parameter GetTable();
        RalnoZa.Parameter GetRegionParameter();
    }

    public class RegionData
    {
        // Region parameters
        protected ParameterBase m_ParameterBase = null;

        private RalnoZa.Parameter m_RegionParameter;
        private string m_RegionPath;
        private System.Windows.Window m_DataWindow;
        public RegionData()
        {
            m_ParameterBase = null;
            m_RegionPath = null;
            m_DataWindow = null;
        }
        ~RegionData()
        {
            m_DataWindow = null;
        }
        /// <summary>
        /// Stores p as the region parameter; a null p leaves the previous one in place.
        /// </summary>
        public void SetCurrentTriggerParameter(RalnoZa.Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;
                if (nMajor == 1 && nMinjor == 5)
                {
                }
                if (nMajor == 1 && nMinjor == 6)
                {

                }
            }
        }

        // Property

        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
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

        /// <summary>
        /// Set by the view when it opens a window for this region, so that a later click can reuse
        /// the window.
        /// </summary>
        public System.Windows.Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }
    }
}
