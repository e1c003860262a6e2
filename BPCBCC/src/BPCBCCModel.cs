/*
 * Holds the block's state: version numbers read from the module, the root trigger parameter, the
 * trigger the user selected, and a version-specific image data object. Init must run before
 * SetCurrentTriggerParameter, because the version check there reads m_Major, m_Minor and m_Patch,
 * which the constructor sets to zero. Selecting a trigger creates image data only for version
 * 5.0.0. SetImage then stores an image in that object and does nothing while no image data exists.
 */
using RalnoZa;
using ChromatixFramework;

namespace BPCBCC
{
    public class BPCBCCModel : ChromatixModel
    {

        public BPCBCCModel()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
        }


        public void Init()
        {
            // Module is expected to be a BPCBCCBlock here, since it is dereferenced on the next
            // line.
            BPCBCCBlock module = Module as BPCBCCBlock;
            Parameter moduleParamter = module.ModuleParameter;
            // Without module parameters, the versions and the root keep their previous values.
            if (moduleParamter != null)
            {
                m_Major = module.GetMajorVersion();
                m_Minor = module.GetMinorVersion();
                m_Patch = module.GetPatchVersion();
                

                m_TriggerParameterRoot = moduleParamter.CoreParameter;
            }

        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // References are dropped on destroy so that the model no longer holds the parameter
            // tree or image data.
            m_TriggerParameterRoot = null;
            m_SelectedTriggerParameter = null;
            m_BPCBCCImageData = null;
        }

        // Image data container.
        private BPCBCCImageData m_BPCBCCImageData = null;
        public BPCBCCImageData BPCBCCImageData
        {
            get { return m_BPCBCCImageData; }
            set
            {
                m_BPCBCCImageData = value;
            }
        }

        private Parameter m_SelectedTriggerParameter = null, m_TriggerParameterRoot = null;
        private ushort m_Major, m_Minor, m_Patch;

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }
        public Parameter SelectedTriggerParameter { get { return m_SelectedTriggerParameter; } }
        public void SetCurrentTriggerParameter(Parameter p)
        {
            m_SelectedTriggerParameter = p;

            if (p != null)
            {
                // For any other version, the image data from an earlier selection is kept rather
                // than replaced.
                if (m_Major == 5 && m_Minor == 0 && m_Patch == 0)
                {
                    BPCBCCImageData = new BadPixelImageDataV5(p);
                }
            }
        }

        public void SetImage(ChromatixImage image)
        {
            if (BPCBCCImageData != null)
            {
                BPCBCCImageData.Image = image;
            }
        }
    }
}
