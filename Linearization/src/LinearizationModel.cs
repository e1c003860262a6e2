/*
 * Holds the linearization state for one block: the module version, the selected trigger Parameter,
 * the region object built for it and the BLS data of the same pipeline. Init must run first to
 * read the version and locate BLS. SetCurrentTriggerParameter then saves the old region, builds a
 * version-specific region for the new trigger and loads its stored images. Calculate and
 * CalculateUserInput run the region math with the BLS enable state, then push the averaged SD, or
 * zero, back into BLS as its offset.
 */
using ChromatixFramework;
using RalnoZa;
using BLS;

namespace Linearization
{
    public class LinearizationModel : ChromatixModel
    {
        private Parameter m_SelectedTriggerParameter;
        private Parameter m_TriggerParameterRoot;
        private Parameter m_BLSSelectedOffetParameter;

        private LinearizationRegionBase m_LinearizationRegionData;

        private BLSDataBase m_BLSData;

        /// <summary>
        /// The version numbers stay 0.0.0 until Init reads them; only 3.3.0 and 3.4.0 select a
        /// region class.
        /// </summary>
        private ushort m_Major;
        private ushort m_Minor;
        private ushort m_Patch;

        public LinearizationModel()
        {
            //default parameter
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }

        public LinearizationRegionBase LinearizationRegionData
        {
            get { return m_LinearizationRegionData; }
            set { m_LinearizationRegionData = value; }
        }

        public Parameter SelectedTriggerParameter
        {
            get { return m_SelectedTriggerParameter; }
        }

        public Parameter BLSSelectedOffsetParameter
        {
            get { return m_BLSSelectedOffetParameter; }
        }

        public Parameter GetBLSEnableParameter()
        {
            // Returns null when no BLS data is held, for example before Init.
            if (m_BLSData == null)
                return null;

            return m_BLSData.GetEnableParameter();
        }

        public void Init()
        {
            LinearizationBlock module = Module as LinearizationBlock;

            // Get module parameter
            Parameter moduleParameter = module.ModuleParameter;
            // If the module parameter is missing, the version and trigger root keep their previous
            // values.
            if (moduleParameter != null)
            {
                m_Major = module.GetMajorVersion();
                m_Minor = module.GetMinorVersion();
                m_Patch = module.GetPatchVersion();

                // Update model parameters
                m_TriggerParameterRoot = moduleParameter.CoreParameter;
            }

            IChromatixModule BLS = module.GetISPBlock(module.Pipeline, ISPBlockID.BLS);
            m_BLSData = BLSDataBase.GetBLSData(BLS);
        }

        public override void OnDestroy()
        {
            m_TriggerParameterRoot = null;
            m_SelectedTriggerParameter = null;
            m_BLSSelectedOffetParameter = null;
            m_LinearizationRegionData = null;
            m_BLSData = null;
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // save the previous selected trigger parameter
            if (m_LinearizationRegionData != null)
            {
                // Saving first keeps the outgoing region's images and averages in the session
                // before the field is replaced; the new region then loads whatever was stored
                // under its own Parameter path.
                m_LinearizationRegionData.SaveToValueStore(this.Service.Session, (this.Module as IISPBlockModule).Pipeline.ToString(), this.Module.ModuleName);
            }

            m_SelectedTriggerParameter = p;
            // A null trigger clears the selection but leaves the previous region object and BLS
            // offset parameter in place.
            if (p != null)
            {
                // For any version other than 3.4.0 or 3.3.0, no new region is built and the
                // previous one is kept.
                if (m_Major == 3 && m_Minor == 4 && m_Patch == 0)
                {
                    // Set up new region parameters
                    m_LinearizationRegionData = new Linearization340(p);
                    m_LinearizationRegionData.LoadFromValueStore(this.Service.Session, (this.Module as IISPBlockModule).Pipeline.ToString(), this.Module.ModuleName);
                }
                else if (m_Major == 3 && m_Minor == 3 && m_Patch == 0)
                {
                    // Set up new region parameters
                    m_LinearizationRegionData = new Linearization330(p);
                    m_LinearizationRegionData.LoadFromValueStore(this.Service.Session, (this.Module as IISPBlockModule).Pipeline.ToString(), this.Module.ModuleName);
                }

                if (m_BLSData != null)
                {
                    m_BLSSelectedOffetParameter = m_BLSData.GetOffsetParameter(p);
                }
                else
                {
                    m_BLSSelectedOffetParameter = null;
                }
                
            }
        }

        public void SetImage(ChromatixImage image)
        {
            // Requires a region set up by SetCurrentTriggerParameter; the region averages the
            // image and adds it to its list.
            m_LinearizationRegionData.AddImage(image);
        }

        public bool Calculate()
        {
            if (m_LinearizationRegionData != null)
            {
                bool enabled = false;

                if (m_BLSData != null)
                {
                    enabled = m_BLSData.IsEnabled();
                }

                // The region runs first because, with BLS enabled, it subtracts the average SD
                // from the averaged seed levels; that same SD is then written as the BLS offset,
                // or zero is written when BLS is disabled.
                m_LinearizationRegionData.Calculate(enabled);

                if (m_BLSData != null)
                {
                    if (enabled)
                        m_BLSData.SetOffset(m_LinearizationRegionData.ImageDataAvg.SD);
                    else
                        m_BLSData.SetOffset(0);
                }

                // True means a region existed and its tables were recalculated; false means
                // nothing was done.
                return true;
            }
            return false;
        }

        public bool CalculateUserInput(double r, double gr, double gb, double b)
        {
            if (m_LinearizationRegionData != null)
            {
                bool enabled = false;

                if (m_BLSData != null)
                {
                    enabled = m_BLSData.IsEnabled();
                }

                // Same flow as Calculate, but the caller's four levels seed the ramps instead of
                // the averages.
                m_LinearizationRegionData.CalculateUserInput(enabled, r, gr, gb, b);

                if (m_BLSData != null)
                {
                    if (enabled)
                        m_BLSData.SetOffset(m_LinearizationRegionData.ImageDataAvg.SD);
                    else
                        m_BLSData.SetOffset(0);
                }
                return true;
            }
            return false;
        }

        internal void ClearAll()
        {
            // Like SetImage and CalculateAverage, this needs a selected region; it empties the
            // image list and resets the average to zero.
            m_LinearizationRegionData.ClearAll();
        }

        internal void CalculateAverage()
        {
            m_LinearizationRegionData.CalculateAverage();
        }
    }

}
