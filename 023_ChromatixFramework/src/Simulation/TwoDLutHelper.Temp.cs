// TEMPORARY: 030_part (assembly CPPWrapper) holds TwoDLutHelper, but it does not build yet
// (TwoDLutHelper.cs needs the native lut2d_cfg struct and Module1's externs). JPGSim needs only
// the data class TwoDLutHelper.Lut2DConfig, repeated here with 030_part's fields; this file goes
// (and 023 references ../030_part/CPPWrapper.csproj) once 030_part builds.
public class TwoDLutHelper
{
    public class Lut2DConfig
    {
        public byte enabled;
        public int hs_lut_bank_sel;
        public double[] lut_1d_h = new double[25];
        public double[] lut_1d_s = new double[16];
        public double[] lut_2d_h = new double[384];
        public double[] lut_2d_s = new double[384];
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
    }
}
