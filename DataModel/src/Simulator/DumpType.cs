using System;

namespace DataModel.Simulator
{
    /// <summary>
    /// Desired dump type
    /// </summary>
    [Flags]
    public enum DumpType
    {
        Autotune = 0x1,
        Basic = 0x2,
        Advanced = 0x4,
        Verbose = 0x8,
        Debug = 0x10,
        Trace = 0x20,
        // The dump levels the modules offer and ask for by name (ISPBaseModel dumpModes,
        // SetupAndRunSimulation); one bit each, so combined modes such as Downscale | Gamma add up.
        MF = 0x40,
        SetA = 0x80,
        ReservedRegisters = 0x100,
        Intermediate1 = 0x200,
        DiffAll = 0x400,
        PROCESSED = 0x800,
        FinalImagePreStats = 0x1000,
        Gamma = 0x2000,
        Downscale = 0x4000,
        DumpWarpin = 0x8000,
        AnrBasicLevel = 0x10000,
        AnrDumpMode = 0x20000,
        AnrTuning = 0x40000,
        AnrTraces = 0x80000,
        Interm_TF_AUTOTUNE = 0x100000,
        Interm_TF_TUNING_BASIC = 0x200000,
        TF_DEBUG_DUMP_TF_DATA = 0x400000,
        TF_DEBUG_DUMP_MFSR_DATA = 0x800000,
        // Every bit, so each (type & flag) == flag test holds.
        All = -1
    }
}
