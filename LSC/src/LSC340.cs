/*
 * Wraps a region's lsc_3_4_0 gain tables, built from trigger parameters, behind per-index getters
 * and setters for the R, GR, GB and B channels. The region table is created in the constructor and
 * is always present. The golden table exists only after SetCurrentGoldenTableParameter and is
 * replaced on each call. Golden accessors fall back when no golden table is set, and Optimize
 * copies the results of the region data's BaseOptimize into the region table.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;

namespace LSC
{
    public class LSC340 : LSCBase
    {
        /// <summary>
        /// Null until SetCurrentGoldenTableParameter is called, and every golden accessor checks it
        /// first.
        /// </summary>
        private lsc_3_4_0.lsc34_golden_rgn_dataTypeClass m_golden = null;
        private lsc_3_4_0.lsc34_rgn_dataTypeClass m_rgn = null;
        /// <summary>
        /// Source of the optimized gains that Optimize copies into the region table.
        /// </summary>
        private RegionData m_regionData = null;

        /// <summary>
        /// Builds the region table from the parameter at once, so the non-golden accessors need no
        /// null check; the golden table is left unset.
        /// </summary>
        public LSC340(RegionData regionData, Parameter p)
        {
            m_rgn = new lsc_3_4_0.lsc34_rgn_dataTypeClass(p);
            m_regionData = regionData;
        }

        public void SetCurrentGoldenTableParameter(Parameter p)
        {
            // Each call builds a new golden table from p, replacing the previous one.
            m_golden = new lsc_3_4_0.lsc34_golden_rgn_dataTypeClass(p);
        }

        public float Get_GoldenB_Gain(int index)
        {
            // Without a golden table every channel reads as 1.0 and the count is 0, so loops
            // bounded by GetGoldenGainCount do not run.
            if (this.m_golden != null)
            {
                return m_golden.b_gain_tab.b_gain[index];
            }
            return 1.0f;
        }

        public float Get_GoldenR_Gain(int index)
        {
            if (this.m_golden != null)
            {
                return m_golden.r_gain_tab.r_gain[index];
            }
            return 1.0f;
        }

        public float Get_GoldenGR_Gain(int index)
        {
            if (this.m_golden != null)
            {
                return m_golden.gr_gain_tab.gr_gain[index];
            }
            return 1.0f;
        }

        public float Get_GoldenGB_Gain(int index)
        {
            if (this.m_golden != null)
            {
                return m_golden.gb_gain_tab.gb_gain[index];
            }
            return 1.0f;
        }

        public uint GetGoldenGainCount()
        {
            if (this.m_golden != null)
            {
                // The B table's length stands for all four channels.
                return m_golden.b_gain_tab.b_gain.Count;
            }
            return 0;
        }

        public uint GetGainCount()
        {
            return m_rgn.b_gain_tab.b_gain.Count;
        }

        /// <summary>
        /// No bounds check is made here, unlike the setters; an out-of-range index is left to the
        /// table's indexer.
        /// </summary>
        public float Get_B_Gain(int index)
        {
            return m_rgn.b_gain_tab.b_gain[index];
        }

        public float Get_R_Gain(int index)
        {
            return m_rgn.r_gain_tab.r_gain[index];
        }

        public float Get_GR_Gain(int index)
        {
            return m_rgn.gr_gain_tab.gr_gain[index];
        }

        public float Get_GB_Gain(int index)
        {
            return m_rgn.gb_gain_tab.gb_gain[index];
        }

        public void Set_B_Gain(int index, float fValue)
        {
            // An index at or beyond this channel's length is ignored without error, so writes past
            // the end change nothing.
            if (index < m_rgn.b_gain_tab.b_gain.Count)
                m_rgn.b_gain_tab.b_gain[index] = fValue;
        }

        public void Set_R_Gain(int index, float fValue)
        {
            if (index < m_rgn.r_gain_tab.r_gain.Count)
                m_rgn.r_gain_tab.r_gain[index] = fValue;
        }

        public void Set_GR_Gain(int index, float fValue)
        {
            if (index < m_rgn.gr_gain_tab.gr_gain.Count)
                m_rgn.gr_gain_tab.gr_gain[index] = fValue;
        }

        public void Set_GB_Gain(int index, float fValue)
        {
            if (index < m_rgn.gb_gain_tab.gb_gain.Count)
                m_rgn.gb_gain_tab.gb_gain[index] = fValue;
        }

        public void Set_GoldenB_Gain(int index, float fValue)
        {
            // Skipped when no golden table is set or when the index is at or beyond the channel's
            // length.
            if (this.m_golden != null && index < m_golden.b_gain_tab.b_gain.Count)
                m_golden.b_gain_tab.b_gain[index] = fValue;
        }

        public void Set_GoldenR_Gain(int index, float fValue)
        {
            if (this.m_golden != null && index < m_golden.r_gain_tab.r_gain.Count)
                m_golden.r_gain_tab.r_gain[index] = fValue;
        }

        public void Set_GoldenGR_Gain(int index, float fValue)
        {
            if (this.m_golden != null && index < m_golden.gr_gain_tab.gr_gain.Count)
                m_golden.gr_gain_tab.gr_gain[index] = fValue;
        }

        public void Set_GoldenGB_Gain(int index, float fValue)
        {
            if (this.m_golden != null && index < m_golden.gb_gain_tab.gb_gain.Count)
                m_golden.gb_gain_tab.gb_gain[index] = fValue;
        }

        public bool Optimize()
        {
            float[] r_gain;
            float[] gr_gain;
            float[] gb_gain;
            float[] b_gain;

            // BaseOptimize produces four arrays, and on success each is copied index by index up
            // to b_gain's length. The other three arrays and the region tables must therefore be
            // at least that long. On failure the tables are left unchanged and false is returned.
            if (this.m_regionData.BaseOptimize(out r_gain, out gr_gain, out gb_gain, out b_gain))
            {
                for (int i = 0; i < b_gain.Length; i++)
                {
                    this.m_rgn.b_gain_tab.b_gain[i] = b_gain[i];
                    this.m_rgn.r_gain_tab.r_gain[i] = r_gain[i];
                    this.m_rgn.gr_gain_tab.gr_gain[i] = gr_gain[i];
                    this.m_rgn.gb_gain_tab.gb_gain[i] = gb_gain[i];
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// None of the highlight, lowlight or adaptive gain settings are held here: each getter
        /// returns -1 and each setter discards its value.
        /// </summary>
        public int GetThresholdHighlight()
        {
            return -1;
        }

        public void SetThresholdHighlight(int value)
        {
        }

        public int GetThresholdLowlight()
        {
            return -1;
        }

        public void SetThresholdLowlight(int value)
        {
        }

        public int GetAdaptiveGainHigh()
        {
            return -1;
        }

        public void SetAdaptiveGainHigh(int value)
        {
        }

        public int GetAdaptiveGainLow()
        {
            return -1;
        }

        public void SetAdaptiveGainLow(int value)
        {
        }

        public int GetLowlightGainStrength()
        {
            return -1;
        }

        public void SetLowlightGainStrength(int value)
        {
        }

        public int GetHighlightGainStrength()
        {
            return -1;
        }

        public void SetHighlightGainStrength(int value)
        {
        }
    }
}
