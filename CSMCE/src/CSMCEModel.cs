/*
 * Model for the block. It owns the region data and routes trigger-point selections to it, together
 * with the module's major, minor and patch version and the trigger root's reserve parameter.
 */
using System.Windows;
using RalnoZa;
using ChromatixFramework;

namespace CSMCE
{
    public class CSMCEModel : ChromatixModel
    {
        protected CSMCEData m_data;

        public CSMCEModel()
        {
            m_data = new CSMCEData();
        }

        ~CSMCEModel()
        {

        }

        public override void OnDestroy()
        {
            Cleanup();
        }

        public void Cleanup()
        {
            m_data = null;
        }

        public override void OnCreate()
        {
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // Ignored when p is null or the module has no core trigger parameter.
            if (p != null && TriggerParameterRoot != null)
            {
                Data.SetCurrentTriggerParameter(p, TriggerParameterRoot.ReserveParameter, Major, Minor, Patch);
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

        public CSMCEData Data
        {
            get {
                // Recreated lazily, so after Cleanup nulls it on destroy, the next access yields a
                // fresh, empty data set rather than null.
                if( m_data == null)
                    m_data = new CSMCEData();
                return m_data; 
            }
            set { m_data = value; }
        }
    }
}
