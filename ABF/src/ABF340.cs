/*
 * Exposes one abf34 trigger region to the ABF plugin by wrapping the region parameter and its
 * parent reserve parameter in typed accessor objects. Noise profile data moves both ways through
 * one table. GetNoiseProfile copies the noise standard deviation table out. CalculateNoiseProfile
 * asks the owning RegionData to measure noise from its image and writes the results back into that
 * same table. The other getters hand out framework Parameter objects for display or editing, and
 * the accessors this class does not map return null.
 */
using RalnoZa;
using ChromatixFramework;
using System.Windows;

using NoiseProfileCPP;

namespace ABF
{
    /// <summary>
    /// Wrapper class that provides direct access to Chromatix target ABF340 settings.
    /// </summary>
    public class ABF340 : ABFBase
    {
        //Wiki: ChromatixTargetSpecificTypes


        private abf_3_4_0.abf34_rgn_dataTypeClass m_rgn;
        /// <summary>
        /// Typed view of the reserve set shared by the trigger's parent; only its radial anchor
        /// table is read here.
        /// </summary>
        private abf_3_4_0.chromatix_abf34_reserveTypeClass m_reserve;
        /// <summary>
        /// Back-reference to the RegionData that creates this wrapper. CalculateNoiseProfile uses
        /// it to reach the image being measured.
        /// </summary>
        private RegionData m_regionData = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="regionData">reference to region data wrapper</param>
        /// <param name="p">Current Chromatix Parameter</param>
        /// <param name="reserve">Reference to ChromatixTrigger parent reserve set</param>
        public ABF340(RegionData regionData, Parameter p, Parameter reserve)
        {
            m_rgn = new abf_3_4_0.abf34_rgn_dataTypeClass(p);
            m_reserve = new abf_3_4_0.chromatix_abf34_reserveTypeClass(reserve);
            m_regionData = regionData;
        }

        #region abstract Functions

        public float[] GetNoiseProfile()
        {
            // Builds a new array, so changing the result leaves the tuning table untouched; an
            // empty table gives an empty array.
            float[] noiseProfileData = new float[m_rgn.noise_stdlut_level_tab.noise_stdlut_level.Count];
            for (int i = 0; i < m_rgn.noise_stdlut_level_tab.noise_stdlut_level.Count; i++)
            {
                noiseProfileData[i] = m_rgn.noise_stdlut_level_tab.noise_stdlut_level[i];
            }
            return noiseProfileData;
        }  // GetNoiseProfile()

        public bool CalculateNoiseProfile()
        {
            float[] noiseSTD;
            // The table is only written when the measurement succeeds; on failure it keeps its
            // previous values and false is returned.
            if (m_regionData.BaseCalculateNoiseProfile(out noiseSTD) == true)
            {
                for (int i = 0; i < noiseSTD.Length; i++)
                {
                    // RegionData returns 65 values, so this writes indices 0 through 64 of the
                    // table and relies on it being at least that long.
                    m_rgn.noise_stdlut_level_tab.noise_stdlut_level[i] = noiseSTD[i];
                }
                return true;
            }

            return false;
        } // CalculateNoiseProfile()

        public Parameter GetNoiseProfileParameter()
        {
            // The same table GetNoiseProfile reads and CalculateNoiseProfile fills, returned as a
            // framework Parameter.
            return m_rgn.noise_stdlut_level_tab.noise_stdlut_level.Parameter;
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
            // Radii come from the parent reserve set rather than from this region's own data.
            return m_reserve.radial_anchor_tab.radial_anchor.Parameter;
        }  // GetRadii()

        /// <summary>Retrieves Radii count</summary>
        public uint GetRadiiCount()
        {
            return m_reserve.radial_anchor_tab.radial_anchor.Count;
        }  // GetRadiiCount()

        /// <summary>
        /// This getter and the others down to GetEdgeSmoothScaler map no abf34 field and always
        /// return null, so callers must cope with a missing parameter.
        /// </summary>
        public Parameter GetRadialNoisePRSV()
        {
            return null;
        }  // GetRadialNoisePRSV()

        public Parameter GetRadialEdgeSoftness()
        {
            return null;
        }  // GetRadialEdgeSoftness()

        public Parameter GetNoisePRSVBase()
        {
            return null;
        }  // GetNoisePRSVBase()

        public Parameter GetNoisePRSVAnchor()
        {
            return null;
        }  // GetNoisePRSVAnchor()

        public Parameter GetNoiseStdLut()
        {
            return null;
        }  // GetNoiseStdLut()

        public Parameter GetActFacLut()
        {
            return null;
        }  // GetActFacLut()

        public Parameter GetDarkFacLut()
        {
            return null;
        }  // GetDarkFacLut()

        public Parameter GetEdgeSmoothScaler()
        {
            return null;
        }  // GetEdgeSmoothScaler()


        /// <summary>
        /// Lists the six abf34 tables shown to the user. The first is the same noise table that the
        /// noise profile methods read and write.
        /// </summary>
        public Parameter[] GetParametersForDisplay()
        {
            return new Parameter[]
            {
                m_rgn.noise_stdlut_level_tab.noise_stdlut_level.Parameter,
                m_rgn.distance_ker_tab.distance_ker.Parameter,
                m_rgn.curve_offset_tab.curve_offset.Parameter,
                m_rgn.noise_prsv_lo_tab.noise_prsv_lo.Parameter,
                m_rgn.noise_prsv_hi_tab.noise_prsv_hi.Parameter,
                m_rgn.radial_gain_tab.radial_gain.Parameter,
            };

        } // GetParametersForDisplay()

        #endregion
    } //  ABFBase::ABF340
}
