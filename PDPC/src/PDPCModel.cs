using System.Collections.Generic;
using RalnoZa;
using ChromatixFramework;

namespace PDPC
{
    /// <summary>
    /// PDPCModel for doing trigger checks, save/restore settings
    /// </summary>
    public class PDPCModel : ChromatixModel
    {
        #region Globals
        /// <summary>
        /// Parameter for the list of triggers.
        /// </summary>
        Parameter m_TriggerParameterRoot;

        /// <summary>
        /// Contains the information related to all regions
        /// Eg: all regions in the list will have their module parameter and region parameter set based on version check.
        /// </summary>
        protected PDPCData m_data;

        // Store the version information locally
        /// Used to identify which version of the module to deal with
        ushort m_Major;
        ushort m_Minor;
        ushort m_Patch;


        #endregion Globals

        /// <summary>
        /// Constructor
        /// </summary>
        public PDPCModel()
        {
            // 0.0.0 matches no supported version until Init reads the real one.
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
            m_data = new PDPCData();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~PDPCModel()
        {
            m_data = null;
        }

        /// <summary>
        /// It will reset the data when it is called.
        /// </summary>
        public void Init()
        {

            // Module must be a PDPCBlock, because the as cast gives null for any other type.
            PDPCBlock PDPC = Module as PDPCBlock;
            Parameter moduleParameter = PDPC.ModuleParameter;
            // With no module parameter, the version and trigger root keep their previous values:
            // 0.0.0 and null on the first call.
            if (moduleParameter != null)
            {
                // Store the version information locally
                m_Major = PDPC.GetMajorVersion();
                m_Minor = PDPC.GetMinorVersion();
                m_Patch = PDPC.GetPatchVersion();
                m_TriggerParameterRoot = moduleParameter.CoreParameter;
            }
        }

        /// <summary>
        /// To dispose any resources once the module view is closed
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            m_TriggerParameterRoot = null;
            // After this, every property that reads m_data needs it again, and it is now null.
            m_data = null;
        }

        /// <summary>
        /// Gets or sets the trigger root parameter
        /// </summary>
        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }

        /// <summary>
        /// Gets the SelectedTriggerParameter
        /// </summary>
        public Parameter SelectedTriggerParameter
        {
            // Reads the current region. Before any trigger is picked, that is the placeholder
            // region, whose parameter is null.
            get { return m_data.RegionData.RegionParameter; }
        }

        /// <summary>
        /// Define the curret Trigger group parameter
        /// </summary>
        /// <param name="p"></param>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            // A null trigger is ignored.
            if (p != null && p != null)
            {
                // The ushort version parts widen to int implicitly.
                m_data.SetCurrentTriggerParameter(Module.ModuleParameter, p, m_Major, m_Minor, m_Patch);
            }
        }

        /// <summary>
        /// Gets or sets the image
        /// </summary>
        public ChromatixImage Image
        {
            get
            {
                return m_data.RegionData.Image;
            }
            set
            {
                // The image belongs to the current region, so switching triggers switches images.
                m_data.RegionData.Image = value;
            }
        }

        /// <summary>
        /// Gets the paraemter filter set
        /// </summary>
        public List<EnableParamFilterSet> FilterSet
        {
            get
            {
                // Null for versions without filter semantics.
                return m_data.RegionData.FilterSets;
            }
        }

        public Parameter NoiseProfileParameter
        {
            get
            {
                return m_data.RegionData.NoiseProfileParameter;
            }
        }
    }
}
