using System.Windows;
using RalnoZa;
using ChromatixFramework;

namespace Tintless
{
    // Region data represents data for a specified trigger level using trigger points editor model
    public class RegionData
    {
        protected ParameterBase m_ParameterBase; // base structure for region parameters
        private Parameter m_RegionParameter; // current Trigger Parameter
        private string m_RegionPath; // keep track of current trigger region path
        private Window m_DataWindow; // link to region data window

        public RegionData()
        {
            m_ParameterBase = null;
            m_RegionPath = null; // keep track of current trigger region path
            m_DataWindow = null;
        }

         ~RegionData()
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// Stores p as this region's parameter; passing null detaches it, which TintlessData does
        /// to the previous region before it switches.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            m_RegionParameter = p;

            if (nMajor == 1 && nMinjor == 5)
            {
                // Parameters that were changed in 1.5.0
            }
            if (nMajor == 1 && nMinjor == 6)
            {
                // Parameters that were changed in 1.6.0
            }

        }

        /// <summary>
        /// Clears the parameter and the window link but keeps RegionPath and ParameterBase.
        /// </summary>
        public void Clear()
        {
            m_RegionParameter = null;
            m_DataWindow = null;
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

        public string RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }

        /// <summary>
        /// The view opens a new data window only when this is null or the stored window reports
        /// IsDisposed, so each region has at most one open window.
        /// </summary>
        public Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }
    }
}
