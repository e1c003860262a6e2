/*
 * Wraps one WNR 2.4.0 region parameter in its generated typed class and hands out sub-parameters
 * for the Y, Cb and Cr noise profiles and for the luma and chroma denoise scale, edge softness and
 * weight tables. Each table getter returns only the first entry of that table's Parameter
 * collection.
 */
using System.Windows;

using RalnoZa;
using ChromatixFramework;

namespace WNR
{
    class WNR_240 : ParameterBase
    {
        private wnr_2_4_0.wnr24_rgn_dataTypeClass m_WNRRegion;

        private int m_InputBpp;
        private int m_OutputBpp;

        public WNR_240(Parameter parameter)
        {
            // Both bit depths are set to 8 here and nothing in this class changes them, so both
            // bit-depth getters return 8.
            m_InputBpp = 8;
            m_OutputBpp = 8;

            m_WNRRegion = new wnr_2_4_0.wnr24_rgn_dataTypeClass(parameter);
        }

        public int GetInputBpp()
        {
            return m_InputBpp;
        }

        public int GetOutputBpp()
        {
            return m_OutputBpp;
        }



        /// <summary>
        /// Returns the parameter held by the typed wrapper built from the constructor argument.
        /// </summary>
        public RalnoZa.Parameter GetRegionParameter()
        {
            return m_WNRRegion.Parameter;
        }

        public RalnoZa.Parameter GetYNoiseProfile()
        {
            return m_WNRRegion.noise_profile_y_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetCbNoiseProfile()
        {
            return m_WNRRegion.noise_profile_cb_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetCrNoiseProfile()
        {
            return m_WNRRegion.noise_profile_cr_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetYDenoiseScale()
        {
            return m_WNRRegion.denoise_scale_y_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetChromaDenoiseScale()
        {
            return m_WNRRegion.denoise_scale_chroma_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetYDenoiseEdgeSoftness()
        {
            return m_WNRRegion.denoise_edge_softness_y_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetChromaDenoiseEdgeSoftness()
        {
            return m_WNRRegion.denoise_edge_softness_chroma_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetYDenoiseWeight()
        {
            return m_WNRRegion.denoise_weight_y_tab.Parameter[0];
        }

        public RalnoZa.Parameter GetChromaDenoiseWeight()
        {
            return m_WNRRegion.denoise_weight_chroma_tab.Parameter[0];
        }

    }
}
