using RalnoZa;

namespace HNR
{
    /// <summary>
    /// Access to the parameters of one HNR region, one implementation per tuning-data version
    /// (HNR_100 for 1.0.0). Each getter returns the Parameter node behind an array.
    /// </summary>
    public interface RegionParameter
    {
        Parameter GetParameter(string id);
        Parameter GetFilteringNRGain();
        Parameter GetLNRGain();
        Parameter GetBlendLNRGain();
        Parameter GetRadialAnchor();
        Parameter GetRadialNoisePrsvAdj();
        Parameter GetCNRGain();
        Parameter GetSNRGain();
        Parameter GetFNRGain();
        Parameter GetBlendSNRGain();
    }
}
