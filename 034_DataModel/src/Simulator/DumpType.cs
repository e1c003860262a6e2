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
        Trace = 0x20
    }
}
