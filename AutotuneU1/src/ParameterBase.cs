namespace AutotuneU1
{
    /// <summary>
    /// Version-specific access to one region's parameters, kept by RegionData. The Autotune
    /// module's versions add no accessors yet.
    /// </summary>
    public interface ParameterBase
    {
    }
}
