namespace ChromatixFrameworkIPE.SimulatorResults
{
  /// <summary>
  /// Simulator PASS enumerator
  /// </summary>
  public enum PassP
  {
    /// <summary>
    /// Full PASS
    /// </summary>
    FULL,

    /// <summary>
    /// 4 Decimation PASS
    /// </summary>
    DC4P,

    /// <summary>
    /// 16 Decimation PASS
    /// </summary>
    DC16P,

    /// <summary>
    /// 64 Decimation PASS
    /// </summary>
    DC64P
  }
}
