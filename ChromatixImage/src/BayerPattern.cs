/*
 * Declares enums for pixel packing layout and colour filter arrangement.
 */
namespace RalnoZa
{
    public enum PackFormat
    {
        Unpacked,
        Packed,
        Mipi
    }

    public enum BayerPattern
    {
        RGGB,
        GRBG,
        BGGR,
        GBRG,
        Unknown,
        MONO
    }
}
