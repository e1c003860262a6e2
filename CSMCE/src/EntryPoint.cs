/*
 * Hands the host a newly constructed CSMCEBlock on every GetModule call.
 */
using ChromatixFramework;

namespace CSMCE {
    public class EntryPoint {
        public EntryPoint() {
        }

        public IChromatixModule GetModule() {
            return new CSMCEBlock();
        }
    }
}
