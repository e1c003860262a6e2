/*
 * Data model for the block: Init reads the version numbers and core parameter from the owning
 * CSBlock, and SetCurrentTriggerParameter passes a chosen trigger parameter plus those versions
 * down to CSData. Init has to run first, because until then the versions stay 0 and
 * TriggerParameterRoot stays null.
 */
using ChromatixFramework;
using RalnoZa;

namespace CS
{
    public class CSModel : ChromatixModel
    {
        protected CSData m_data = null;
        private Parameter m_TriggerParameterRoot;
        ushort m_Major = 0;
        ushort m_Minor = 0;
        ushort m_Patch = 0;
        public CSModel()
        {
            m_data = null;
            m_data = new CSData();
        }

        ~CSModel()
        {
            m_data = null;
        }

        /// <summary>
        /// Expects Module to be a CSBlock. When ModuleParameter is null nothing is updated and
        /// earlier values are kept.
        /// </summary>
        public void Init()
        {
            CSBlock block = this.Module as CSBlock;
            Parameter param = block.ModuleParameter;
            if (param != null)
            {
                m_Major = block.GetMajorVersion();
                m_Minor = block.GetMinorVersion();
                m_Patch = block.GetPatchVersion();

                m_TriggerParameterRoot = param.CoreParameter;
            }
        }

        // Property
        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set
            {
                m_TriggerParameterRoot = value;
            }
        }
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }

        public CSData Data
        {
            get { return m_data; }
            set
            {
                m_data = value;
            }
        }
    }
}
