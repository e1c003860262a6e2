/*
 * Exposes one abf40 trigger region to the ABF plugin by wrapping the region parameter and the
 * parent reserve parameter in typed accessors. The noise std LUT is the shared centre.
 * GetNoiseProfile copies it out, and CalculateNoiseProfile fills it from the measurement done by
 * the owning RegionData. GetNoiseProfileParameter and GetNoiseStdLut both return that one table's
 * Parameter. Each other getter maps straight to one abf40 table, including the radial, noise
 * preservation, activity and dark factor tables that the abf34 wrapper leaves null.
 */
using RalnoZa;
using ChromatixFramework;
using System.Windows;
using NoiseProfileCPP;

namespace ABF
{
    /// <summary>
    /// ABFBase wrapper class that provides direct access to chromatix target ABF40 settings.
    /// </summary>
    public class ABF400 : ABFBase
    {
        //Wiki: ChromatixTargetSpecificTypes
        private abf_4_0_0.abf40_rgn_dataTypeClass m_rgn;
        /// <summary>
        /// Parent reserve view; only its radial anchor table is read.
        /// </summary>
        private abf_4_0_0.chromatix_abf40_reserveTypeClass m_reserve;
        /// <summary>
        /// Link back to the owning RegionData, used to run the image-based noise measurement.
        /// </summary>
        private RegionData m_regionData = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="regionData">reference to region data wrapper</param>
        /// <param name="p">Current Chromatix Parameter</param>
        /// <param name="reserve">Reference to ChromatixTrigger parent reserve set</param>
        public ABF400(RegionData regionData, Parameter p, Parameter reserve)
        {
            m_rgn = new abf_4_0_0.abf40_rgn_dataTypeClass(p);
            m_reserve = new abf_4_0_0.chromatix_abf40_reserveTypeClass(reserve);
            m_regionData = regionData;
        }

        #region abstract Functions

        public float[] GetNoiseProfile()
        {
            // Allocates a fresh copy sized to the table's count, so edits to the result do not
            // reach the chromatix data.
            float[] noiseProfileData = new float[m_rgn.noise_std_lut_tab.noise_std_lut.Count];
            for (int i = 0; i < m_rgn.noise_std_lut_tab.noise_std_lut.Count; i++)
            {
                noiseProfileData[i] = m_rgn.noise_std_lut_tab.noise_std_lut[i];
            }
            return noiseProfileData;
        }  // GetNoiseProfile()


        public bool CalculateNoiseProfile()
        {
            float[] noiseSTD;
            // Only a successful measurement touches the table; otherwise it stays as it was and
            // false is returned.
            if (m_regionData.BaseCalculateNoiseProfile(out noiseSTD) == true)
            {
                for (int i = 0; i < noiseSTD.Length; i++)
                {
                    // RegionData produces 65 values, so this fills indices 0 through 64 of the LUT
                    // and relies on the table being at least that long.
                    m_rgn.noise_std_lut_tab.noise_std_lut[i] = noiseSTD[i];
                }
                return true;
            }

            return false;
        } // CalculateNoiseProfile()


        public Parameter GetNoiseProfileParameter()
        {
            return m_rgn.noise_std_lut_tab.noise_std_lut.Parameter;
        }  // GetNoiseProfileParameter()


        #endregion
        #region virtual functions

        /// <summary>Retrieves current Chromatix Trigger Parameter field.</summary>
        public Parameter GetParameter()
        {
            return m_rgn.Parameter;

        } //  GetParameter

        /// <summary>
        /// Retrieves Chromatix Radii Parameter Field
        /// </summary>
        /// <returns></returns>
        public Parameter GetRadii()
        {
            return m_reserve.radial_anchor_tab.radial_anchor.Parameter;
        }  // GetRadii()


        /// <summary>Retrieves Radii count</summary>
        public uint GetRadiiCount()
        {
            // Number of radial anchors in the reserve set, matching the length of the table
            // GetRadii returns.
            return m_reserve.radial_anchor_tab.radial_anchor.Count;
        }  // GetRadiiCount()


        public Parameter GetRadialNoisePRSV()
        {
            // Radial adjustments are region data here, unlike the radii themselves, which come
            // from the reserve set.
            return m_rgn.radial_noise_prsv_adj_tab.radial_noise_prsv_adj.Parameter;
        }  // GetRadialNoisePRSV()


        public Parameter GetRadialEdgeSoftness()
        {
            return m_rgn.radial_edge_softness_adj_tab.radial_edge_softness_adj.Parameter;
        }  // GetRadialEdgeSoftness()


        public Parameter GetNoisePRSVBase()
        {
            return m_rgn.noise_prsv_base_tab.noise_prsv_base.Parameter;
        }  // GetNoisePRSVBase()


        public Parameter GetNoisePRSVAnchor()
        {
            return m_rgn.noise_prsv_anchor_tab.noise_prsv_anchor.Parameter;
        }  // GetNoisePRSVAnchor()


        public Parameter GetNoiseStdLut()
        {
            // Same Parameter as GetNoiseProfileParameter, so edits through either one change a
            // single table.
            return m_rgn.noise_std_lut_tab.noise_std_lut.Parameter;
        }  // GetNoiseStdLut()


        public Parameter GetActFacLut()
        {
            return m_rgn.act_fac_lut_tab.act_fac_lut.Parameter;
        }  // GetActFacLut()


        public Parameter GetDarkFacLut()
        {
            return m_rgn.dark_fac_lut_tab.dark_fac_lut.Parameter;
        }  // GetDarkFacLut()

        public Parameter GetEdgeSmoothScaler()
        {
            return m_rgn.edge_smooth_scaler_tab.edge_smooth_scaler.Parameter;
        }  // GetEdgeSmoothScaler()


        /// <summary>
        /// Five abf40 tables shown to the user. The noise std LUT is not among them and is reached
        /// through the noise profile getters instead.
        /// </summary>
        public Parameter[] GetParametersForDisplay()
        {
            return new Parameter[]
            {
                m_rgn.edge_softness_tab.edge_softness.Parameter,
                m_rgn.denoise_strength_tab.denoise_strength.Parameter,
                m_rgn.blkpix_lev_tab.blkpix_lev.Parameter,
                m_rgn.curve_offset_tab.curve_offset.Parameter,
                m_rgn.dist_ker_tab.dist_ker.Parameter,
            };

        } // GetParametersForDisplay()

        #endregion
    } //  ABFBase::ABF400
}
