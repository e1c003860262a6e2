public partial class AWBUtils : System.IDisposable
{
  public AWBUtils()
  {
  }

  /// <summary>
  /// Empty body, so Dispose releases nothing here in either mode.
  /// </summary>
  protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
  }

  public void Dispose()
  {
    this.Dispose(true);
    System.GC.SuppressFinalize(this);
  }
}
