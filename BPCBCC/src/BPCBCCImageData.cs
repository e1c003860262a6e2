/*
 * Abstract base that holds the image loaded for one version-specific trigger parameter set, filled
 * by the model's SetImage.
 */
using RalnoZa;

namespace BPCBCC
{
    public abstract class BPCBCCImageData
    {
        private ChromatixImage m_Image = null;
        public ChromatixImage Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
            }
        }
    }
}
