public partial class MacbethChartData : System.IDisposable
{
  public unsafe double** m_RefLab;

  public unsafe double** m_RGB;

  public unsafe double** m_Noise;

  protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    // The native chart buffers are released only on an explicit Dispose, since no finalizer path
    // calls ReleaseTables.
    if (disposing)
    {
      this.ReleaseTables();
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    System.GC.SuppressFinalize(this);
  }
}
