/*
 * Turns a simulator dump type bit mask into the set of ANR outputs to dump. Each recognized bit
 * only switches flags on, so combined bits give the union of their flags. For example, AnrDumpMode
 * together with AnrTraces enables input, output, tuning dumps, basic traces and tuning traces.
 */
using DataModel.Simulator;

namespace AnrCore
{
    public class SimulatorDumpItemAnr : SimulatorDumpItem
    {
        public bool Interm_ANR_AUTOTUNING { get; set; }
        public bool Interm_ANR_TUNING_TRACES { get; set; }
        public bool Interm_ANR_TUNING_DUMPS { get; set; }
        public bool Interm_ANR_TUNING_TIFF_DUMPS { get; set; }
        public bool Interm_ANR_CNR_MAP { get; set; }
        public bool Interm_ANR_TUNING_BASIC_TRACES { get; set; }

        internal SimulatorDumpItemAnr(DumpType type) : base(type)
        {
            // These two start from their own bits; the blocks below can turn them on but never
            // off.
            Interm_ANR_AUTOTUNING = (type & DumpType.Intermediate1) == DumpType.Intermediate1;
            Interm_ANR_TUNING_BASIC_TRACES = (type & DumpType.AnrBasicLevel) == DumpType.AnrBasicLevel;

            if ((type & DumpType.AnrDumpMode) == DumpType.AnrDumpMode)
            {
                Input = true;
                Output = true;
                Interm_ANR_TUNING_DUMPS = true;
                Interm_ANR_TUNING_BASIC_TRACES = true;
            }
            if ((type & DumpType.AnrTuning) == DumpType.AnrTuning)
            {
                Input = true;
                Output = true;
                Interm_ANR_AUTOTUNING = true;
                Interm_ANR_TUNING_TRACES = true;
                Interm_ANR_TUNING_DUMPS = true;
                Interm_ANR_TUNING_TIFF_DUMPS = true;
                Interm_ANR_CNR_MAP = true;
            }
            if ((type & DumpType.AnrTraces) == DumpType.AnrTraces)
            {
                Input = true;
                Output = true;
                Interm_ANR_TUNING_TRACES = true;
                Interm_ANR_TUNING_DUMPS = true;
            }
        }
    }

}
