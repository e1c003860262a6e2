/// <summary>
/// The native 2D LUT configuration that TwoDLutHelper keeps in unmanaged memory: the fields of
/// TwoDLutHelper.Lut2DConfig, plus the reciprocal hue and saturation steps that
/// Module1.CalInverseDifflut2dCfg derives from the 1D tables.
/// </summary>
internal unsafe struct lut2d_cfg
{
  /// <summary>
  /// Hue nodes of the 2D tables; lut_1d_h holds one more entry, the first node one turn on.
  /// </summary>
  public const int HueNodes = 24;

  public const int SatNodes = 16;

  public byte enabled;

  public int hs_lut_bank_sel;

  public fixed double lut_1d_h[25];

  public fixed double lut_1d_s[16];

  public fixed double lut_2d_h[384];

  public fixed double lut_2d_s[384];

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

  public fixed double lut_1d_h_inv[24];

  public fixed double lut_1d_s_inv[15];
}
