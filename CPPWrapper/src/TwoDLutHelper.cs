public partial class TwoDLutHelper
{
  private unsafe lut2d_cfg* m_plut2DConfig;

  public unsafe TwoDLutHelper()
  {
    // Starts null, so CalInverseLut2dCfg returns false and does nothing until the pointer is set.
    m_plut2DConfig = default(lut2d_cfg*);
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public unsafe bool CalInverseLut2dCfg()
  {
    bool result = false;
    lut2d_cfg* l2dCfg = m_plut2DConfig;
    // The null check guards the native call; the result reports only whether the call was made,
    // not its outcome.
    if (l2dCfg != null)
    {
      Module1.CalInverseDifflut2dCfg(l2dCfg);
      result = true;
    }
    return result;
  }

  public class Lut2DConfig
  {
    public byte enabled;

    public int hs_lut_bank_sel;

    public double[] lut_1d_h;

    public double[] lut_1d_s;

    public double[] lut_2d_h;

    public double[] lut_2d_s;

    public float h_shift;

    public float s_shift;

    public float l_boundary_start_a;

    public float l_boundary_start_b;

    public float l_boundary_end_a;

    public float l_boundary_end_b;

    public float y_blend_factor;

    public float K_b_integer;

    public float K_r_integer;

    public float l_boundary_start_inv;

    public float l_boundary_end_inv;

    public float inverse_flag;

    /// <summary>
    /// Fixed sizes: 25 and 16 entries for the one-dimensional tables and 384 each for the
    /// two-dimensional ones; the scalar fields keep their zero defaults.
    /// </summary>
    public Lut2DConfig()
    {
      lut_1d_h = new double[25];
      lut_1d_s = new double[16];
      lut_2d_h = new double[384];
      lut_2d_s = new double[384];
    }
  }
}
