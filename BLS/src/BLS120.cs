/*
 * Versioned 1.2.0 BLS data: it wraps the chromatix parameter in a typed class, keeps input and
 * output bit depth, and finds the trigger region that matches a given parameter.
 * GetOffsetParameter must run first, because it sets the region that GetRegionParameter and
 * SetOffset then use.
 */
using RalnoZa;

namespace BLS
{
    internal class BLS120 : BLSDataBase
    {
        private bls_1_2_0.chromatix_bls12TypeClass m_data;

        private bls_1_2_0.bls12_rgn_dataTypeClass m_rgn;

        /// <summary>
        /// Both depths start at 14 here. Region overwrites them with 10 right after construction.
        /// </summary>
        private int m_InputBpp;
        private int m_OutputBpp;

        public BLS120(Parameter p, Parameter Reserve)
        {
            m_InputBpp = 14;
            m_OutputBpp = 14;

            m_data = new bls_1_2_0.chromatix_bls12TypeClass(p);
        }

        #region BLS methods

        public override int GetInputBpp()
        {
            return m_InputBpp;
        }

        public override int GetOutputBpp()
        {
            return m_OutputBpp;
        }

        public override void SetInputBpp(int bpp)
        {
            m_InputBpp = bpp;
        }

        public override void SetOutputBpp(int bpp)
        {
            m_OutputBpp = bpp;
        }

        /// <summary>
        /// Needs an earlier GetOffsetParameter call that matched a region.
        /// </summary>
        public override Parameter GetRegionParameter()
        {
            return m_rgn.Parameter;
        }

        public override Parameter GetEnableParameter()
        {
            return m_data.enable_section.bls_enableParameter;
        }

        public override Parameter GetOffsetParameter(Parameter left)
        {
            // Cleared first so that a null or failed lookup leaves no earlier region current.
            // SetOffset then does nothing.
            m_rgn = null;

            if (left == null)
            {
                return null;
            }

            Parameter triggers = m_data.chromatix_bls12_core.Parameter;
            Parameter[] aoi_trigger_regions = triggers.TriggerRegions;
            foreach (Parameter trigger_parameter in aoi_trigger_regions)
            {
                // Compares left's parent with each trigger region's parent. The first match
                // becomes the current region.
                if (CheckParameterTriggerNamesEqual(left.Parent, trigger_parameter.Parent))
                {
                    m_rgn = new bls_1_2_0.bls12_rgn_dataTypeClass(trigger_parameter);
                    return m_rgn.offsetParameter;
                }
            }

            return null;
        }

        public override bool IsEnabled()
        {
            return Utilities.ConvertToBool(m_data.enable_section.bls_enable);
        }

        #region set register setting

        public override void SetOffset(uint sd)
        {
            if (m_rgn != null)
            {
                m_rgn.offset = sd;
            }
        }

        #endregion

        #endregion
    }
}
