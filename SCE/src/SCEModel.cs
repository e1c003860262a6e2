using System;
using RalnoZa;
using ChromatixFramework;

namespace SCE
{
    public class SCEModel : ChromatixModel
    {
        protected SCEData m_data;
        protected Parameter m_TriggerParameterRoot;
        protected Parameter m_pCurrentRegion;

        public SCEModel()
        {
            m_data = new SCEData();
            m_TriggerParameterRoot = null;
            m_pCurrentRegion = null;
        }

        /// <summary>
        /// Takes the trigger root from the module parameter, once the module has one.
        /// </summary>
        public override void Init()
        {
            SCEBlock block = this.Module as SCEBlock;
            Parameter p = block.ModuleParameter;
            if (p != null)
            {
                m_TriggerParameterRoot = p.CoreParameter;
            }
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }

        /// <summary>
        /// Makes p the current region, in the model and in the data.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                this.CurrentRegion = p;
                m_data.SetCurrentTriggerParameter(p);
            }
        }

        public SCEData sce_data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// The image of the current region.
        /// </summary>
        public ChromatixImage InputImage
        {
            get { return m_data.RegionData.InputImage; }
            set { m_data.RegionData.InputImage = value; }
        }

        public Parameter CurrentRegion
        {
            get { return m_pCurrentRegion; }
            set { m_pCurrentRegion = value; }
        }
    }
}
