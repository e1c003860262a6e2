/*
 * Sits between the view and the TintlessData store. Init reads the module's version numbers and
 * the trigger tree root from the owning TintlessBlock. SetCurrentTriggerParameter forwards a
 * selected trigger level, together with those versions, to TintlessData. A session change or
 * destruction drops the root, so Init must run again before the root is used.
 */
using RalnoZa;
using ChromatixFramework;

namespace Tintless
{
    // Data Model for Tintless ISP
    public class TintlessModel : ChromatixModel
    {
        protected TintlessData m_data;
        private Parameter m_TriggerParameterRoot; // top of trigger tree
        private ushort m_Major; // module Major version
        private ushort m_Minor; // module Minor version
        private ushort m_Patch; // module Patch version

        public TintlessModel()
        {
            // Versions stay 0 until Init finds a module parameter.
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
            m_data = null;
            m_data = new TintlessData();
        }

        public void Init()
        {
            // Requires Module to be the TintlessBlock that created this model.
            TintlessBlock tintlessblock = Module as TintlessBlock;
            Parameter p = tintlessblock.ModuleParameter;
            // With no module parameter, the versions and the root keep their earlier values.
            if (p != null)
            {
                m_Major = tintlessblock.GetMajorVersion();
                m_Minor = tintlessblock.GetMinorVersion();
                m_Patch = tintlessblock.GetPatchVersion();
                m_TriggerParameterRoot = p.CoreParameter;
            }
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }

        public override void OnSessionChanged(ISessionService session)
        {
            // The view's Load calls Init, which reads the root again from the module.
            m_TriggerParameterRoot = null;
        }

        public override void OnDestroy()
        {
            m_TriggerParameterRoot = null;
            // Clear drops every region entry held by TintlessData.
            if (m_data != null)
                m_data.Clear();
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // A null selection is ignored, so the region selected earlier stays current.
            if (p != null)
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
        }

        public TintlessData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
    }
}
