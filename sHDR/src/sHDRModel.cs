using RalnoZa;
using ChromatixFramework;

namespace sHDR
{
    /// <summary>
    /// Provides access to the Chromatix model used by the sHDR module
    /// </summary>

    public class sHDRModel : ChromatixModel
    {
        public sHDRModel()
        {
            // The cast result is not kept, so the model holds no reference to the block.
            sHDRBlock module = Module as sHDRBlock;
            
        }

        

        public override void OnDestroy()
        {
        }
    }
}
