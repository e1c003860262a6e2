/*
 * Dump item that turns a DumpType bit mask into TF-specific intermediate-dump flags on top of the
 * base item's flags.
 */
using DataModel.Simulator;

namespace TfCore
{
    public class SimulatorDumpItemTf : SimulatorDumpItem
    {
        public bool Interm_TF_AUTOTUNE { get; set; }
        public bool Interm_TF_TUNING_GENERAL { get; set; }
        public bool Interm_TF_TUNING_ADVANCE { get; set; }
        public bool Interm_TF_TUNING_BASIC { get; set; }

        internal SimulatorDumpItemTf(DumpType type) : base(type)
        {
            // A flag is set only when every bit of its enum value is present in the mask. The
            // general and advance flags have no single-bit test here.
            Interm_TF_AUTOTUNE = DumpType.Interm_TF_AUTOTUNE == (type & DumpType.Interm_TF_AUTOTUNE);
            Interm_TF_TUNING_BASIC = DumpType.Interm_TF_TUNING_BASIC == (type & DumpType.Interm_TF_TUNING_BASIC);
            // DiffAll switches on input, output, autotune, general and advance dumps. It leaves
            // TUNING_BASIC as derived from its own bit.
            if (DumpType.DiffAll == (type & DumpType.DiffAll))
            {
                (Input, Output, Interm_TF_AUTOTUNE, Interm_TF_TUNING_GENERAL, Interm_TF_TUNING_ADVANCE) = (true, true, true, true, true);
            }
        }
    }
}
