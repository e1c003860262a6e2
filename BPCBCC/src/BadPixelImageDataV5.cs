/*
 * Version 5.0.0 image data that wraps the given trigger parameter in a bpcbcc50_rgn_dataTypeClass
 * when it is constructed.
 */
using bpcbcc_5_0_0;

namespace BPCBCC
{
    internal class BadPixelImageDataV5 : BPCBCCImageData
    {
        private bpcbcc50_rgn_dataTypeClass m_rgn = null;

        public BadPixelImageDataV5(RalnoZa.Parameter p)
        {
            m_rgn = new bpcbcc50_rgn_dataTypeClass(p)
            ;
        }
    }
}
