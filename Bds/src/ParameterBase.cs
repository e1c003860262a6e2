/*
 * Version-specific parameter contract: input and output bit depth, plus the region parameter.
 */
using RalnoZa;

namespace Bds
{
    public interface ParameterBase
    {
        int GetInputBpp();
        int GetOutputBpp();
        Parameter GetRegionParameter();
  
    }
}
