using RalnoZa;

namespace _2DLut
{
    /// <summary>
    /// The four tables of the 2D LUT: the hue and saturation node positions (1D, shared by all
    /// regions) and the hue and saturation offsets at each node (2D, per region).
    /// </summary>
    public enum hue_sat_lut_type
    {
        hue_1d,
        sat_1d,
        hue_2d,
        sat_2d
    }

    /// <summary>
    /// Version-specific view of a region's 2D LUT parameters. RegionData creates one only for the
    /// tdl10 block.
    /// </summary>
    public interface ParameterBase
    {
        uint GetLutCount(hue_sat_lut_type type);
        Parameter GetLut(hue_sat_lut_type type);
        Parameter LStartA();
        Parameter LEndA();
        Parameter LStartB();
        Parameter LEndB();
        Parameter YBlendFactor();
    }
}
