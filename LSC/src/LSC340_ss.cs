/*
 * Wraps a region's lsc_3_4_0_ss gain tables behind per-index getters and setters for the R, GR, GB
 * and B channels, with the same shape as LSC340. The region table is built in the constructor. The
 * golden table exists only after SetCurrentGoldenTableParameter, which replaces it on each call.
 * Lengths and bounds come from each table's separate count field, such as b_gainCount, rather than
 * from the collection itself. Optimize copies the region data's BaseOptimize results into the
 * region table.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using ChromatixFramework;

namespace LSC
{
    public class LSC340_ss : LSCBase
    {
        /// <summary>
        /// Null until a golden parameter is set; until then, golden getters return 1.0 and the
        /// golden count is 0.
        /// </summary>
        private lsc_3_4_0_ss.lsc34_golden_rgn_dataTypeClass m_golden = null;
        private lsc_3_4_0_ss.lsc34_rgn_dataTypeClass m_rgn = null;
        private RegionData m_regionData = null;

        /// <summary>
        /// The region table is created from p here, so the region accessors use it without a null
        /// check.
        /// </summary>
        public LSC340_ss(RegionData regionData, Parameter p)
        {
            m_rgn = new lsc_3_4_0_ss.lsc34_rgn_dataTypeClass(p);
            m_regionData = regionData;
        }

        public void SetCurrentGoldenTableParameter(Parameter p)
        {
            // A new golden table is built from p on every call, replacing the one held before.
            m_golden = new lsc_3_4_0_ss.lsc34_golden_rgn_dataTypeClass(p);
        }

        public float Get_GoldenB_Gain(int index)
        {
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
                // The B channel's count field stands for all four channels' lengths.
                return m_golden.b_gain_tab.b_gainCount;
            }
            return 0;
        }

        public uint GetGainCount()
        {
            // Region table length, read from the B channel's count field.
            return m_rgn.b_gain_tab.b_gainCount;
        }

        /// <summary>
        /// Not bounds checked; the index goes straight to the table's indexer.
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
            // Each setter checks its own channel's count field and skips indexes at or beyond it
            // without error; for example, with a count of 4, an index of 4 writes nothing.
            if (index < m_rgn.b_gain_tab.b_gainCount)
                m_rgn.b_gain_tab.b_gain[index] = fValue;
        }

        public void Set_R_Gain(int index, float fValue)
        {
            if (index < m_rgn.r_gain_tab.r_gainCount)
                m_rgn.r_gain_tab.r_gain[index] = fValue;
        }

        public void Set_GR_Gain(int index, float fValue)
        {
            if (index < m_rgn.gr_gain_tab.gr_gainCount)
                m_rgn.gr_gain_tab.gr_gain[index] = fValue;
        }

        public void Set_GB_Gain(int index, float fValue)
        {
            if (index < m_rgn.gb_gain_tab.gb_gainCount)
                m_rgn.gb_gain_tab.gb_gain[index] = fValue;
        }

        public void Set_GoldenB_Gain(int index, float fValue)
        {
            // Skipped both when no golden table is set and when the index reaches the channel's
            // count.
            if (this.m_golden != null && index < m_golden.b_gain_tab.b_gainCount)
                m_golden.b_gain_tab.b_gain[index] = fValue;
        }

        public void Set_GoldenR_Gain(int index, float fValue)
        {
            if (this.m_golden != null && index < m_golden.r_gain_tab.r_gainCount)
                m_golden.r_gain_tab.r_gain[index] = fValue;
        }

        public void Set_GoldenGR_Gain(int index, float fValue)
        {
            if (this.m_golden != null && index < m_golden.gr_gain_tab.gr_gainCount)
                m_golden.gr_gain_tab.gr_gain[index] = fValue;
        }

        public void Set_GoldenGB_Gain(int index, float fValue)
        {
            if (this.m_golden != null && index < m_golden.gb_gain_tab.gb_gainCount)
                m_golden.gb_gain_tab.gb_gain[index] = fValue;
        }

        public bool Optimize()
        {
            float[] r_gain;
            float[] gr_gain;
            float[] gb_gain;
            float[] b_gain;

            // On success each of the four arrays is copied up to b_gain's length, which sets the
            // minimum length of the other arrays and of the region tables. A failed BaseOptimize
            // leaves the tables untouched and returns false.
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
        /// The highlight, lowlight and adaptive gain members store nothing: getters report -1 and
        /// setters ignore the value.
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
