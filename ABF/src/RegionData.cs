/*
 * Holds the per-region state of the ABF plugin: the target-specific wrapper chosen from the block
 * name, the image used for measurement, a bit depth, region indices and six six-entry
 * control-point arrays. SetCurrentTriggerParameter builds an ABF340 or ABF400 that keeps a
 * reference back to this object. That wrapper's CalculateNoiseProfile calls
 * BaseCalculateNoiseProfile here to measure noise on the image and receive 65 standard deviation
 * values. SaveSession and RestoreSession write and read fields under keys named after them, and
 * the Image must be assigned before a measurement or it reports failure.
 */
using System;
using RalnoZa;
using System.Linq;
using NoiseProfileCPP;
using System.Drawing;
using ChromatixFramework;
using System.Windows;

/// <summary>
/// RegionData Class.
/// Wrapper class for holding region information
/// </summary>
namespace ABF
{
    /// <summary>
    /// One instance per triggered region; the wrapper held in m_Base and this object refer to each
    /// other.
    /// </summary>
    public class RegionData
    {
        //Wiki: ChromatixPlugins
        protected ABFBase m_Base;
        /// <summary>
        /// Output buffer for the native noise routine, filled by reference; every second entry
        /// becomes one standard deviation.
        /// </summary>
        protected UInt32[] m_Noise_Variance;
        protected RalnoZa.ChromatixImage m_Image = null;
        protected RalnoZa.ChromatixImage m_ImageBrightForLowLightGain = null; // For low light gain algorithm
        /// <summary>
        /// Bit depth the image is converted to before measurement; both supported targets set 12.
        /// </summary>
        protected ushort m_bpp;
        protected RalnoZa.Parameter m_CurrentRegionParameter;

        private String m_FilePath;
        private UInt32 m_ID;
        private int m_RegionIdx;

        protected float[] m_oldRed;
        protected float[] m_oldGreen;
        protected float[] m_oldBlue;
        protected float[] m_newRed;
        protected float[] m_newGreen;
        protected float[] m_newBlue;


        /// <summary>
        /// Constructor.
        /// </summary>
        public RegionData()
        {
            m_Base = null;
            // Sized 129 so that sampling the even indices 0, 2, ..., 128 yields exactly the 65
            // values BaseCalculateNoiseProfile returns.
            m_Noise_Variance = new UInt32[129];
            m_Image = null;
            m_ImageBrightForLowLightGain = null;
            m_bpp = 12;
            m_CurrentRegionParameter = null;
            m_FilePath = null;
            m_ID = 0;
            m_RegionIdx = 0;

            m_oldRed = new float[6]; // 6 = 2 * 3; 2 sets of control points, 3 controls points. Based off of lut.hdx.
            m_oldGreen = new float[6];
            m_oldBlue = new float[6];
            m_newRed = new float[6];
            m_newGreen = new float[6];
            m_newBlue = new float[6];
        }  // Constructors


