/// <summary>
/// Allocates three 4096-byte native blocks of 1024 ints each and a 256-byte title buffer, which
/// SetTitle fills with strcpy_s, bounded at 256 bytes.
/// </summary>
public class GammaLUT
{
  private unsafe int* m_pLUTr;

  private unsafe int* m_pLUTg;

  private unsafe int* m_pLUTb;

  private unsafe sbyte* m_szTitle;

  public unsafe GammaLUT()
  {
    m_pLUTr = (int*)Module1.AllocateNativeBlock(4096UL);
    m_pLUTg = (int*)Module1.AllocateNativeBlock(4096UL);
    m_pLUTb = (int*)Module1.AllocateNativeBlock(4096UL);
    m_szTitle = (sbyte*)Module1.AllocateNativeBlock(256UL);
  }

  public unsafe void SetTitle(sbyte* psz)
  {
    Module1.strcpy_s(m_szTitle, 256UL, psz);
  }
}
