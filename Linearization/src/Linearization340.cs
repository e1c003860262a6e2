/*
 * Binds the 3.4.0 linearization region data to the shared computation in LinearizationRegionBase.
 * The constructor wraps the region Parameter in a linearization34_rgn_dataTypeClass. Calculate and
 * CalculateUserInput build zeroed arrays sized to its p and base tables, run BaseCalculate on them
 * and copy the results back entry by entry. The two paths differ only in how entry 0 of each p
 * array is seeded: from averaged image levels or from explicit caller values.
 */
using RalnoZa;
using ChromatixFramework;
using linearization_3_4_0;
using System;

namespace Linearization
{
    class Linearization340 : LinearizationRegionBase
    {
        linearization34_rgn_dataTypeClass m_rgn;

        /// <summary>
        /// Stores the region Parameter used as the value-store path and sets 14 bits per pixel, so
        /// AddImage converts images to 14 bits and the ramps top out at 16383.
        /// </summary>
        public Linearization340(Parameter p)
        {
            m_CurrentRegionParameter = p;
            m_rgn = new linearization34_rgn_dataTypeClass(p);
            m_bpp = 14;
        }

        /// <summary>
        /// Each Get method returns the Parameter behind entry 0 of one channel's p table, the entry
        /// that starts that channel's ramp.
        /// </summary>
        public override Parameter GetR()
        {
            return m_rgn.r_lut_p_tab.r_lut_p.Parameter[0];
        }

        public override Parameter GetGR()
        {
            return m_rgn.gr_lut_p_tab.gr_lut_p.Parameter[0];
        }

        public override Parameter GetGB()
        {
            return m_rgn.gb_lut_p_tab.gb_lut_p.Parameter[0];
        }

        public override Parameter GetB()
        {
            return m_rgn.b_lut_p_tab.b_lut_p.Parameter[0];
        }

        public override void Calculate(bool isBLS)
        {
            // These arrays are left at zero so that BaseCalculate fills entry 0 of every p array
            // from the averaged levels, minus the BLS offset when BLS is on.
            uint[] r_lut_p = new uint[m_rgn.r_lut_p_tab.r_lut_p.Count];

            uint[] r_lut_base = new uint[m_rgn.r_lut_base_tab.r_lut_base.Count];

            uint[] gr_lut_p = new uint[m_rgn.gr_lut_p_tab.gr_lut_p.Count];

            uint[] gr_lut_base = new uint[m_rgn.gr_lut_base_tab.gr_lut_base.Count];

            uint[] gb_lut_p = new uint[m_rgn.gb_lut_p_tab.gb_lut_p.Count];

            uint[] gb_lut_base = new uint[m_rgn.gb_lut_base_tab.gb_lut_base.Count];

            uint[] b_lut_p = new uint[m_rgn.b_lut_p_tab.b_lut_p.Count];

            uint[] b_lut_base = new uint[m_rgn.b_lut_base_tab.b_lut_base.Count];

            BaseCalculate(m_bpp, r_lut_p, r_lut_base, gr_lut_p, gr_lut_base, gb_lut_p, gb_lut_base, b_lut_p, b_lut_base, isBLS);

            // Indexes the GR, GB and B tables with the R table's count, so all four p tables share
            // one length; the base loop below relies on the same.
            for (int i = 0; i < r_lut_p.Length; i++)
            {
                m_rgn.r_lut_p_tab.r_lut_p[i] = r_lut_p[i];
                m_rgn.gr_lut_p_tab.gr_lut_p[i] = gr_lut_p[i];
                m_rgn.gb_lut_p_tab.gb_lut_p[i] = gb_lut_p[i];
                m_rgn.b_lut_p_tab.b_lut_p[i] = b_lut_p[i];
            }

            for (int i = 0; i < r_lut_base.Length; i++)
            {
                m_rgn.r_lut_base_tab.r_lut_base[i] = r_lut_base[i];
                m_rgn.gr_lut_base_tab.gr_lut_base[i] = gr_lut_base[i];
                m_rgn.gb_lut_base_tab.gb_lut_base[i] = gb_lut_base[i];
                m_rgn.b_lut_base_tab.b_lut_base[i] = b_lut_base[i];
            }
        }

        public override void CalculateUserInput(bool isBLS, double r, double gr, double gb, double b)
        {
            uint[] r_lut_p = new uint[m_rgn.r_lut_p_tab.r_lut_p.Count];

            uint[] r_lut_base = new uint[m_rgn.r_lut_base_tab.r_lut_base.Count];

            uint[] gr_lut_p = new uint[m_rgn.gr_lut_p_tab.gr_lut_p.Count];

            uint[] gr_lut_base = new uint[m_rgn.gr_lut_base_tab.gr_lut_base.Count];

            uint[] gb_lut_p = new uint[m_rgn.gb_lut_p_tab.gb_lut_p.Count];

            uint[] gb_lut_base = new uint[m_rgn.gb_lut_base_tab.gb_lut_base.Count];

            uint[] b_lut_p = new uint[m_rgn.b_lut_p_tab.b_lut_p.Count];

            uint[] b_lut_base = new uint[m_rgn.b_lut_base_tab.b_lut_base.Count];

            // Example: r = 1023.6 becomes 1024; a negative value makes Convert.ToUInt32 throw
            // OverflowException before any table is touched. If all four values come out as 0, the
            // averages are used instead.
            r_lut_p[0] = Convert.ToUInt32(r);
            gr_lut_p[0] = Convert.ToUInt32(gr);
            gb_lut_p[0] = Convert.ToUInt32(gb);
            b_lut_p[0] = Convert.ToUInt32(b);

            BaseCalculate(m_bpp, r_lut_p, r_lut_base, gr_lut_p, gr_lut_base, gb_lut_p, gb_lut_base, b_lut_p, b_lut_base, isBLS);

            for (int i = 0; i < r_lut_p.Length; i++)
            {
                m_rgn.r_lut_p_tab.r_lut_p[i] = r_lut_p[i];
                m_rgn.gr_lut_p_tab.gr_lut_p[i] = gr_lut_p[i];
                m_rgn.gb_lut_p_tab.gb_lut_p[i] = gb_lut_p[i];
                m_rgn.b_lut_p_tab.b_lut_p[i] = b_lut_p[i];
            }

            for (int i = 0; i < r_lut_base.Length; i++)
            {
                m_rgn.r_lut_base_tab.r_lut_base[i] = r_lut_base[i];
                m_rgn.gr_lut_base_tab.gr_lut_base[i] = gr_lut_base[i];
                m_rgn.gb_lut_base_tab.gb_lut_base[i] = gb_lut_base[i];
                m_rgn.b_lut_base_tab.b_lut_base[i] = b_lut_base[i];
            }
        }
    }
}
