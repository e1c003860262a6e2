/*
 * Exposes the model's module as an ISP block, or null otherwise.
 */
using RalnoZa;

namespace ChromatixFramework
{
    public abstract class ChromatixISPModel : ChromatixModel
    {
        public ISPBlockModule Block => (this.Module as ISPBlockModule);
    }
}
