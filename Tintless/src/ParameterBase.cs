using RalnoZa;

namespace Tintless
{
    /// <summary>
    /// Contract for a region's parameter source. RegionData holds one in its ParameterBase
    /// property.
    /// </summary>
    public interface ParameterBase
    {
        int GetBpp(); // bits per pixels of image
        Parameter GetTable(); // returns table parameter
        Parameter GetRegionParameter(); // returns parameter associated with the regionpath
    }
}
