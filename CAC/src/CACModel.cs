/*
 * Connects the CAC block to its data. Init reads the block's version numbers and the root trigger
 * parameter. SetCurrentTriggerParameter then passes a selected trigger point to CACData together
 * with those cached version numbers.
 */
namespace CAC
{
    using System;
    using ChromatixFramework;
    using System.Windows;
    using RalnoZa;

    public class CACModel : ChromatixModel
    {
        protected CACData m_data = null;
        private Parameter m_TriggerParameterRoot = null;
        private UInt16 m_Major;
        private UInt16 m_Minor;
        private UInt16 m_Patch;

        public CACModel()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
            m_data = null;
            m_data = new CACData();
        }

        ~CACModel()
        {
            m_data = null;
        }

        /// <summary>
        /// Expects Module to be a CACBlock. When its ModuleParameter is null, the versions keep
        /// their previous values (zero on a new model) and the root is left unchanged.
        /// </summary>
        public void Init()
        {
            CACBlock m = Module as CACBlock;
            Parameter parameter = m.ModuleParameter;
            if (parameter != null)
            {
                m_Major = m.GetMajorVersion();
                m_Minor = m.GetMinorVersion();
                m_Patch = m.GetPatchVersion();
                m_TriggerParameterRoot = parameter.CoreParameter;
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
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }

        public CACData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

    }
}
