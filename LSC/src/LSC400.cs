/*
 * Holds two lsc_4_0_0 region tables for one trigger region: a working table built from the
 * constructor's Parameter, and an optional golden table attached later through
 * SetCurrentGoldenTableParameter. Each table carries four per-channel gain lists (R, Gr, Gb, B)
 * that the owning RegionData reads and writes by index, plus scalar tuning values that are exposed
 * as get/set pairs on the working table. Optimize asks the owning RegionData to compute fresh
 * gains from its input image and writes the result into the working table.
 */
using System;

using RalnoZa;
using ChromatixFramework;

namespace LSC
{
    /// <summary>
    /// LSC 4.0.0 region gain tables
    /// </summary>
    public class LSC400 : LSCBase
    {

        #region private fields
        // Golden table defination
        private lsc_4_0_0.lsc40_golden_rgn_dataTypeClass m_golden = null;

        /// <summary>
        /// Working table; it is created in the constructor, so it is never null and the non-golden
        /// accessors use it without a check.
        /// </summary>
        private lsc_4_0_0.lsc40_rgn_dataTypeClass m_rgn = null;

        /// <summary>
        /// Owner that supplies BaseOptimize; Optimize calls back into it.
        /// </summary>
        private RegionData m_regionData = null;
        #endregion

        #region public methods
        /// <summary>
        /// Wraps p as the working table; no golden table exists until
        /// SetCurrentGoldenTableParameter is called.
        /// </summary>
        public LSC400(RegionData regionData, Parameter p)
        {
            m_rgn = new lsc_4_0_0.lsc40_rgn_dataTypeClass(p);
            m_regionData = regionData;
        }

        /// <summary>
        /// Replaces any earlier golden table; each call builds a new wrapper over p.
        /// </summary>
        public void SetCurrentGoldenTableParameter(Parameter p)
        {
            m_golden = new lsc_4_0_0.lsc40_golden_rgn_dataTypeClass(p);
        }

        /// <summary>
        /// Until a golden table is attached, the golden getters return 1, a neutral gain, so
        /// callers get a flat table rather than an error.
        /// </summary>
        public float Get_GoldenB_Gain(int index)
        {
            if (m_golden != null)
            {
                return m_golden.b_gain_tab.b_gain[index];
            }
            return 1;
        }
        public float Get_GoldenR_Gain(int index)
        {
            if (m_golden != null)
            {
                return m_golden.r_gain_tab.r_gain[index];
            }
            return 1;
        }

        public float Get_GoldenGR_Gain(int index)
        {
            if (m_golden != null)
            {
                return m_golden.gr_gain_tab.gr_gain[index];
            }
            return 1;
        }

        public float Get_GoldenGB_Gain(int index)
        {
            if (m_golden != null)
            {
                return m_golden.gb_gain_tab.gb_gain[index];
            }
            return 1;
        }
        // get Golden Gain table size
        public uint GetGoldengainCount()
        {
            // The golden size is taken from the B list alone, and it is 0 while no golden table is
            // attached, so a loop bounded by it does nothing in that state.
            if (m_golden != null)
            {
                return m_golden.b_gain_tab.b_gain.Count;
            }

            return 0;
        }
        
        // get gain table size
        public uint GetGainCount()
        {
            // The B list's count serves as the size of all four working lists.
            return m_rgn.b_gain_tab.b_gain.Count;
        }

        // Get and Set gain
        public float Get_B_Gain(int index)
        {
            // There is no bounds check here, so callers keep index below GetGainCount.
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
            // An out-of-range index is ignored silently rather than throwing, and every setter in
            // this class uses the same guard.
            if (index < m_rgn.b_gain_tab.b_gain.Count)
            {
                m_rgn.b_gain_tab.b_gain[index] = fValue;
            }
        }

        public void Set_R_Gain(int index, float fValue)
        {
            if (index < m_rgn.r_gain_tab.r_gain.Count)
            {
                m_rgn.r_gain_tab.r_gain[index] = fValue;
            }
        }

