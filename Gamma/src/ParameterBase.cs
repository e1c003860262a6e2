using RalnoZa;

namespace Gamma
{
    /// <summary>
    /// Version-specific view of a gamma region's tables. RegionData creates one only for module
    /// versions 1.5.0 and 1.6.0.
    /// </summary>
    public interface ParameterBase
    {
        uint GetChannelCount();
        uint GetTableCount();
        Parameter GetTable(ispglobalelements.channel_rgb_typeEnum gammaChannel);
    }
}