        /// <summary>
        /// variable name: Image
        /// This function gets and sets the associated image with the object who is this child.
        /// </summary>
        public RalnoZa.ChromatixImage Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
                // A null image leaves the previous file path in place, so FilePath can still name
                // an image that is no longer held.
                if (m_Image != null)
                {
                    m_FilePath = m_Image.FilePath;
                }
            }
        } // Image


        /// <summary>
        /// variable name: ImageBrightForLowLightGain
        /// This function gets and sets the bright image used by the low light gain algorithm
        /// </summary>
        public RalnoZa.ChromatixImage ImageBrightForLowLightGain
        {
            get
            {
                return m_ImageBrightForLowLightGain;
            }
            set
            {
                m_ImageBrightForLowLightGain = value;
            }
        } // ImageBrightForLowLightGain


        /// <summary>
        /// variable name: FilePath
        /// This function gets and sets the corresponding file path
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_FilePath;
            }
            set
            {
                // Set independently of Image; RestoreSession restores this path without loading
                // any image.
                m_FilePath = value;
            }
        } // FilePath


        /// <summary>
        /// variable name: Region
        /// This function gets and sets the ABF for the ISP version specified in the build target
        /// </summary>
        public ABFBase Region
        {
            get
            {
                return m_Base;
            }
            set
            {
                m_Base = value;
            }
        } // Region baseclass - Currently the ABF base class based off of target


        /// <summary>
        /// variable name: ID
        /// This function gets and sets the unsigned int ID
        /// </summary>
        public uint ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        } // ID


        /// <summary>
        /// variable name: RegionIDx
        /// This function gets and sets the int RegionID associated with the triggered region
        /// </summary>
        public int RegionIdx
        {
            get
            {
                return m_RegionIdx;
            }
            set
            {
                m_RegionIdx = value;
            }
        } // RegionIdx

        /// <summary>
        /// These six properties hand out the arrays themselves, not copies. A replacement of
        /// another length would still be saved, but RestoreSession's length check would reject it.
        /// </summary>
        public float[] SDOldRed
        {
            get { return m_oldRed; }
            set { m_oldRed = value; }
        }

        public float[] SDOldGreen
        {
            get { return m_oldGreen; }
            set { m_oldGreen = value; }
        }

        public float[] SDOldBlue
        {
            get { return m_oldBlue; }
            set { m_oldBlue = value; }
        }

        public float[] SDNewRed
        {
            get { return m_newRed; }
            set { m_newRed = value; }
        }

        public float[] SDNewGreen
        {
            get { return m_newGreen; }
            set { m_newGreen = value; }
        }

        public float[] SDNewBlue
        {
            get { return m_newBlue; }
            set { m_newBlue = value; }
        }


        /// <summary>Sets the current trigger parameter for the given block.</summary>
        public void SetCurrentTriggerParameter(Parameter p, string blockName)
        {
            // A null parameter is ignored, and the previous wrapper, parameter and bit depth stay
            // in effect.
            if (p == null)
                return;

            // Matching ignores case, so "ABF40" selects the abf40 wrapper. Any other name throws
            // NotSupportedException and leaves the earlier state unchanged.
            switch (blockName.ToLower())
            {
                case "abf34":
                    // Passing this lets the wrapper call BaseCalculateNoiseProfile; the reserve
                    // set comes from the trigger parameter itself.
                    m_Base = new ABF.ABF340(this, p, p.ReserveParameter);
                    m_CurrentRegionParameter = p;
                    m_bpp = 12;
                    break;
                case "abf40":
                    m_Base = new ABF.ABF400(this, p, p.ReserveParameter);
                    m_CurrentRegionParameter = p;
                    m_bpp = 12;
                    break;
                default:
                    throw new NotSupportedException(blockName);
            } // switch (blockName.ToLower())
        }  // SetCurrentTriggerParameter


        /// <summary>
        /// SaveSession
        /// Saves the Session for all the blocks depending on the file path
        /// </summary>
        public void SaveSession(IValueStore session, string pipeline, string moduleName, string setName)
        {
            // Each key is the field name, and RestoreSession reads back the same names, so
            // renaming one here needs the same change there.
            session.SetValue<int>("", pipeline, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            session.SetValue<uint>("", pipeline, moduleName, setName, "m_ID", m_ID);
            session.SetValue<ushort>("", pipeline, moduleName, setName, "m_bpp", m_bpp);
            session.SetValue<string>("", pipeline, moduleName, setName, "m_FilePath", m_FilePath);

            // Each float is boxed into an object array for the store's array setter.
            session.SetValueArray("", pipeline, moduleName, setName, "m_oldRed", m_oldRed.Cast<object>().ToArray());
            session.SetValueArray("", pipeline, moduleName, setName, "m_oldGreen", m_oldGreen.Cast<object>().ToArray());
            session.SetValueArray("", pipeline, moduleName, setName, "m_oldBlue", m_oldBlue.Cast<object>().ToArray());
            session.SetValueArray("", pipeline, moduleName, setName, "m_newRed", m_newRed.Cast<object>().ToArray());
            session.SetValueArray("", pipeline, moduleName, setName, "m_newGreen", m_newGreen.Cast<object>().ToArray());
            session.SetValueArray("", pipeline, moduleName, setName, "m_newBlue", m_newBlue.Cast<object>().ToArray());
            PrintDebugInfo();
        } // SaveSession()


        /// <summary>
        /// RestoreSession
        /// Restore the Session for all the blocks depending on the file path
        /// </summary>
        public void RestoreSession(IValueStore session, string pipeline, string moduleName, string setName)
        {
            // The current value is passed as the default, so a key missing from the session leaves
            // that field as it was.
            m_RegionIdx = session.GetValue<Int32>("", pipeline, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            m_ID = session.GetValue<uint>("", pipeline, moduleName, setName, "m_ID", m_ID);
            m_bpp = session.GetValue<ushort>("", pipeline, moduleName, setName, "m_bpp", m_bpp);
            m_FilePath = session.GetValue<string>("", pipeline, moduleName, setName, "m_FilePath", m_FilePath);

            float[] tempOldRed = new float[6];
            float[] tempOldGreen = new float[6];
            float[] tempOldBlue = new float[6];
            float[] tempNewRed = new float[6];
            float[] tempNewGreen = new float[6];
            float[] tempNewBlue = new float[6];

            tempOldRed = session.GetValueArray<float>("", pipeline, moduleName, setName, "m_oldRed");
            tempOldGreen = session.GetValueArray<float>("", pipeline, moduleName, setName, "m_oldGreen");
            tempOldBlue = session.GetValueArray<float>("", pipeline, moduleName, setName, "m_oldBlue");
            tempNewRed = session.GetValueArray<float>("", pipeline, moduleName, setName, "m_newRed");
            tempNewGreen = session.GetValueArray<float>("", pipeline, moduleName, setName, "m_newGreen");
            tempNewBlue = session.GetValueArray<float>("", pipeline, moduleName, setName, "m_newBlue");

            // The six arrays are adopted together only when each has exactly 6 entries. If any
            // differs, all current arrays are kept, so old and new control points are never mixed.
            if (tempOldRed.Length == 6 && tempOldGreen.Length == 6 && tempOldBlue.Length == 6 && 
                tempNewRed.Length == 6 && tempNewGreen.Length == 6 && tempNewBlue.Length == 6)
            {
                m_oldRed = tempOldRed;
                m_oldGreen = tempOldGreen;
                m_oldBlue = tempOldBlue;
                m_newRed = tempNewRed;
                m_newGreen = tempNewGreen;
                m_newBlue = tempNewBlue;
            }
            PrintDebugInfo();

        } // RestoreSession()


        /// <summary>PrintDebugInfo</summary>
        public void PrintDebugInfo()
        {
            ChromatixFramework.ChromatixMain.Log("ABF, PrintDebugInfo.");
            // Logs the region index and ID after each save and restore.
            ChromatixFramework.ChromatixMain.Log(string.Format("{0} = {1}, {2} = {3}", "m_RegionIdx", m_RegionIdx, "m_ID", m_ID));
        }

        public bool BaseCalculateNoiseProfile(out float[] noiseSTD)
        {
            // Allocated before any check, so the out value is a 65-entry zero array even when
            // false is returned.
            noiseSTD = new float[65];

            // Without an image nothing is measured and no bit depth conversion is attempted.
            if (m_Image == null)
            {
                return false;
            }

            // Transform image data to 12bpp to align with everything else
            int orgBPP = m_Image.First.BPP;
            try
            {
                // Converts the image in place to m_bpp. Each exit after this point converts back
                // to orgBPP so the caller's image keeps its original depth.
                if (m_Image.ConvertToBPP(m_bpp) == true)
                {
                    ChromatixImageData firstImageData = m_Image.GetFirstChromatixImageData();

                    if (firstImageData == null)
                    {
                        m_Image.ConvertToBPP((ushort)orgBPP);
                        return false;
                    }

                    // The Macbeth rectangles mark the patches the native routine samples; without
                    // them the measurement ends with false.
                    Rect[] macbeth = firstImageData.Macbeth;
                    if (macbeth == null)
                    {
                        m_Image.ConvertToBPP((ushort)orgBPP);
                        return false;
                    }

                    // Starts at the count sentinel. The switch below either assigns a real format
                    // or returns, so the sentinel never reaches the native call.
                    BAYER_FORMAT bayerF = BAYER_FORMAT.NUM_BAYER_FORMATS;

                    BayerPattern rawBayerPattern = firstImageData.SensorData.Pattern;

                    // Maps the sensor pattern onto the native library's enum for the same four
                    // layouts; any other pattern ends the measurement with false.
                    switch (rawBayerPattern)
                    {
                        case BayerPattern.BGGR:
                            bayerF = BAYER_FORMAT.BGGR;
                            break;
                        case BayerPattern.GBRG:
                            bayerF = BAYER_FORMAT.GBRG;
                            break;
                        case BayerPattern.GRBG:
                            bayerF = BAYER_FORMAT.GRBG;
                            break;
                        case BayerPattern.RGGB:
                            bayerF = BAYER_FORMAT.RGGB;
                            break;
                        default:
                            m_Image.ConvertToBPP((ushort)orgBPP);
                            return false;                            
                    }

                    System.Drawing.Rectangle[] regions = new Rectangle[macbeth.Length];
                    for (int i = 0; i < macbeth.Length; i++)
                    {
                        // The casts truncate toward zero, so a patch at X 10.7 with width 20.9
                        // becomes X 10, width 20.
                        regions[i] = new Rectangle((int)macbeth[i].X, (int)macbeth[i].Y, (int)macbeth[i].Width, (int)macbeth[i].Height);
                    }

                    // The native call fills m_Noise_Variance by reference from the first channel's
                    // data and the cropped channel size.
                    if (NoiseProfileCPP.NoiseProfileCPP.CalculateNoiseProfile(firstImageData.Ch0Data, firstImageData.ChannelCropWidth,
                    firstImageData.ChannelCropHeight, bayerF, regions, ref m_Noise_Variance) == true)
                    {
                        int i = 0;
                        // Takes the even indices 0, 2, ..., 128, which is 65 entries, and stores
                        // each square root in order; a variance of 400 gives a deviation of 20.
                        for (int x = 0; x < m_Noise_Variance.Length; x += 2)
                        { //Every 2nd one.
                            noiseSTD[i++] = (float)Math.Sqrt(m_Noise_Variance[x]); //Standard Deviation.
                        }
                        m_Image.ConvertToBPP((ushort)orgBPP);

                        return true;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
            // Reached when the conversion or the native call fails; the image is still converted
            // back before false is returned.
            m_Image.ConvertToBPP((ushort)orgBPP);
            
            return false;
        }

    }  //class RegionData
}
