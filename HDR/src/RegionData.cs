/*
 * Defines the RegionParameter contract, which reports a bit depth, and RegionData, which pairs a
 * region path with one such parameter. Both fields start null until they are set through the
 * properties.
 */
using RalnoZa;

namespace HDR
{
    public interface RegionParameter
    {
        int GetBpp();
    }

    public class RegionData
    {
        protected RegionParameter m_Base;
        private string m_RegionPath;

        public RegionData()
        {
            m_Base = null;
            m_RegionPath = null;
        }

        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {

        }

        public RegionParameter Region
        {
            get { return m_Base; }
            set { m_Base = value; }
        }

        public string RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }
    }
}
