/*
 * Version-independent contract a region uses for its bit depths, its region parameter and its
 * per-channel boost-factor parameters.
 */
using RalnoZa;

namespace CSMCE
{
    public interface ParameterBase
    {
        int GetInputBpp();
        int GetOutputBpp();
        Parameter GetRegionParameter();
        Parameter GetRedBoostFactorParameter();
        Parameter GetGreenBoostFactorParameter();
        Parameter GetBlueBoostFactorParameter();
     }
}
