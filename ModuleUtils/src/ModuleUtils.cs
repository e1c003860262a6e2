/*
 * Reads tuning data that belongs to other ISP blocks in the same pipeline: per-region gamma
 * tables, 3x3 color correction matrices, gamma region indices, and the count and paths of trigger
 * regions. Every method first asks the owning ModuleUtilsBlock to find the sibling block by ID
 * through GetISPBlock, then casts that block's model and copies values out of it. Results come
 * back either in arrays the caller supplies or as return values. Failures are reported with a
 * MessageBox and signalled by false, 0 or null, never by an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RalnoZa;
using ColorCorrection;
using Gamma;
using ChromatixFramework;


namespace ModuleUtils
{
    public class ModuleUtils
    {
        /// <summary>
        /// The owning block, and the only state kept here; every lookup goes through its
        /// GetISPBlock.
        /// </summary>
        private ModuleUtilsBlock m_ModuleUtilsBlock;

        public ModuleUtils(ModuleUtilsBlock block)
        {
            m_ModuleUtilsBlock = block;
        }

        /// <summary>
        /// Fills r, g and b from the Gamma block region whose RegionIdx equals gammaIdx. Each array
        /// must hold at least GetTableCount elements. Returns true only when the blue table was
        /// copied; a missing red or green table only shows a message.
        /// </summary>
        public bool GetGammaTable(ISPBlockModule myModule, int gammaIdx, ref Int32[] r, ref Int32[] g, ref Int32[] b)
        {
            bool rvalue = false;

            ISPBlockModule gammaBlock = m_ModuleUtilsBlock.GetISPBlock(myModule, ISPBlockID.Gamma);
            if (gammaBlock != null)
            {
                GammaModel model = gammaBlock.Model as GammaModel;

                List<Gamma.RegionData> regionDataList = model.Data.RegionDataList;

                // The loop keeps going after a match, so if several regions share gammaIdx, the
                // last one's values stay in the arrays.
                foreach (Gamma.RegionData regionData in regionDataList)
                {
                    if (regionData.RegionIdx == gammaIdx)
                    {
                        if (regionData.ParameterBase.GetChannelCount() > 0)
                        {
                            // A region may store one shared RGB table instead of per-channel
                            // tables, so each channel falls back to channel_RGB; with only a
                            // shared table, all three arrays get the same values.
                            Parameter t = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_G);
                            if (t == null)
                                t = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);

                            if (t != null)
                            {
                                // The length comes from the region, not from the arrays, so an
                                // array shorter than this count throws inside the loop.
                                UInt32 count = regionData.ParameterBase.GetTableCount();
                                for (int i = 0; i < count; i++)
                                {
                                    g[i] = (int)t[i].Value;
                                }
                            }
                            else
                            {
                                MessageBox.Show("failed to get gamma table g.");
                            }

                            t = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_R);
                            if (t == null)
                                t = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);

                            if (t != null)
                            {
                                UInt32 count = regionData.ParameterBase.GetTableCount();
                                for (int i = 0; i < count; i++)
                                {
                                    r[i] = (int)t[i].Value;
                                }
                            }
                            else
                            {
                                MessageBox.Show("failed to get gamma table r.");
                            }

                            t = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_B);
                            if (t == null)
                                t = regionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);

                            if (t != null)
                            {
                                UInt32 count = regionData.ParameterBase.GetTableCount();
                                for (int i = 0; i < count; i++)
                                {
                                    b[i] = (int)t[i].Value;
                                }

                                rvalue = true;
                            }
                            else
                            {
                                MessageBox.Show("failed to get gamma table b.");
                            }
                        }
                    }
                }
            }

            return rvalue;
        }


        /// <summary>
        /// Copies the nine color correction parameters of the region with index RegionIdx into ccm,
        /// which must be at least 3x3. Returns false when the CC block or that region is missing.
        /// </summary>
        public bool GetCCM(ISPBlockModule myModule, int RegionIdx, double[,] ccm)
        {
            bool rvalue = false;

            ISPBlockModule ccmBlock = m_ModuleUtilsBlock.GetISPBlock(myModule, ISPBlockID.CC);
            if (ccmBlock != null)
            {
                ColorCorrectionModel model = ccmBlock.Model as ColorCorrectionModel;

                ColorCorrection.RegionData rd = model.GetRegionData(RegionIdx);

                if (rd != null)
                {
                    // The parameters are laid out by rows: parameter k goes to [k / 3, k % 3]; for
                    // example parameter 5 lands in [1, 2]. Each value passes through float before
                    // it is stored as a double.
                    ccm[0, 0] = (float)rd.ParameterBase.GetCCMParameter(0).Value;
                    ccm[0, 1] = (float)rd.ParameterBase.GetCCMParameter(1).Value;
                    ccm[0, 2] = (float)rd.ParameterBase.GetCCMParameter(2).Value;
                    ccm[1, 0] = (float)rd.ParameterBase.GetCCMParameter(3).Value;
                    ccm[1, 1] = (float)rd.ParameterBase.GetCCMParameter(4).Value;
                    ccm[1, 2] = (float)rd.ParameterBase.GetCCMParameter(5).Value;
                    ccm[2, 0] = (float)rd.ParameterBase.GetCCMParameter(6).Value;
                    ccm[2, 1] = (float)rd.ParameterBase.GetCCMParameter(7).Value;
                    ccm[2, 2] = (float)rd.ParameterBase.GetCCMParameter(8).Value;

                    rvalue = true;
                }
            }
            return rvalue;
        }


        /// <summary>
        /// Same as the index overload, but the region is chosen by illuminant through the model's
        /// GetRegionData(cct).
        /// </summary>
        public bool GetCCM(ISPBlockModule myModule, Illum cct, double[,] ccm)
        {
            bool rvalue = false;

            ISPBlockModule ccmBlock = m_ModuleUtilsBlock.GetISPBlock(myModule, ISPBlockID.CC);
            if (ccmBlock != null)
            {
                ColorCorrectionModel model = ccmBlock.Model as ColorCorrectionModel;

                ColorCorrection.RegionData rd = model.GetRegionData(cct);

                if (rd != null)
                {
                    ccm[0,0] = (float)rd.ParameterBase.GetCCMParameter(0).Value;
                    ccm[0, 1] = (float)rd.ParameterBase.GetCCMParameter(1).Value;
                    ccm[0, 2] = (float)rd.ParameterBase.GetCCMParameter(2).Value;
                    ccm[1, 0] = (float)rd.ParameterBase.GetCCMParameter(3).Value;
                    ccm[1, 1] = (float)rd.ParameterBase.GetCCMParameter(4).Value;
                    ccm[1, 2] = (float)rd.ParameterBase.GetCCMParameter(5).Value;
                    ccm[2, 0] = (float)rd.ParameterBase.GetCCMParameter(6).Value;
                    ccm[2, 1] = (float)rd.ParameterBase.GetCCMParameter(7).Value;
                    ccm[2, 2] = (float)rd.ParameterBase.GetCCMParameter(8).Value;

                    rvalue = true;
                }
            }
            return rvalue;
        }


        /// <summary>
        /// Takes the CC region chosen for the illuminant and returns the gamma region index stored
        /// in it, which can then be passed to GetGammaTable. 0 is also returned when the block or
        /// region is missing, so it cannot be told apart from a real index 0.
        /// </summary>
        public int GetGammaRegionID(ISPBlockModule myModule, Illum cct)
        {
            ISPBlockModule ccmBlock = m_ModuleUtilsBlock.GetISPBlock(myModule, ISPBlockID.CC);
            if (ccmBlock != null)
            {
                ColorCorrectionModel model = ccmBlock.Model as ColorCorrectionModel;
                ColorCorrection.RegionData rd = model.GetRegionData(cct);
                if (rd != null)
                {
                    return rd.GammaIndex;
                }

            }

            return 0;
        }


        /// <summary>
        /// Works for any block ID, not only gamma. The count is the length of the block's trigger
        /// region array, and it stays 0 when the block is missing or reading it fails.
        /// </summary>
        public int GetGammaRegionCount(ISPBlockModule myModule, ISPBlockID moduleID)
        {
            int count = 0; 

            ISPBlockModule module = m_ModuleUtilsBlock.GetISPBlock(myModule, moduleID);

            if (module != null)
            {
                try
                {
                    Parameter p = module.ModuleParameter.CoreParameter;
                    count = p.TriggerRegions.Length;
                }
                catch (Exception e)
                {
                    // The message appends the exception text after a backslash separator.
                    MessageBox.Show("failed to get region count = " + myModule.Pipeline + ", BlockID = " + moduleID + "\\" + e.Message);
                }
                
            }
            else
            {
                MessageBox.Show("not able to find module, pipeline = " + myModule.Pipeline + ", BlockID = " + moduleID);
            }
            
            return count;
        }

        /// <summary>
        /// Returns the Path of the trigger region at regionID in the given block, or null after
        /// showing a message.
        /// </summary>
        public string GetRegionString(ISPBlockModule myModule, ISPBlockID moduleID, int regionID)
        {
            string name = null;

            ISPBlockModule module = m_ModuleUtilsBlock.GetISPBlock(myModule, moduleID);

            if (module != null)
            {
                // Unlike the count method, these two lines are outside the try, so an exception
                // here reaches the caller.
                Parameter p = module.ModuleParameter.CoreParameter;
                int count = p.TriggerRegions.Length;

                // Only the upper bound is tested. A negative regionID gets through, and the
                // exception from the array access is turned into a message by the catch below.
                if (regionID < count)
                {
                    try
                    {
                        Parameter[] regions = p.TriggerRegions;
                        Parameter r = regions[regionID];
                        name = r.Path;
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("failed to get region count = " + myModule.Pipeline + ", BlockID = " + moduleID + "\\" + e.Message);
                    }
                }
                else
                {
                    MessageBox.Show("invalid region ID, pipeline = " + myModule.Pipeline + ", BlockID = " + moduleID + ", regionID = " + regionID);
                }
            }
            else
            {
                MessageBox.Show("not able to find module, pipeline = " + myModule.Pipeline + ", BlockID = " + moduleID);
            }

            return name;
        }
    }
}
