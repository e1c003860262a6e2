/*
 * Tunes a colour correction block: the model holds the block's tuning data, the current trigger
 * region and the optimization settings, and fills in white balance gains and a 3x3 colour matrix.
 * Init reads the block version and pipeline, sets the block's bit depth and must run before
 * trigger regions are set, because SetCurrentTriggerParameter passes the stored version on to the
 * data. CalculateRGB measures the input image, then Optimize copies the tuned values into the
 * settings, takes gamma tables from the same pipeline's gamma block and runs the solver. The
 * results are written back to cc_data and to the application-wide white balance.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using ChromatixFramework;

using System.Windows;
using System.Xml.Serialization;

using Gamma;

namespace ColorCorrection
{
    public class ColorCorrectionModel : ChromatixModel
    {
        #region Fields
        /// <summary>
        /// Tuning data for all regions; created in the constructor and set to null in OnDestroy,
        /// after which the image and CCT getters return null or INVALID.
        /// </summary>
        protected ColorCorrectionData m_data;

        /// <summary>
        /// Core parameter of the module parameter, set by Init.
        /// </summary>
        protected Parameter m_TriggerParameterRoot;
        protected Parameter m_pCurrentRegion;
        /// <summary>
        /// Block version read in Init; stays 0.0.0 until Init finds a module parameter.
        /// </summary>
        protected UInt16 m_Major;
        protected UInt16 m_Minor;
        protected UInt16 m_Patch;
        /// <summary>
        /// Solver settings; the constructor creates them so that CalculateRGB can use them at once.
        /// </summary>
        private ColorCorrectionSettings m_params;

        #endregion


        #region cctor
        public ColorCorrectionModel()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
            m_pCurrentRegion = null;
            m_TriggerParameterRoot = null;

            m_data = new ColorCorrectionData();

            // Starts with illuminant 0 and transform type 0 in the XYZ coordinate space.
            InitOptimization(0 ,0 );
        }

        /// <summary>
        /// Requires Module to be a ColorCorrectionBlock. When it has no module parameter, the
        /// versions and bit depths stay as they were.
        /// </summary>
        public void Init()
        {
            ColorCorrectionBlock colorCorrectBlock = this.Module as ColorCorrectionBlock;
            Parameter p = colorCorrectBlock.ModuleParameter;

            if (p != null)
            {
                m_Major = colorCorrectBlock.GetMajorVersion();
                m_Minor = colorCorrectBlock.GetMinorVersion();
                m_Patch = colorCorrectBlock.GetPatchVersion();

                m_TriggerParameterRoot = p.CoreParameter;

                // Sets input and output bit depth by pipeline and version: IFE 1.2 or 1.3 gives
                // 14, BPS 1.3 gives 14, and IPE 1.3 gives 12. Other versions keep the current
                // depth, which the block constructor sets to 12.
                if (colorCorrectBlock.Pipeline == ParameterConfig.SelectorGroup.IFE)
                {
                    // For IFE, versions 1.2 and 1.3 use 14 bits. For BPS, only 1.3 does.
                    if((m_Major == 1 && m_Minor == 2) ||
                        ((m_Major == 1)  && (m_Minor == 3)))
                    {
                        colorCorrectBlock.InputBpp = 14;
                        colorCorrectBlock.OutputBpp = 14;
                    }
                }
                else if (colorCorrectBlock.Pipeline == ParameterConfig.SelectorGroup.BPS)
                {
                    if ((m_Major == 1) && (m_Minor == 3))
                    {
                        colorCorrectBlock.InputBpp = 14;
                        colorCorrectBlock.OutputBpp = 14;
                    }
                }
                else if (colorCorrectBlock.Pipeline == ParameterConfig.SelectorGroup.IPE)
                {
                    if ((m_Major == 1) && (m_Minor == 3))
                    {
                        colorCorrectBlock.InputBpp = 12;
                        colorCorrectBlock.OutputBpp = 12;
                    }
                }
                else if (colorCorrectBlock.Pipeline == ParameterConfig.SelectorGroup.BPS)
                {
                    if ((m_Major == 1) && (m_Minor == 3))
                    {
                        colorCorrectBlock.InputBpp = 12;
                        colorCorrectBlock.OutputBpp = 12;
                    }
                }
                else
                {
                    // Reached only when the pipeline is none of IFE, BPS or IPE.
                    Message.Show("not able to find CC version.");
                }
            }
        }
        public override void OnDestroy()
        {
            base.OnDestroy();

            m_TriggerParameterRoot = null;

            m_data = null;

            m_pCurrentRegion = null;
            m_params = null;
        }
        #endregion

        #region Properties


        public Parameter TriggerParameterRoot
        {
            get{ return m_TriggerParameterRoot; }
            set{ m_TriggerParameterRoot = value; }
        }

        #endregion
        #region ELPR methods
        /// <summary>
        /// A null parameter is ignored. Otherwise it becomes the current region, and the data
        /// receives it together with the version read in Init.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                this.CurrentRegion = p;
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }
        #endregion



        #region Optimization methods
        /// <summary>
        /// Replaces the whole settings object, so any measured data held in the old settings is
        /// dropped.
        /// </summary>
        public void InitOptimization(int illum, int transformtype)
        {
            m_params = new ColorCorrectionSettings(ColorCorrectionSettings.COLOR_COORDINATE_SPACE.OPTIMIZATION_COLOR_COORDINATE_XYZ,
                 illum,
                 transformtype);
        }

        /// <summary>
        /// Fills the settings' Macbeth data from the current region's input and flat images, then
        /// runs Optimize. Returns false without change when the region has no input image, and
        /// otherwise returns Optimize's result.
        /// </summary>
        public bool CalculateRGB()
        {
            ChromatixImage input = this.InputImage;

            if (input != null)
            {
                ColorCorrectionEx m_ColorCorrectExport = new ColorCorrectionEx();

                m_ColorCorrectExport.CalculateRGB(input, this.FFImage, m_params.m_macbethData);

                return Optimize(m_params);
            }
            return false;
        }

        /// <summary>
        /// The settings expose native buffers. The white balance buffer holds three floats (R, G,
        /// B), and the matrix is an array of three row pointers.
        /// </summary>
        private unsafe void UpdateParameters()
        {
            m_params.m_fNoiseRate = m_data.NoiseRate;
            m_params.m_fSaturation = m_data.Saturation;
            if (!m_data.SaturationEnable)
            {
                // A saturation of -1 is what the solver receives when saturation is disabled.
                m_params.m_fSaturation = -1;
            }
            m_params.m_RGBtoXYZTransform = ((int)m_data.RGBTransformType);
            *m_params.m_fWBGain = m_data.WBGainR;
            *(m_params.m_fWBGain + 1) = m_data.WBGainG;
            *(m_params.m_fWBGain + 2) = m_data.WBGainB;

            **(m_params.m_fCCMatrix) = 1;
            *(*(m_params.m_fCCMatrix) + 1) = 0;
            *(*(m_params.m_fCCMatrix) + 2) = 0;

            **(m_params.m_fCCMatrix + 1) = 0;
            *(*(m_params.m_fCCMatrix + 1) + 1) = 1;
            *(*(m_params.m_fCCMatrix + 1) + 2) = 0;

            **(m_params.m_fCCMatrix + 2) = 0;
            *(*(m_params.m_fCCMatrix + 2) + 1) = 0;
            *(*(m_params.m_fCCMatrix + 2) + 2) = 1;
        }
        private bool Optimize(ColorCorrectionSettings pParams)
        {
            // Must run first so the solver sees the current noise rate, saturation, transform type
            // and gains from cc_data.
            UpdateParameters();

            int[] r = null, g = null, b = null;

            // GetGammaTable returns true on every path, so a missing table shows up here as a null
            // array.
            bool bFound = GetGammaTable(this.cc_data.RegionData.GammaIndex, ref r, ref g, ref b);
            if (!bFound || r == null || g == null || b == null)
            {
                Message.Show("can not find matching gamma tables, please make sure gamma is tuned.");
                return false;
            }

            ColorCorrectionUtils ccUtils = new ColorCorrectionUtils();
            ccUtils.SetGammaTable(r, g, b);
            // Runs on m_params, which UpdateParameters has just refreshed.
            ccUtils.Optimize(m_params, 0);

            // The solved gains replace the tuned gains in cc_data.
            cc_data.WBGainR = (float)ccUtils.m_wbGain[0];
            cc_data.WBGainG = (float)ccUtils.m_wbGain[1];
            cc_data.WBGainB = (float)ccUtils.m_wbGain[2];

            double[,] ccm = new double[3, 3];
            for(int i=0;i<3;i++)
                for (int j = 0; j < 3; j++)
                {
                    ccm[i, j] = ccUtils.m_ccm[i][j];
                }
            // The matrix is copied row by row into the nine named fields; for example, m_ccm[1][2]
            // goes to ccm12.
            cc_data.ccm00 = (float)ccUtils.m_ccm[0][0];
            cc_data.ccm01 = (float)ccUtils.m_ccm[0][1];
            cc_data.ccm02 = (float)ccUtils.m_ccm[0][2];
            cc_data.ccm10 = (float)ccUtils.m_ccm[1][0];
            cc_data.ccm11 = (float)ccUtils.m_ccm[1][1];
            cc_data.ccm12 = (float)ccUtils.m_ccm[1][2];
            cc_data.ccm20 = (float)ccUtils.m_ccm[2][0];
            cc_data.ccm21 = (float)ccUtils.m_ccm[2][1];
            cc_data.ccm22 = (float)ccUtils.m_ccm[2][2];

            // Publishes the new gains as the application-wide white balance.
            ChromatixMain.Instance.WB.R = cc_data.WBGainR;
            ChromatixMain.Instance.WB.G = cc_data.WBGainG;
            ChromatixMain.Instance.WB.B = cc_data.WBGainB;

            return true;
        }


        /// <summary>
        /// Looks up the gamma block of the same pipeline and scans its regions for RegionIdx. For
        /// each channel it takes that channel's table and falls back to the combined RGB table.
        /// Each array has GetTableCount entries. If several regions match, the last one overwrites
        /// the arrays. A channel with no table leaves its array as passed in, after showing a
        /// message.
        /// </summary>
        public bool GetGammaTable(int RegionIdx, ref int[] r, ref int[] g, ref int[] b)
        {
            ColorCorrectionBlock cc_cblock = this.Module as ColorCorrectionBlock;
            // The gamma tables come from the gamma block of the pipeline this block runs in (IFE,
            // BPS or IPE), the gamma that follows this colour correction.
            ISPBlockModule m_Gamma = cc_cblock.GetISPBlock(cc_cblock.Pipeline, ISPBlockID.Gamma);

            // With no gamma block in the pipeline, the arrays stay unchanged.
            if (m_Gamma != null)
            {
                GammaModel gModel = m_Gamma.Model as GammaModel;

                List<Gamma.RegionData> regions = gModel.Data.RegionDataList;
                foreach (Gamma.RegionData regionData in regions)
                {
                    if ((regionData != null) && (regionData.RegionIdx == RegionIdx))
                    {
                        // Skips regions whose gamma has no channels.
                        if ((regionData.ParameterBase != null) &&
                            (regionData.ParameterBase.GetChannelCount() != 0))
                        {

                            Parameter data = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_G);
                            if (data == null) data = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);
                            if (data != null)
                            {
                                UInt32 count = regionData.ParameterBase.GetTableCount();
                                g = new int[count];
                                for (int g_index = 0; g_index < count; g_index++)
                                {
                                    g[g_index] = (int)data[g_index].Value;
                                }
                            }
                            else
                            {
                                MessageBox.Show("failed to get gamma table g.");
                            }

                            data = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_R);
                            if (data == null) data = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);
                            if (data != null)
                            {
                                UInt32 count = regionData.ParameterBase.GetTableCount();
                                r = new int[count];
                                for (int g_index = 0; g_index < count; g_index++)
                                {
                                    r[g_index] = (int)data[g_index].Value;
                                }
                            }
                            else
                            {
                                MessageBox.Show("failed to get gamma table r.");
                            }

                            data = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_B);
                            if (data == null) data = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);
                            if (data != null)
                            {
                                UInt32 count = regionData.ParameterBase.GetTableCount();
                                b = new int[count];
                                for (int g_index = 0; g_index < count; g_index++)
                                {
                                    b[g_index] = (int)data[g_index].Value;
                                }
                            }
                            else
                            {
                                MessageBox.Show("failed to get gamma table b.");
                            }
                        }
                    }
                }
            }

            return true;
        }
        #endregion
        #region Data properties
        /// <summary>
        /// Same object as m_data. Setting it replaces the tuning data for all regions.
        /// </summary>
        public ColorCorrectionData cc_data
        {
            get { return m_data; }
            set { m_data = value; }
        }


      
        /// <summary>
        /// Reads the current region of the data. The setter does not check for null data, unlike
        /// the getter.
        /// </summary>
        public ChromatixImage InputImage
        {
            get
            {
                if (m_data != null)
                    return m_data.RegionData.InputImage;
                else
                    return null;
            }
            set { m_data.RegionData.InputImage = value; }
        }

        /// <summary>
        /// Returns Illum.INVALID when there is no data.
        /// </summary>
        public Illum CCT
        {
            get
            {
                if (m_data != null)
                    return m_data.RegionData.CCT;
                else
                    return Illum.INVALID;
            }
            set { m_data.RegionData.CCT = value; }
        }

        /// <summary>
        /// Flat image of the current region, used with the input image in CalculateRGB.
        /// </summary>
        public ChromatixImage FFImage
        {
            get
            {
                if (m_data != null)
                    return m_data.RegionData.InputFlatImage;
                else
                    return null;
            }
            set { m_data.RegionData.InputFlatImage = value; }
        }
        public Parameter CurrentRegion
        {
            get { return m_pCurrentRegion; }
            set { m_pCurrentRegion = value; }
        }

        

        public ColorCorrectionSettings CCSettings 
        {
            get {  return m_params; }
            set { m_params = value; }
        }
        #endregion
        #region Region data
        /// <summary>
        /// Both overloads forward to the data, by index or by illuminant.
        /// </summary>
        public RegionData GetRegionData(int RegionIdx)
        {
            return m_data.GetRegionData(RegionIdx);
        }

        public RegionData GetRegionData(Illum cct)
        {
            return m_data.GetRegionData(cct);
        }
        #endregion
    }
}
