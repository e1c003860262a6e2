/*
 * Holds the autotune data store, plus the version numbers and trigger root read from the owning
 * block. Init must run after the model is attached to an AutotuneU1Block that has a module
 * parameter. Until then the versions stay 0.0.0, and those are the values forwarded with each
 * trigger parameter.
 */
using ChromatixFramework;
using RalnoZa;

namespace AutotuneU1
{
    public class AutotuneU1Model : ChromatixModel
    {
        protected AutotuneU1Data m_data;
        private Parameter m_TriggerParameterRoot;
        

        private ushort m_Major;
        private ushort m_Minor;
        private ushort m_Patch;
       

        public AutotuneU1Model()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;

            m_data = null;
            m_data = new AutotuneU1Data();
        }
        ~AutotuneU1Model()
        {
            m_data = null;
        }
        
        public void Init()
        {

            // cur is null if Module is not an AutotuneU1Block, and the next line would then throw.
            AutotuneU1Block cur = this.Module as AutotuneU1Block;
            Parameter moduleParameter = cur.ModuleParameter;



            if (moduleParameter != null)
            {

                m_Major = cur.GetMajorVersion();
                m_Minor = cur.GetMinorVersion();
                m_Patch = cur.GetPatchVersion();

                // The root for trigger parameters is the core parameter of the module parameter.
                m_TriggerParameterRoot = moduleParameter.CoreParameter;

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
                // Null parameters are dropped here, and again inside the data store.
                m_data.SetCurrentTriggerParameter(p, m_Major,m_Minor,m_Patch);
            }
        }
        public AutotuneU1Data Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

  }
}
