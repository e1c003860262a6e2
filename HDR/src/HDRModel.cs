/*
 * Holds the HDR tuning state: an HDRData store, the trigger parameter root and the version numbers
 * of the loaded data. Init must run after the model is attached to its HDRBlock. It copies the
 * versions and the core parameter from the block's module parameter, and leaves them unchanged
 * when that parameter is null. SetCurrentTriggerParameter records the chosen trigger point and
 * hands it, with those versions, to the data store.
 */
using RalnoZa;
using ChromatixFramework;

namespace HDR
{
    public class HDRModel : ChromatixModel
    {
        protected HDRData m_data;

        // Trigger parameter
        private Parameter m_TriggerParameterRoot;

        protected Parameter m_pCurrentRegion;

        // Versioning of the current loaded data
        private ushort m_Major;
        private ushort m_Minor;
        private ushort m_Patch;

        /// <summary>
        /// The versions read 0.0.0 until Init copies them from the block.
        /// </summary>
        public HDRModel()
        {
            // Default versioning of the current loaded data
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;

            m_data = null;
            m_pCurrentRegion = null;
            m_data = new HDRData();
        }

        public void Init()
        {
            // Module must be an HDRBlock, since the cast gives null otherwise and the next line
            // dereferences the result.
            HDRBlock hdrblock = Module as HDRBlock;
            Parameter module_param = hdrblock.ModuleParameter;

            if (module_param != null)
            {
                m_Major = hdrblock.GetMajorVersion();
                m_Minor = hdrblock.GetMinorVersion();
                m_Patch = hdrblock.GetPatchVersion();

                m_TriggerParameterRoot = module_param.CoreParameter;
            }
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                CurrentRegion = p;
                // The ushort versions widen implicitly to the int parameters of HDRData.
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }

        public Parameter CurrentRegion
        {
            get { return m_pCurrentRegion; }
            set { m_pCurrentRegion = value; }
        }

        public HDRData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
    }
}