        public void Set_GR_Gain(int index, float fValue)
        {
            if (index < m_rgn.gr_gain_tab.gr_gain.Count)
            {
                m_rgn.gr_gain_tab.gr_gain[index] = fValue;
            }
        }

        public void Set_GB_Gain(int index, float fValue)
        {
            if (index < m_rgn.gb_gain_tab.gb_gain.Count)
            {
                m_rgn.gb_gain_tab.gb_gain[index] = fValue;
            }
        }

        public void Set_GoldenB_Gain(int index, float fValue)
        {
            // With no golden table attached, golden writes are dropped.
            if (m_golden != null && index < m_golden.b_gain_tab.b_gain.Count)
            {
                m_golden.b_gain_tab.b_gain[index] = fValue;
            }
        }

        public void Set_GoldenR_Gain(int index, float fValue)
        {
            if (m_golden != null && index < m_golden.r_gain_tab.r_gain.Count)
            {
                m_golden.r_gain_tab.r_gain[index] = fValue;
            }
        }

        public void Set_GoldenGR_Gain(int index, float fValue)
        {
            if (m_golden != null && index < m_golden.gr_gain_tab.gr_gain.Count)
            {
                m_golden.gr_gain_tab.gr_gain[index] = fValue;
            }
        }

        public void Set_GoldenGB_Gain(int index, float fValue)
        {
            if (m_golden != null && index < m_golden.gb_gain_tab.gb_gain.Count)
            {
                m_golden.gb_gain_tab.gb_gain[index] = fValue;
            }
        }

        /// <summary>
        /// Returns false and leaves the working table unchanged when BaseOptimize fails, for
        /// example when the owner has no input image.
        /// </summary>
        public bool Optimize()
        {
            float[] r_gain; float[] gr_gain; float[] gb_gain; float[] b_gain;
            if (m_regionData.BaseOptimize(out r_gain, out gr_gain, out gb_gain, out b_gain))
            {
                // The loop runs over b_gain.Length, which BaseOptimize sets to TABLE_SIZE (221),
                // so indices 0 to 220 are written in each channel. The working lists must hold at
                // least that many entries.
                for (int index = 0; index < b_gain.Length; index += 1)
                {
                    m_rgn.b_gain_tab.b_gain[index] = b_gain[index];
                    m_rgn.r_gain_tab.r_gain[index] = r_gain[index];
                    m_rgn.gr_gain_tab.gr_gain[index] = gr_gain[index];
                    m_rgn.gb_gain_tab.gb_gain[index] = gb_gain[index];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// These six pairs read and write scalar fields of the working table directly, with no
        /// range checking.
        /// </summary>
        public int GetThresholdHighlight()
        {
            return m_rgn.threshold_highlight;
        }
        public void SetThresholdHighlight(int value)
        {
            m_rgn.threshold_highlight = value;
        }

        public int GetThresholdLowlight()
        {
            return m_rgn.threshold_lowlight;
        }
        public void SetThresholdLowlight(int value)
        {
            m_rgn.threshold_lowlight = value;
        }

        public int GetAdaptiveGainHigh()
        {
            return m_rgn.adaptive_gain_high;
        }
        public void SetAdaptiveGainHigh(int value)
        {
            m_rgn.adaptive_gain_high = value;
        }

        public int GetAdaptiveGainLow()
        {
            return m_rgn.adaptive_gain_low;
        }
        public void SetAdaptiveGainLow(int value)
        {
            m_rgn.adaptive_gain_low = value;
        }

        public int GetLowlightGainStrength()
        {
            return m_rgn.lowlight_gain_strength;
        }
        public void SetLowlightGainStrength(int value)
        {
            m_rgn.lowlight_gain_strength = value;
        }

        public int GetHighlightGainStrength()
        {
            return m_rgn.highlight_gain_strength;
        }
        public void SetHighlightGainStrength(int value)
        {
            m_rgn.highlight_gain_strength = value;
        }
        #endregion

    }
}
