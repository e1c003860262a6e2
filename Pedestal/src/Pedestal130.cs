/*
 * Pedestal region implementation for block version 1.3.0. It wraps a generated region data class
 * built from the selected trigger parameter and writes averaged per-channel pedestal values into
 * that class's four black-level tables. The Get methods expose those tables' parameters so the
 * view can display them.
 */
using RalnoZa;

namespace Pedestal
{
    class Pedestal130 : PedestalRegionBase
    {
        private pedestal_1_3_0.pedestal13_rgn_dataTypeClass m_rgn;

        public Pedestal130(Parameter p)
        {
            m_CurrentRegionParameter = p;
            m_rgn = new pedestal_1_3_0.pedestal13_rgn_dataTypeClass(p);

            // Matches the base default; AddImage converts loaded images to this bit depth.
            m_bpp = 14;
        }

        public override void Calculate(bool isBLS, uint[] r, uint[] gr, uint[] gb, uint[] b, uint stddev)
        {
            // With BLS enabled the SD value is subtracted from every channel entry, so 1024 with
            // SD 63 becomes 961; otherwise values are copied unchanged.
            uint black_level_correction = 0;
            if (isBLS == true)
            {
                black_level_correction = stddev;
            }
            // Indexes the tables by r's positions, so the other three inputs and all four tables
            // need at least r.Length entries.
            for (int i = 0; i < r.Length; i++)
            {
                m_rgn.channel_black_level_r_tab.channel_black_level_r[i] = r[i] - black_level_correction;
                m_rgn.channel_black_level_gr_tab.channel_black_level_gr[i] = gr[i] - black_level_correction;
                m_rgn.channel_black_level_gb_tab.channel_black_level_gb[i] = gb[i] - black_level_correction;
                m_rgn.channel_black_level_b_tab.channel_black_level_b[i] = b[i] - black_level_correction;
            }
        }

        public override Parameter GetB()
        {
            return m_rgn.channel_black_level_b_tab.channel_black_level_b.Parameter;
        }

        public override Parameter GetGB()
        {
            return m_rgn.channel_black_level_gb_tab.channel_black_level_gb.Parameter;
        }

        public override Parameter GetGR()
        {
            return m_rgn.channel_black_level_gr_tab.channel_black_level_gr.Parameter;
        }

        public override Parameter GetR()
        {
            return m_rgn.channel_black_level_r_tab.channel_black_level_r.Parameter;
        }
        public override Parameter[] GetParametersForDisplay()
        {
            // Order is R, GR, GB, B, matching COLORS.
            return new Parameter[] { m_rgn.channel_black_level_r_tab.channel_black_level_r.Parameter, m_rgn.channel_black_level_gr_tab.channel_black_level_gr.Parameter, m_rgn.channel_black_level_gb_tab.channel_black_level_gb.Parameter, m_rgn.channel_black_level_b_tab.channel_black_level_b.Parameter };
        }
    }
}
