/*
 * Adapts the shared linearization math to the 3.3.0 region data layout. The selected region
 * Parameter is wrapped in a linearization33_rgn_dataTypeClass, scratch arrays are sized from that
 * object's eight tables, BaseCalculate fills them, and every computed value is then written back
 * into the tables. Calculate seeds the ramps from the averaged image levels, while
 * CalculateUserInput seeds them from levels the caller supplies; the Get methods expose each
 * channel's first p entry.
 */
using RalnoZa;
using ChromatixFramework;
using linearization_3_3_0;
using System;

namespace Linearization
{
    class Linearization330 : LinearizationRegionBase
    {
        linearization33_rgn_dataTypeClass m_rgn;

        /// <summary>
        /// Keeps the region Parameter for value-store paths and fixes the working bit depth at 14,
        /// which also sets the 16383 ceiling in CalculateLinearizationArray.
        /// </summary>
        public Linearization330(Parameter p)
        {
            m_CurrentRegionParameter = p;
            m_rgn = new linearization33_rgn_dataTypeClass(p);
            m_bpp = 14;
        }

        public override void Calculate(bool isBLS)
        {
            // Fresh arrays are all zero, so BaseCalculate sees four zero starting values and takes
            // them from the average image levels.
            uint[] r_lut_p = new uint[m_rgn.r_lut_p_tab.r_lut_p.Count];

            uint[] r_lut_base = new uint[m_rgn.r_lut_base_tab.r_lut_base.Count];

            uint[] gr_lut_p = new uint[m_rgn.gr_lut_p_tab.gr_lut_p.Count];

            uint[] gr_lut_base = new uint[m_rgn.gr_lut_base_tab.gr_lut_base.Count];

            uint[] gb_lut_p = new uint[m_rgn.gb_lut_p_tab.gb_lut_p.Count];

            uint[] gb_lut_base = new uint[m_rgn.gb_lut_base_tab.gb_lut_base.Count];

            uint[] b_lut_p = new uint[m_rgn.b_lut_p_tab.b_lut_p.Count];

            uint[] b_lut_base = new uint[m_rgn.b_lut_base_tab.b_lut_base.Count];

            BaseCalculate(m_bpp, r_lut_p, r_lut_base, gr_lut_p, gr_lut_base, gb_lut_p, gb_lut_base, b_lut_p, b_lut_base, isBLS);

            // All four p tables are indexed by the R table's length, so they are expected to match
            // it in size; the base tables below follow the same rule.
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

            // Convert.ToUInt32 rounds to the nearest integer, with halves going to even so 2.5
            // becomes 2, and throws OverflowException for negative or too-large input; if all four
            // round to 0, BaseCalculate replaces them with the averages.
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
        public override Parameter GetB()
        {
            // Exposes entry 0 of the B p table, the value that seeds the B ramp.
            return m_rgn.b_lut_p_tab.b_lut_p.Parameter[0];
        }

        public override Parameter GetGB()
        {
            return m_rgn.gb_lut_p_tab.gb_lut_p.Parameter[0];
        }

        public override Parameter GetGR()
        {
            return m_rgn.gr_lut_p_tab.gr_lut_p.Parameter[0];
        }

        public override Parameter GetR()
        {
            return m_rgn.r_lut_p_tab.r_lut_p.Parameter[0];
        }
    }
}
