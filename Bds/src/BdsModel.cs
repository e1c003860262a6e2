/*
 * Gives the module a BdsData that holds per-region state, and passes the module's major, minor and
 * patch version into each trigger-region selection so that the region data can pick a
 * version-specific parameter layout. The view and the block reach that state only through the Data
 * property.
 */
using RalnoZa;
using ChromatixFramework;
using System;
using System.Reflection;

namespace Bds
{   
    public class BdsModel : ChromatixModel
    {
        protected BdsData m_data;

        public BdsModel()
        {
            m_data = new BdsData();
        }

        ~BdsModel()
        {
        }

        public override void OnDestroy()
        {
            Cleanup();
        }

        /// <summary>
        /// The next Data read builds a new, empty BdsData, so all region state is lost after
        /// cleanup.
        /// </summary>
        public void Cleanup()
        {
            m_data = null;
        }

        public override void OnCreate()
        {   
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null && TriggerParameterRoot != null)
            {
                // The reserve parameter comes from the module's core trigger parameter, and the
                // version numbers are read from the module on each call.
                Data.SetCurrentTriggerParameter(p,TriggerParameterRoot.ReserveParameter, Major, Minor, Patch);
            }
        }

        public UInt16 Major
        { 
            get { return Module.GetMajorVersion(); }
        }
        public UInt16 Minor
        { 
            get { return Module.GetMinorVersion(); }
        }
        public UInt16 Patch
        {
            get { return Module.GetPatchVersion(); }
        }

        public Parameter TriggerParameterRoot
        {
            get { return Module.ModuleParameter.CoreParameter; }
        }

        public BdsData Data
        {
            get
            {
                if (m_data == null) m_data = new BdsData();
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }
    }
}
