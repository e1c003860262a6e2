/*
 * Holds lens shading correction state for one module: the version numbers, trigger root and ALSC
 * enable parameter captured by Init, and an LSCData whose RegionData carries the current region's
 * gains and images. Init has to run first, because trigger-region and golden lookups branch on the
 * stored version, which is zero until then. Gain getters and setters go through LSCImageData to
 * its Region, guarded by an index bounds check. GetChannelCurves samples a Bayer image along a
 * diagonal into four 200-point per-channel arrays, temporarily converting it to 12 bits per pixel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;
using ChromatixFramework;
using System.Windows;

namespace LSC
{
	public class LSCModel : ChromatixModel
	{
        /// <summary>
        /// Cleared by OnDestroy; most accessors below check it for null and fall back to a default
        /// instead of throwing.
        /// </summary>
        protected LSCData m_data;
        /// <summary>
        /// Assigned through CurrentRegion when SetCurrentTriggerParameter receives a non-null
        /// parameter.
        /// </summary>
        private Parameter m_pCurrentRegion;

        /// <summary>
        /// Root point of trigger parameters and chromatix generic interface
        /// </summary>
        private Parameter m_TriggerParameterRoot;

        /// <summary>
        /// ALSC Enable Flag
        /// </summary>
        private Parameter m_alscEnable;
        /// <summary>
        /// Stay 0 until Init finds a module parameter. Exactly 4.0 selects the lsc40 parameter
        /// names; GetGoldenParameter also recognises 3.4 and returns null for any other version.
        /// </summary>
        private UInt16 m_Major;
        private UInt16 m_Minor;
        private UInt16 m_Patch;
        public LSCModel()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
            m_pCurrentRegion = null;
            m_data = new LSCData();
            m_alscEnable = null;
        }

        public override void Init()
        {
            LSCBlock pOwner = Module as LSCBlock;
            Parameter pModuleRoot = pOwner.ModuleParameter;
            // Without a module parameter the versions stay 0 and m_alscEnable stays null, so
            // IsALSCEnable reports -1.
            if (pModuleRoot != null)
            {
                m_Major = pOwner.GetMajorVersion();
                m_Minor = pOwner.GetMinorVersion();
                m_Patch = pOwner.GetPatchVersion();
                m_TriggerParameterRoot = pModuleRoot.CoreParameter;
                // Cached once here; IsALSCEnable reads and writes this cached parameter rather
                // than searching again.
                m_alscEnable = GetALSCEnable();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // After this, the guarded accessors return null, 0 or false, and the guarded setters
            // do nothing.
            m_TriggerParameterRoot = null;
            m_data = null;
            m_pCurrentRegion = null;
        }

        /// <summary>
        /// Collects every trigger region whose Name matches exactly, in enumeration order. The
        /// result is an empty array when the module parameter is missing or nothing matches.
        /// </summary>
        private Parameter[] GetTriggerRegions(string name)
        {
            List<Parameter> triggerparam = new List<Parameter>();
            if (Module.ModuleParameter != null)
            {
                foreach (Parameter p in Module.ModuleParameter.TriggerRegions)
                {
                    if (p.Name == name)
                    {
                        triggerparam.Add(p);
                    }
                }
            }
            return triggerparam.ToArray();
        }

        public Parameter[] GetCoreTriggerRegions()
        {
            // Only major 4, minor 0 selects the lsc40 name; every other version, including 0.0
            // before Init, selects lsc34.
            return GetTriggerRegions(m_Major == 4 && m_Minor == 0 ? "lsc40_rgn_data" : "lsc34_rgn_data");
        }

        public Parameter[] GetGoldenTriggerRegions()
        {
            return GetTriggerRegions(m_Major == 4 && m_Minor == 0 ? "lsc40_golden_rgn_data" : "lsc34_golden_rgn_data");
        }

        public LSCBase LSCRegionBaseData
        {
            get
            {
                // Returns null unless the data, its region data and its region all exist.
                if (m_data == null || m_data.RegionData == null || m_data.RegionData.Region == null)
                {
                    return null;
                }
                else
                    return m_data.RegionData.Region;
            }
            set
            {
                // Replaces the region only when one already exists, so a missing Region cannot be
                // supplied through this setter.
                if (m_data == null || m_data.RegionData == null || m_data.RegionData.Region == null)
                {
                    return;
                }
                else
                    m_data.RegionData.Region = value;
            }
        }

        public RegionData LSCRegionData
        {
            get
            {
                if (m_data == null || m_data.RegionData == null)
                {
                    return null;
                }
                else
                    return m_data.RegionData;
            }
            set
            {
                // The whole RegionData can be swapped, but only while m_data already holds a
                // non-null RegionData.
                if (m_data == null || m_data.RegionData == null)
                {
                    return;
                }
                else
                    m_data.RegionData = value;
            }
        }

        public LSCData LSCData
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
        }

        public uint GetGainCount()
        {
            // Returns 0 when no region data exists, which also makes every index fail the checks
            // in the gain accessors.
            if (this.LSCImageData != null)
            {
                return this.LSCImageData.Region.GetGainCount();
            }
            return 0;
        }

        public float Get_B_Gain(int index)
        {
            // With a gain count of 221, valid indices are 0 to 220. Any other index returns 0,
            // which callers cannot tell apart from a stored zero gain.
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                return this.LSCImageData.Region.Get_B_Gain(index);
            }
            return 0;
        }

        public float Get_R_Gain(int index)
        {
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                return this.LSCImageData.Region.Get_R_Gain(index);
            }
            return 0;
        }

        public float Get_GR_Gain(int index)
        {
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                return this.LSCImageData.Region.Get_GR_Gain(index);
            }
            return 0;
        }

        public float Get_GB_Gain(int index)
        {
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                return this.LSCImageData.Region.Get_GB_Gain(index);
            }
            return 0;
        }

        public void Set_B_Gain(int index, float fValue)
        {
            // Out-of-range indices and missing data are ignored silently, so a caller gets no sign
            // that nothing was written.
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                this.LSCImageData.Region.Set_B_Gain(index, fValue);
            }
        }

        public void Set_R_Gain(int index, float fValue)
        {
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                this.LSCImageData.Region.Set_R_Gain(index, fValue);
            }

        }

        public void Set_GR_Gain(int index, float fValue)
        {
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                this.LSCImageData.Region.Set_GR_Gain(index, fValue);
            }

        }

        public void Set_GB_Gain(int index, float fValue)
        {
            if (this.LSCImageData != null && index >= 0 && index < this.LSCImageData.Region.GetGainCount())
            {
                this.LSCImageData.Region.Set_GB_Gain(index, fValue);
            }

        }

        public Parameter GetGoldenParameter()
        {
            // Unlike the trigger-region lookups, which fall back to lsc34 names, versions other
            // than 3.4 and 4.0 get no golden parameter.
            if (m_Major == 3 && m_Minor == 4)
                return Module.ModuleParameter.Find("chromatix_lsc34_golden");
            else if (m_Major == 4 && m_Minor == 0)
                return Module.ModuleParameter.Find("chromatix_lsc40_golden");

            return null;

        }

        /// <summary>
        /// Forwards to the current region only when one exists; otherwise the parameter is dropped.
        /// </summary>
        public void SetCurrentGoldenTableParameter(Parameter p)
        {
            if (m_data == null || m_data.RegionData == null || m_data.RegionData.Region == null)
            {
                return;
            }
            else
                m_data.RegionData.Region.SetCurrentGoldenTableParameter(p);
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // A null parameter is ignored. Otherwise it becomes CurrentRegion, and LSCData
            // receives it together with the golden parameter and the version triple.
            if (p != null)
            {
                CurrentRegion = p;
                m_data.SetCurrentTriggerParameter(p, GetGoldenParameter(), m_Major, m_Minor, m_Patch);
            }
        }

        public Parameter GetALSCEnable()
        {
            // Returns null when either the enable section or the alsc_enable entry is absent.
            Parameter pSection = Module.ModuleParameter.Find("enable_section");
            Parameter pParam = null;
            if (pSection != null)
            {
                pParam = pSection.Find("alsc_enable");
            }

            return pParam;
        }
        /// <summary>
        /// Three-state result: -1 means no enable parameter was found; otherwise it is the
        /// parameter's value as an int. Setting is ignored when the parameter is missing.
        /// </summary>
        public int IsALSCEnable
        {
            get
            {
                int ret = 0;
                if (m_alscEnable == null)
                {
                    ret = -1;
                }
                else
                {
                    ret = (int)m_alscEnable.Value;
                }
                return ret;
            }
            set
            {
                if (m_alscEnable != null)
                {
                    m_alscEnable.Value = value;
                }
            }
        }

        public void SetInputImage(RalnoZa.ChromatixImage image)
        {
            // Does nothing until region data exists; SetOutputImage follows the same rule.
            if (m_data == null || m_data.RegionData == null)
            {
                return;
            }
            else
                m_data.RegionData.InputImage = image;
        }

        public void SetOutputImage(RalnoZa.ChromatixImage image)
        {
            if (m_data == null || m_data.RegionData == null)
            {
                return;
            }
            else
                m_data.RegionData.OutputImage = image;
        }

        /// <summary>
        /// Stores both percentages on the region data before the region optimises. It returns false
        /// without optimising only when the data or region data is missing.
        /// </summary>
        public bool Optimize(int radius, int correction)
        {
            if (m_data == null || m_data.RegionData == null)
            {
                return false;
            }
            else
            {
                m_data.RegionData.CorrectionPercentage = correction;
                m_data.RegionData.RadiusPercentage = radius;
                return m_data.RegionData.Region.Optimize();
            }
        }

        public bool GetChannelCurves(
            RalnoZa.ChromatixImage image,
            out float[] ry,
            out float[] gry,
            out float[] gby,
            out float[] by
            )
        {
            // Allocated before any check, so on a false return the callers still get four arrays
            // of 200 zeros.
            ry = new float[200];
            gry = new float[200];
            gby = new float[200];
            by = new float[200];
            if (image == null)
            {
                return false;
            }
            RalnoZa.ChromatixImageData imd
                = image.GetFirstChromatixImageData();
            if (imd == null)
            {
                return false;
            }

            // Get the BPP value to be stored and convert to 12 BPP for correct processing
            UInt16 oldbpp = (UInt16)imd.BPP;
            // The original depth is restored before each later return (the MONO/default branch and
            // the success path), so the caller's image keeps its bits per pixel.
            imd.ConvertToBPP(12);

            // Set up the Bayer pattern indices for Red, Blue, GrRed, GbBlue
            int rh;
            int rv;
            int bh;
            int bv;
            int gh;
            int gv;
            int ggh;
            int ggv;
            float Norm = 16.06f;
            // Offsets are column (h) and row (v) inside a 2x2 Bayer cell. For RGGB, red is at
            // (0,0), blue at (1,1), the green labelled gr at column 1 row 0, and the one labelled
            // gb at column 0 row 1.
            switch (imd.SensorData.Pattern)
            {
                case RalnoZa.BayerPattern.RGGB:
                    rh = 0;
                    rv = 0;
                    bh = 1;
                    bv = 1;
                    gh = 1;
                    gv = 0;
                    ggh = 0;
                    ggv = 1;
                    break;
                case RalnoZa.BayerPattern.BGGR:
                    rh = 1;
                    rv = 1;
                    bh = 0;
                    bv = 0;
                    gh = 0;
                    gv = 1;
                    ggh = 1;
                    ggv = 0;
                    break;
                case RalnoZa.BayerPattern.GRBG:
                    rh = 1;
                    rv = 0;
                    bh = 0;
                    bv = 1;
                    gh = 0;
                    gv = 0;
                    ggh = 1;
                    ggv = 1;
                    break;
                case RalnoZa.BayerPattern.GBRG:
                    rh = 0;
                    rv = 1;
                    bh = 1;
                    bv = 0;
                    gh = 1;
                    gv = 1;
                    ggh = 0;
                    ggv = 0;
                    break;
                // Mono or unknown patterns have no colour channels to sample, so the image is
                // restored and the call fails.
                case RalnoZa.BayerPattern.MONO:
                default:
                    imd.ConvertToBPP(oldbpp);
                    return false;
            }

            // Calculate the crop value and channel indices
            int wid = imd.ChannelCropWidth;
            int hgt = imd.ChannelCropHeight;
            // The sample steps run from 0 to 199, so the cell coordinates reach about half the
            // crop size. Because each cell is 2 wide and 2 high, the samples span the image from
            // its top-left corner toward its bottom-right corner.
            float hmul = (float)wid / 400.0f;
            float vmul = (float)hgt / 400.0f;
            int row;
            int index;
            int rowindex;
            for (int i = 0; i < 200; i++)
            {
                row = (int)((float)i * vmul);
                // Treats wid as the line stride. Each cell row covers 2*wid elements, and each
                // cell column covers 2. For example, with wid 4000 and hgt 3000, step 100 gives
                // row 750 and column 1000, so rowindex = 6,000,000 + 2,000 = 6,002,000.
                rowindex = (2 * row * wid) + (int)(hmul * (float)i) * 2;
                // Adds the channel's row offset times the stride plus its column offset. For RGGB
                // red both offsets are zero, so the red sample in the example above is read at
                // 6,002,000.
                index = rowindex + (wid * rv) + rh;
                float value = imd.Ch0Data[index];
                // Every sample, in all four channels, is divided by the same Norm value.
                value /= Norm;

                ry[i] = value;//don't invert

                index = rowindex + (wid * bv) + bh;
                value = imd.Ch0Data[index];
                value /= Norm;

                by[i] = value;//don't invert

                index = rowindex + (wid * gv) + gh;
                value = imd.Ch0Data[index];
                value /= Norm;

                gry[i] = value;//don't invert

                index = rowindex + (wid * ggv) + ggh;
                value = imd.Ch0Data[index];
                value /= Norm;

                gby[i] = value;//don't invert
            }

            // Convert back the image to previous BPP
            imd.ConvertToBPP(oldbpp);
            return true;
        }

        public Parameter CurrentRegion
        {
            get { return m_pCurrentRegion; }
            set { m_pCurrentRegion = value; }
        }

        /// <summary>
        /// Same object as LSCRegionData, but read-only. It is the path every gain accessor uses,
        /// and it returns null once m_data is cleared.
        /// </summary>
        public RegionData LSCImageData
        {
            get { if (m_data != null) { return m_data.RegionData; } else { return null; } }
        }

    }



}
