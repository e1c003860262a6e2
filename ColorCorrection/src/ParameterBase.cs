using RalnoZa;

namespace ColorCorrection
{
    /// <summary>
    /// Version-specific access to one region's parameters. CC120 and CC130 implement it for
    /// versions 1.2.0 and 1.3.0.
    /// </summary>
    public interface ParameterBase
    {
        /// <summary>
        /// Entry index (0 to 8) of the 3x3 colour correction matrix, row by row.
        /// </summary>
        Parameter GetCCMParameter(int index);
    }
}
