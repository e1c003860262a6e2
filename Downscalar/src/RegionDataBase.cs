/*
 * Contract for per-region bit depths and the region parameter, implemented by RegionData.
 */
using RalnoZa;
using ChromatixFramework;

namespace Downscalar
{
    public interface RegionDataBase
    {
        int GetInputBpp();
        int GetOutputBpp();
        void SetInputBpp(int bpp);
        void SetOutputBpp(int bpp);

        Parameter GetRegionParameter();
    }
}
