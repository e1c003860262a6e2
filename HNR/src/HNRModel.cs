using System.Linq;
using ChromatixFramework;
using RalnoZa;

namespace HNR
{
    /// <summary>
    /// This class includes the data and algorithm for the HNR module.
    /// It enforces all rules under which a trigger parameters are reachable.
    /// It is independent from the module's UI.
    /// </summary>
    public class HNRModel : ChromatixModel
    {
        protected HNRData m_HNRData;
        private Parameter m_TriggerParameterRoot;
        protected Parameter m_pCurrentRegion;
        /// <summary>
        /// The version fields stay 0.0.0 until Init finds a module parameter. With 0.0.0 no region
        /// layout is ever built.
        /// </summary>
        private ushort m_Major, m_Minor, m_Patch;

        public HNRModel()
            : base()
        {
            m_Major = m_Minor = m_Patch = 0;
            m_pCurrentRegion = null;
            m_HNRData = new HNRData();
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }

        /// <summary>
        /// Gets and sets the active HNRRegion.
        /// </summary>
        public Parameter CurrentRegion
        {
            get { return m_pCurrentRegion; }
            set { m_pCurrentRegion = value; }

        }

        public HNRData Data
        {
            get { return m_HNRData; }
            set { m_HNRData = value; }
        }

        /// <summary>
        /// Gets/Sets the image of the current Region
        /// </summary>
        public ChromatixImage Image
        {
            get { return GetImage(); }
            set { SetImage(value); }
        }
        #region Methods

        /// <summary>
        /// Retrieves all trigger parameters and configures the module.
        /// </summary>
        public void Init()
        {
             // Module must be an HNRBlock. The cast yields null otherwise, and the next line would
             // then throw.
             HNRBlock block = Module as HNRBlock;
             Parameter moduleParameter = block.ModuleParameter;
             // Without a module parameter, the versions and the trigger root keep their previous
             // values.
             if (moduleParameter != null)
             {
                 m_Major = block.GetMajorVersion();
                 m_Minor = block.GetMinorVersion();
                 m_Patch = block.GetPatchVersion();

                 m_TriggerParameterRoot = moduleParameter.CoreParameter;
             }
        }

        /// <summary>
        /// Determines the trigger parameter and sets the current Region.
        /// </summary>
        /// <param name="p">Parameter to be checked.</param>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                // CurrentRegion is set before the data lookup so that the slope, sigma scale and
                // image accessors resolve to the same ID.
                CurrentRegion = p;
                m_HNRData.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }

        /// <summary>
        /// Sets the image for the current Region.
        /// </summary>
        /// <param name="image"></param>
        public void SetImage(ChromatixImage image)
        {
            if (image != null && m_pCurrentRegion != null)
            {
                // The entry is found by the ID of CurrentRegion, not through HNRData's selected
                // entry. Calls made before SetCurrentTriggerParameter are ignored, and a null
                // image is ignored too.
                RegionData regionData = m_HNRData.GetRegionData(m_pCurrentRegion);
                if (regionData != null)
                {
                    regionData.Image = image;
                }
            }
        }

        /// <summary>
        /// Gets the image of the current Region
        /// </summary>
        /// <returns></returns>
        public ChromatixImage GetImage()
        {
            ChromatixImage imageData = null;

            if (m_pCurrentRegion != null)
            {
                RegionData regionData = m_HNRData.GetRegionData(m_pCurrentRegion);
                if (regionData != null)
                {
                    imageData = regionData.Image;
                }
            }

            return imageData;
        }

        /// <summary>
        /// Sets the slope of the current Region.
        /// </summary>
        /// <param name="slope">New value for the slope</param>
        public void SetSlope(float slope)
        {
            if (m_pCurrentRegion != null)
            {
                RegionData regionData = m_HNRData.GetRegionData(m_pCurrentRegion);
                if (regionData != null)
                {
                    regionData.Slope = slope;
                }
            }
        }

        /// <summary>
        /// Gets the slope of the current roi.
        /// </summary>
        /// <returns></returns>
        public float GetSlope()
        {
            // Returns 0 when there is no current region or no entry for it, which is distinct from
            // the 1.5 default of a real entry.
            float slope = 0;

            if (m_pCurrentRegion != null)
            {
                RegionData regionData = m_HNRData.GetRegionData(m_pCurrentRegion);
                if (regionData != null)
                {
                    slope = regionData.Slope;
                }
            }

            return slope;
        }

        /// <summary>
        /// Sets the sigma scale of the current Region.
        /// </summary>
        /// <param name="sigmaScale">New value for the sigma scale</param>
        public void SetSigmaScale(float sigmaScale)
        {
            if (m_pCurrentRegion != null)
            {
                RegionData regionData = m_HNRData.GetRegionData(m_pCurrentRegion);
                if (regionData != null)
                {
                    regionData.SigmaScale = sigmaScale;
                }
            }
        }

        /// <summary>
        /// Gets the sigma scale of the current Region.
        /// </summary>
        /// <returns></returns>
        public float GetSigmaScale()
        {
            // Returns 0 when there is no current region or no entry for it, unlike the 3.0 default
            // of a real entry.
            float sigmaScale = 0;

            if (m_pCurrentRegion != null)
            {
                RegionData regionData = m_HNRData.GetRegionData(m_pCurrentRegion);
                if (regionData != null)
                {
                    sigmaScale = regionData.SigmaScale;
                }
            }
            return sigmaScale;
        }
        #endregion
    }
}
