using RalnoZa;
using ChromatixFramework;
namespace WNR
{
    /// <summary>
    /// The model that owns the block's region data.
    /// </summary>
    public class WNRModel : ChromatixModel
    {
        /// <summary>
        /// The Model structure provides the mechanism to access chromatix noise values.
        /// </summary>
        protected WNRData m_data;

        /// <summary>
        /// A constructor to build the model object and initialise the minimum amount of data.
        /// </summary>
        public WNRModel() {
            m_data = new WNRData();
        }

        ~WNRModel() {}

        /// <summary>
        /// Clean up the data ready for unloading
        /// </summary>
        public override void OnDestroy()
        {
            Cleanup();
        }
        public void Cleanup()
        {
            // Data recreates an empty WNRData on its next access, so region state does not survive
            // cleanup.
            m_data = null;
        }

        public override void OnCreate()
        {
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // Nothing happens unless p and the core parameter root both exist. The root's reserve
            // parameter and the module name are passed on.
            if (p != null && TriggerParameterRoot != null)
            {
                Data.SetCurrentTriggerParameter(p, TriggerParameterRoot.ReserveParameter, Module.ModuleName);
            }
        }

        public ushort Major
        {
            get { return Module.GetMajorVersion(); }
        }

        public ushort Minor
        {
            get { return Module.GetMinorVersion(); }
        }

        public ushort Patch
        {
            get { return Module.GetPatchVersion(); }
        }

        public Parameter TriggerParameterRoot
        {
            get { return Module.ModuleParameter.CoreParameter; }
        }
        public WNRData Data
        {
            // Lazy creation means this getter never returns null, even after Cleanup or after a
            // null is assigned.
            get { if (m_data == null) m_data = new WNRData(); return m_data; }
            set { m_data = value; }
        }
    }
}
