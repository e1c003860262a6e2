using System;
using System.Collections.Generic;
using RalnoZa;
using System.Windows;

namespace PDPC
{
    /// <summary>
    /// Per-trigger state. It holds the region's parameter, the version-specific parameter wrapper
    /// and the image loaded for simulation. PDPCData finds instances by RegionPath.
    /// </summary>
    public class RegionData
    {
        protected ParameterBase m_ParameterBase;
        Parameter m_RegionParameter;
        string m_RegionPath = null;
        Window m_DataWindow = null;
        ChromatixImage m_Image = null;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RegionData()
        {
            m_ParameterBase = null;
            m_RegionPath = null;
            m_DataWindow = null;
        }

        /// <summary>
        /// Default Destructor
        /// </summary>
        ~RegionData()
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// Sets the trigger parameter for current selected module on Tree
        /// </summary>
        /// <param name="moduleParam">Parameter value for this module</param>
        /// <param name="regionParam">Parameter value for current trigger</param>
        /// <param name="nMajor">Major Version</param>
        /// <param name="nMinjor">Minor Version</param>
        /// <param name="Patch">Revision/Patch value</param>
        public void SetCurrentTriggerParameter(Parameter moduleParam, Parameter regionParam, int nMajor, int nMinjor, int Patch)
        {
            // A null region parameter leaves every field unchanged, including the previous
            // wrapper.
            if (regionParam != null)
            {
                m_RegionParameter = regionParam;

                // Version check and object creation
                if (nMajor == 1 && nMinjor == 1 && Patch == 0)
                {
                    m_ParameterBase = new PDPC110(regionParam);
                }
                else if (nMajor == 2 && nMinjor == 0 && Patch == 0)
                {
                    m_ParameterBase = new PDPC200(regionParam);
                }
                else if (nMajor == 3 && nMinjor == 0 && Patch == 0)
                {
                    // Only 3.0.0 takes the module parameter, because its filters read enable
                    // switches from the module rather than the region.
                    m_ParameterBase = new PDPC300(moduleParam, regionParam);
                }
            }
        }
          /// <summary>
        /// Gets or sets the ParameterBase
        /// </summary>
        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
        }

        /// <summary>
        /// Gets or sets the region parameter.
        /// </summary>
        public Parameter RegionParameter
        {
            set
            {
                m_RegionParameter = value;
            }
            get
            {
                return m_RegionParameter;
            }
        }
       
        /// <summary>
        /// Gets the paramter filter set
        /// </summary>
        public List<EnableParamFilterSet> FilterSets
        {
            get
            {
                // Valid only after a version has matched, since m_ParameterBase starts null.
                // Versions 1.1.0 and 2.0.0 return null here, which the view takes as "no filter
                // UI".
                return m_ParameterBase.GetFilters();
            }
        }

        
        /// <summary>
        /// Null for versions without a noise profile; the view then hides the chart.
        /// </summary>
        public Parameter NoiseProfileParameter
        {
            get
            {
                return m_ParameterBase.GetNoiseProfileParameter();
            }
        }
        /// <summary>
        /// Gets or sets the region path
        /// </summary>
        public string RegionPath
        {
             set
            {
                m_RegionPath = value;
            }
             get
            {
                return m_RegionPath;
            }
        }
        /// <summary>
        /// Gets or sets the DataWindow
        /// </summary>
        public Window DataWindow
        {
             set
            {
                m_DataWindow = value;
            }
             get
            {
                return m_DataWindow;
            }
        }

        /// <summary>
        /// Gets or sets the Image
        /// </summary>
        public ChromatixImage Image
        {
            set
            {
                m_Image = value;
            }
            get
            {
                return m_Image;
            }
        }
    }
}
