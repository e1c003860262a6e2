/*
 * Hands the framework a new ICA block module on each call.
 */
using ChromatixFramework;

namespace ICA
{
  public class EntryPoint
  {
    public IChromatixModule GetModule()
    {
      return (IChromatixModule) new ICABlock();
    }
  }
}
