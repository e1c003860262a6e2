/*
 * Holds one camera sensor's raw-image description and moves it between a line-based text file, an
 * XML document and the application settings. The description covers frame timing, gain limits,
 * full and cropped geometry, bit depth and packing, Bayer pattern, black levels, per-channel
 * gains, orientation and the phase-detect pixel layout. FromFile picks the text or XML reader by
 * file extension, asking with a dialog when no name is given, and can then write everything to
 * Settings.Instance under the SensorData keys that the constructor reads back. Every property
 * setter goes through OnPropertyChanged, which raises PropertyChanged and also rewrites all
 * settings when both m_updateRegistry and m_updateSensorDataSave are set. FromFile, FromTxtFile
 * and FromXMLFile clear m_updateRegistry while they assign properties and set it again afterwards,
 * so a load does not trigger a settings write per field. ToXMLFile writes the SensorInformation
 * layout that ReadSensorInfoXML reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;

namespace RalnoZa
{
    /// <summary>
    /// Class that contains information about a particular sensor
    /// </summary>
    [Serializable]
    public class SensorData : CloneBase<SensorData>, INotifyPropertyChanged
    {
        #region members
        // flag to indicate whether to update registry settings
        private bool m_updateRegistry;

        // flag to indicate whether to update SensorDataSave with new sensor data
        private bool m_updateSensorDataSave;

        // sensor max frame rate
        private double m_maxFPS;

        // min gain
        private double m_minGain;

        // max gain
        private double m_maxGain;

        // max gain after linear AFR
        private double m_maxGainAfterLFR;

        // sensor red gain
        private double m_redGain;

        // sensor blue gain
        private double m_blueGain;

        // sensor green even gain
        private double m_greenEvenGain;

        // sensor green odd gain
        private double m_greenOddGain;

        // image width (full resolution)
        private int m_width;

        // image height (full resolution)
        private int m_height;

        // number of pixels on each line (bytes per pixel may not be one)
        private int m_stride;

        // bytes per pixel
        private int m_bpp;

        // minimum number of lines to transmit before frame length
        private int m_minLineCount;

        // number of lines in a frame
        private int m_frameLengthLines;

        // minimum vertical blanking
        private int m_minVerticalblanking;

        // upper exposure limit, which equals frame length minus two for frame time limits
        private int m_maxLineCount;

        // crop (or margin) from top
        private int m_cropTop;

        // crop (or margin) from bottom
        private int m_cropBottom;

        // crop (or margin) from left
        private int m_cropLeft;

        // crop (or margin) from right
        private int m_cropRight;

        // black level
        private int m_blacklevel;

        // black level under lowlight conditions
        private int m_blacklevelLowlight;

        // black level under bright light conditions
        private int m_blacklevelBrightLight;

        // bayer pattern
        private BayerPattern m_pattern;

        // quad CFA flag
        private bool m_quadCFA;

        // pack format
        private PackFormat m_pack;

        // image rotation
        private ImageRotate m_rotate;

        // image flip
        private ImageFlip m_flip;

        // PDAF
        private int m_PDAFOffsetH;
        /// <summary>
        /// Vertical PDAF offset. Together with m_PDAFOffsetH and the map, it decides PDAFSensor and
        /// whether AddPDAFToXML writes any PDAF data.
        /// </summary>
        private int m_PDAFOffsetV;
        /// <summary>
        /// Width and height of one PDAF block, filled by the text reader's PD section or by either
        /// XML reader.
        /// </summary>
        private int m_PDAFBlockWidth;
        private int m_PDAFBlockHeight;
        /// <summary>
        /// Number of PDAF blocks across and down. In the text format they come after the pixel
        /// entries, and in XML from the block count tags.
        /// </summary>
        private int m_PDAFBlockCountH;
        private int m_PDAFBlockCountV;
        /// <summary>
        /// Phase-detect pixel positions inside one block. The list is created once and only cleared
        /// and refilled by the loaders, so the PDAFMap property hands out this same object, and
        /// PDAFPixelCount is its Count.
        /// </summary>
        private List<PDAFMap> m_PDAFmap = new List<PDAFMap>();
        private int m_copyrightStart;
        private int m_copyrightEnd;

        #endregion

        #region constructor (new class instance)

        /// <summary>
        /// Constructor, which reads the settings from the registry when requested,
        /// otherwise initializes the members from the given values and zero.
        /// </summary>
        public SensorData(bool useRegistry, int width = 0, int height = 0, int bpp = 0, bool updateSensorDataSave = false)
        {
            // Set before any property use so that later setters may save settings. The assignments
            // in this constructor go to fields directly, so they raise no notifications and cause
            // no saves.
            m_updateRegistry = true;
            // Only the constructor sets this, so when it is false no setter ever writes settings
            // for this instance.
            m_updateSensorDataSave = updateSensorDataSave;

            // With useRegistry the width, height and bpp arguments are ignored. Each value comes
            // from the SensorData settings key of the same name, defaulting to zero except BPP
            // (8), Pattern (BGGR), QuadCFA (false), Pack (Unpacked) and no rotation or flip. PDAF
            // values stay empty because they are not kept in settings.
            if (useRegistry)
            {
                // read from registry
                m_maxFPS = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "MaxFPS", 0);
                m_minGain = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "MinGain", 0);
                m_maxGain = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "MaxGain", 0);
                m_maxGainAfterLFR = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "MaxGainAfterLFR", 0);
                m_width = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "Width", 0);
                m_height = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "Height", 0);
                m_stride = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "Stride", 0);
                m_bpp = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "BPP", 8);
                m_minLineCount = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "MinLineCount", 0);
                m_frameLengthLines = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "FrameLengthLines", 0);
                m_maxLineCount = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "MaxLineCount", 0);
                m_minVerticalblanking = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "MinVerticalBlanking", 0);
                m_cropTop = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "CropTop", 0);
                m_cropBottom = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "CropBottom", 0);
                m_cropLeft = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "CropLeft", 0);
                m_cropRight = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "CropRight", 0);
                m_blacklevel = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "Blacklevel", 0);
                m_blacklevelLowlight = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "BlacklevelLowlight", 0);
                m_blacklevelBrightLight = Settings.Instance.GetValue<int>(null, null, null, "SensorData", "BlacklevelBrightLight", 0);
                m_redGain = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "RedGain", 0);
                m_blueGain = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "BlueGain", 0);
                m_greenEvenGain = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "GreenEvenGain", 0);
                m_greenOddGain = Settings.Instance.GetValue<double>(null, null, null, "SensorData", "GreenOddGain", 0);
                m_pattern = Settings.Instance.GetValue<BayerPattern>(null, null, null, "SensorData", "Pattern", BayerPattern.BGGR);
                m_quadCFA = Settings.Instance.GetValue<bool>(null, null, null, "SensorData", "QuadCFA", false);
                m_pack = Settings.Instance.GetValue<PackFormat>(null, null, null, "SensorData", "Pack", PackFormat.Unpacked);
                m_rotate = Settings.Instance.GetValue<ImageRotate>(null, null, null, "SensorData", "Rotate", ImageRotate.None);
                m_flip = Settings.Instance.GetValue<ImageFlip>(null, null, null, "SensorData", "Flip", ImageFlip.None);
            }
            else
            {
                // Without settings only width, height and bpp come from the arguments. Pattern is
                // Unknown, so Valid stays false until a pattern is loaded or set, and the
                // per-channel gains and PDAF fields keep their default zero.
                m_maxFPS = 0;
                m_minGain = 0;
                m_maxGain = 0;
                m_maxGainAfterLFR = 0;
                m_width = width;
                m_height = height;
                m_stride = 0;
                m_bpp = bpp;
                m_minLineCount = 0;
                m_frameLengthLines = 0;
                m_maxLineCount = 0;
                m_minVerticalblanking = 0;
                m_cropTop = 0;
                m_cropBottom = 0;
                m_cropLeft = 0;
                m_cropRight = 0;
                m_blacklevel = 0;
                m_blacklevelLowlight = 0;
                m_blacklevelBrightLight = 0;
                m_pattern = BayerPattern.Unknown;
                m_quadCFA = false;
                m_pack = PackFormat.Unpacked;
                m_rotate = ImageRotate.None;
                m_flip = ImageFlip.None;
            }
        }
        #endregion

        /// <summary>
        /// This function compares 2 SensorData values, reference or struct, for equality.
        /// </summary>
        /// <param name="lhs">left hand side value (optional, can be null).</param>
        /// <param name="rhs">right hand side value (optional, can be null).</param>
        /// <returns>
        /// Returns true if both are null, or if both are not null and the values are equal.
        /// Otherwise, it returns false.
        /// </returns>
        public static bool Equals(SensorData lhs, SensorData rhs)
        {
            // When either side is null the result is true only if both are, so two nulls compare
            // equal and null never equals an instance.
            if (lhs == null || rhs == null)
            {
                return (lhs == null) && (rhs == null);
            }

            // Both sides are present, so the instance override decides, comparing field by field.
            return lhs.Equals(rhs);
        }

        /// <summary>
        /// This function compares 2 PDAF map values for equality.
        /// </summary>
        /// <param name="lhs">left hand side PDAF map value</param>
        /// <param name="rhs">right hand side PDAF map value</param>
        /// <returns>
        /// Returns true if both PDAF map value are the same.
        /// Otherwise, it returns false.
        /// </returns>
        public bool ComparePDAFMap(List<PDAFMap> lhs, List<PDAFMap> rhs)
        {
            // Starts false so that two lists of different length are unequal without looking at
            // any entry.
            bool equals = false;
            if (lhs == null || rhs == null)
            {
                return (lhs == null) && (rhs == null);
            }
            else if (lhs.Count == rhs.Count)
            {
                equals = true;
                // The loop stops at the first lhs entry that has no rhs entry with the same
                // xOffset, yOffset and location. The search is by membership, so order does not
                // matter: lhs {(0,1,left),(2,3,right)} and rhs {(2,3,right),(0,1,left)} give true,
                // and two empty lists are equal.
                for (int i = 0; equals && i < lhs.Count; i++)
                {
                    equals = rhs.FindIndex(x => x.xOffset == lhs[i].xOffset && x.yOffset == lhs[i].yOffset && x.location == lhs[i].location) >= 0;
                }
            }

            return equals;
        }

        /// <summary>
        /// Field-wise equality on the geometry, timing, gain, black-level, format, orientation and
        /// PDAF values, with the pixel map going through ComparePDAFMap. Doubles are compared with
        /// exact ==, and a null or non-SensorData argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            SensorData a = obj as SensorData;
            return a != null && (m_width == a.m_width &&
                                 m_height == a.m_height &&
                                 m_stride == a.m_stride &&
                                 m_bpp == a.m_bpp &&
                                 m_minLineCount == a.m_minLineCount &&
                                 m_frameLengthLines == a.m_frameLengthLines &&
                                 m_maxLineCount == a.m_maxLineCount &&
                                 m_cropTop == a.m_cropTop &&
                                 m_cropBottom == a.m_cropBottom &&
                                 m_cropLeft == a.m_cropLeft &&
                                 m_cropRight == a.m_cropRight &&
                                 m_blacklevel == a.m_blacklevel &&
                                 m_blacklevelLowlight == a.m_blacklevelLowlight &&
                                 m_blacklevelBrightLight == a.m_blacklevelBrightLight &&
                                 m_maxFPS == a.m_maxFPS &&
                                 m_minGain == a.m_minGain &&
                                 m_maxGain == a.m_maxGain &&
                                 m_maxGainAfterLFR == a.m_maxGainAfterLFR &&
                                 m_redGain == a.m_redGain &&
                                 m_blueGain == a.m_blueGain &&
                                 m_greenEvenGain == a.m_greenEvenGain &&
                                 m_greenOddGain == a.m_greenOddGain &&
                                 m_pattern == a.m_pattern &&
                                 m_quadCFA == a.m_quadCFA &&
                                 m_pack == a.m_pack &&
                                 m_rotate == a.m_rotate &&
                                 m_flip == a.m_flip &&
                                 m_PDAFOffsetH == a.m_PDAFOffsetH &&
                                 m_PDAFOffsetV == a.m_PDAFOffsetV &&
                                 m_PDAFBlockWidth == a.m_PDAFBlockWidth &&
                                 m_PDAFBlockHeight == a.m_PDAFBlockHeight &&
                                 m_PDAFBlockCountH == a.m_PDAFBlockCountH &&
                                 m_PDAFBlockCountV == a.m_PDAFBlockCountV &&
                                 ComparePDAFMap(m_PDAFmap, a.m_PDAFmap));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// This function extracts sensor information from a sensor information file (text or XML)
        /// </summary>
        /// <param name="sdFileName">filename, or null to ask the user for one</param>
        /// <param name="updateRegistry">whether to save the settings to the registry afterwards</param>
        /// <returns>returns true if extraction is successful</returns>
        public bool FromFile(string sdFileName, bool updateRegistry = true)
        {
            bool ret = false;

            // Cleared so the setters used while parsing do not each rewrite the settings.
            // FromXMLFile and FromTxtFile set it back to true when they finish.
            m_updateRegistry = false;

            // A null name opens a file dialog that offers .txt and .xml files. A non-null name is
            // used exactly as given.
            if (sdFileName == null)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "Select a Sensor Driver Information file";
                dialog.Filter = "Sensor Info Files (*.txt;*.xml)|*.txt;*.xml|All Files (*.*)|*.*";
                // ShowDialog returns a nullable bool, and null or false is taken as cancel. Cancel
                // restores the flag and returns false without touching any value or settings.
                if (!(dialog.ShowDialog() ?? false))
                {
                    m_updateRegistry = true;
                    return false;
                }
                sdFileName = dialog.FileName;
            }

            if (sdFileName != null)
            {
                // The extension test is case-insensitive, so .xml or .XML goes to the XML reader,
                // while any other extension, or none, goes to the line-based text reader.
                if (Path.GetExtension(sdFileName).ToLower() == ".xml")
                {
                    ret = FromXMLFile(sdFileName);
                }
                else
                {
                    ret = FromTxtFile(sdFileName);
                }
            }

            // save the settings to the registry
            if (updateRegistry)
            {
                // Runs whether or not parsing succeeded, so a partial read is still saved along
                // with the values it did set.
                SaveToRegistry();
            }

            return ret;
        }

        public bool FromTxtFile(string sdFileName)
        {
            bool ret = false;

            // Same guard as in FromFile, so this method can also be called on its own.
            m_updateRegistry = false;

            // find and open the line (skip comment)
            StreamReader reader = new StreamReader(sdFileName);
            // Values are read in a fixed order: max FPS, min line count, frame length lines, max
            // line count, min gain, max gain, max gain after LFR, width, height, Bayer pattern,
            // BPP, pack format, the four crops and the three black levels, then an optional PD
            // block. Each step is chained with ret &&, so after the first failure no further value
            // lines are read, and properties already set keep their new values.
            try
            {
                double dVal = 0;
                int iVal = 0;

                // maxfps
                ret = double.TryParse(GetValue(reader), out dVal);
                // A value is copied to its property only when its line parsed; otherwise the
                // property keeps whatever it held before.
                if (ret)
                {
                    this.MaxFPS = dVal;
                }

                // min line count
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.MinLineCount = iVal;
                }

                // framelengthline count
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.FrameLengthLines = iVal;
                }

                // max line count
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.MaxLineCount = iVal;
                }

                // min gain
                ret = ret && double.TryParse(GetValue(reader), out dVal);
                if (ret)
                {
                    this.MinGain = dVal;
                }

                // max gain
                ret = ret && double.TryParse(GetValue(reader), out dVal);
                if (ret)
                {
                    this.MaxGain = dVal;
                }

                // max gain after lfr
                ret = ret && double.TryParse(GetValue(reader), out dVal);
                if (ret)
                {
                    this.MaxGainAfterLFR = dVal;
                }

                // width
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.FullWidth = iVal;
                }

                // height
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.FullHeight = iVal;
                }

                // bayer pattern starts with a quote
                string sVal = GetValue(reader);

                bool bFound = false;
                // GetValue lowercases the line, so the text is uppercased before it is compared
                // with each enum name; for example 'bggr' matches BayerPattern.BGGR. If no name
                // matches, Pattern keeps its value and ret becomes false.
                foreach (BayerPattern v in Enum.GetValues(typeof(BayerPattern)))
                {
                    if (sVal.ToUpper() == v.ToString())
                    {
                        this.Pattern = v;
                        bFound = true;
                        break;
                    }
                }
                ret &= bFound;


                // bpp
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    // BPP value
                    this.BPP = iVal;
                }

                // pack format
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                // Only 0, 1 or 2 are cast to PackFormat. Any other number leaves Pack unchanged
                // and does not count as a failure.
                if (ret && ((iVal >= 0) && (iVal <= 2)))
                {
                    this.Pack = (PackFormat)iVal;
                }

                // crop top
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.CropTop = iVal;
                }

                // crop bottom
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.CropBottom = iVal;
                }

                // crop left
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.CropLeft = iVal;
                }

                // crop right
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.CropRight = iVal;
                }

                // blacklevel
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.Blacklevel = iVal;
                }

                // blacklevel lowlight
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.BlacklevelLowlight = iVal;
                }

                // blacklevel brightlight
                ret = ret && int.TryParse(GetValue(reader), out iVal);
                if (ret)
                {
                    this.BlacklevelBrightLight = iVal;
                }

                // skip a line
                m_PDAFmap.Clear();
                // After the black levels, the next raw line, read without comment skipping,
                // decides whether a PD section follows: it must contain 'PD Pixel Native Pattern'
                // in any letter case. The map was cleared just before, so a file without that line
                // leaves the map empty while the PDAF offsets, block sizes and counts keep their
                // previous values.
                sVal = reader.ReadLine();
                if (sVal != null && sVal.ToLower().Contains("PD Pixel Native Pattern".ToLower()))
                {
                    // pd rows
                    int rowCount = 0;

                    // pd offset h
                    ret = ret && GetPDAFValue(reader, out iVal);
                    if (ret)
                    {
                        // store it in the PD offset h member
                        this.PDAFOffsetH = iVal;
                    }

                    // pd offset v
                    ret = ret && GetPDAFValue(reader, out iVal);
                    if (ret)
                    {
                        this.PDAFOffsetV = iVal;
                    }

                    // block rows
                    ret = ret && GetPDAFValue(reader, out iVal);
                    // The third PD value is the number of pixel entries that follow. It is held
                    // only in rowCount and bounds the loop below.
                    if (ret)
                    {
                        rowCount = iVal;
                    }

                    // block width
                    ret = ret && GetPDAFValue(reader, out iVal);
                    if (ret)
                    {
                        this.PDAFBlockWidth = iVal;
                    }

                    // block height
                    ret = ret && GetPDAFValue(reader, out iVal);
                    if (ret)
                    {
                        this.PDAFBlockHeight = iVal;
                    }

                    int x;
                    int y;
                    string location = "";
                    // Reads rowCount pixel entries, each parsed by GetPDAFPixelLocation. A failed
                    // entry adds nothing to the map and does not change ret.
                    for (int i = 0; i < rowCount; i++)
                    {
                        if (GetPDAFPixelLocation(reader, out x, out y, out location))
                        {
                            PDAFMap map = new PDAFMap();
                            map.xOffset = x;
                            map.yOffset = y;
                            map.location = location;
                            m_PDAFmap.Add(map);
                        }
                    }

                    // block columns
                    ret = ret && GetPDAFValue(reader, out iVal);
                    // After the pixel entries come the horizontal and then the vertical block
                    // count.
                    if (ret)
                    {
                        this.PDAFBlockCountH = iVal;
                    }

                    // block rows
                    ret = ret && GetPDAFValue(reader, out iVal);
                    if (ret)
                    {
                        this.PDAFBlockCountV = iVal;
                    }
                }

                // close the file
                reader.Close();
            }
            catch (Exception)
            {
                // treat as a failed read
                ret = false;
            }

            // Restored even when reading failed or threw, so later setters save settings again if
            // m_updateSensorDataSave is set.
            m_updateRegistry = true;

            return ret;
        }

        /// <summary>
        /// Looks up a direct child by name with Find and converts its text with Utilities.Convert;
        /// a missing child gives defaultVal. The default's type also fixes T, which is why callers
        /// pass 0.0 for double properties and 0 for int ones.
        /// </summary>
        private T GetXMLValue<T>(XMLValue parent, string name, T defaultVal)
        {
            T value = defaultVal;
            XMLValue xv = parent.Find(name);
            if (xv != null)
            {
                value = Utilities.Convert<T>(xv.Value);
            }
            return value;
        }

        /// <summary>
        /// Fills the properties from a SensorInformation element. Missing children give zero,
        /// false, Unpacked or left, except QuadCFA, which keeps its current value. Returns false
        /// for a null element or an unrecognised BayerPattern, but all other values are still
        /// assigned.
        /// </summary>
        public bool ReadSensorInfoXML(XMLValue si)
        {
            bool ret = false;
            if (si != null)
            {
                ret = true;

                // Each assignment goes through a property setter and raises its own notification.
                // When called from FromXMLFile, the cleared m_updateRegistry keeps these setters
                // from saving settings.
                this.MaxFPS = GetXMLValue(si, "MaxFPS", 0.0);
                this.MinLineCount = GetXMLValue(si, "MinLineCount", 0);
                this.FrameLengthLines = GetXMLValue(si, "FrameLengthLines", 0);
                this.MaxLineCount = GetXMLValue(si, "MaxLineCount", 0);
                this.MinVerticalBlanking = GetXMLValue(si, "MinVerticalBlanking", 0);
                this.MinGain = GetXMLValue(si, "MinGain", 0.0);
                this.MaxGain = GetXMLValue(si, "MaxGain", 0.0);
                // Here and for the image size the tag names differ from the property names:
                // MaxGainAfterLinearAFR, RawImageWidth and RawImageHeight. These match what
                // ToXMLFile writes.
                this.MaxGainAfterLFR = GetXMLValue(si, "MaxGainAfterLinearAFR", 0.0);
                this.FullWidth = GetXMLValue(si, "RawImageWidth", 0);
                this.FullHeight = GetXMLValue(si, "RawImageHeight", 0);
                this.Stride = GetXMLValue(si, "Stride", 0);

                // Read through the indexer rather than Find, then matched case-insensitively
                // against the enum names in the same way as the text reader.
                string sVal = si["BayerPattern"].Value;
                bool bFound = false;
                foreach (BayerPattern v in Enum.GetValues(typeof(BayerPattern)))
                {
                    if (sVal.ToUpper() == v.ToString())
                    {
                        this.Pattern = v;
                        bFound = true;
                        break;
                    }
                }
                ret &= bFound;

                // Assigned only when the tag is present, so without it the earlier QuadCFA value
                // stays.
                if (si.Find("QuadCFA") != null)
                {
                    this.QuadCFA = GetXMLValue(si, "QuadCFA", false);
                }
                this.BPP = GetXMLValue(si, "BPP", 0);

                // Parsed with Enum.TryParse, which accepts an enum name or numeric text. A missing
                // tag gives Unpacked, while a tag that fails to parse leaves pack at the enum's
                // zero value.
                PackFormat pack = PackFormat.Unpacked;
                XMLValue packFormatXml = si.Find("PackFormat");
                if (packFormatXml != null)
                {
                    Enum.TryParse(packFormatXml.Value, out pack);
                }
                this.Pack = pack;

                this.CropTop = GetXMLValue(si, "CropTop", 0);
                this.CropBottom = GetXMLValue(si, "CropBottom", 0);
                this.CropLeft = GetXMLValue(si, "CropLeft", 0);
                this.CropRight = GetXMLValue(si, "CropRight", 0);
                this.Blacklevel = GetXMLValue(si, "Blacklevel", 0);
                this.BlacklevelLowlight = GetXMLValue(si, "BlacklevelLowlight", 0);
                this.BlacklevelBrightLight = GetXMLValue(si, "BlacklevelBrightLight", 0);
                this.RedGain = GetXMLValue(si, "RedGain", 0.0);
                this.BlueGain = GetXMLValue(si, "BlueGain", 0.0);
                this.GreenEvenGain = GetXMLValue(si, "GreenEvenGain", 0.0);
                this.GreenOddGain = GetXMLValue(si, "GreenOddGain", 0.0);

                // PDPixels
                m_PDAFmap.Clear();
                // The setter ignores the assigned value and only raises the PDAFPixelCount and
                // PDAFSensor notifications, because the count is always the map's Count.
                this.PDAFPixelCount = 0;
                // Without PDPixelNativePattern the map stays empty, while the offsets, block sizes
                // and block counts keep their previous values.
                XMLValue pd = si.Find("PDPixelNativePattern");
                if (pd != null)
                {
                    PDAFBlockCountH = GetXMLValue(pd, "BlockHorizontalCount", 0);
                    PDAFBlockCountV = GetXMLValue(pd, "BlockVerticalCount", 0);

                    XMLValue pb = pd.Find("BlockPattern");
                    if (pb != null)
                    {
                        PDAFOffsetH = GetXMLValue(pb, "HorizontalOffset", 0);
                        PDAFOffsetV = GetXMLValue(pb, "VerticalOffset", 0);
                        this.PDAFBlockWidth = GetXMLValue(pb, "Width", 0);
                        this.PDAFBlockHeight = GetXMLValue(pb, "Height", 0);

                        // Each Pixel entry under PixelMap becomes one map item. A Location of
                        // 'left' in any case, or no Location at all, is stored as PDAF_LEFT_PIXEL;
                        // anything else is stored as PDAF_RIGHT_PIXEL.
                        XMLValue pix = pb.FromPath("PixelMap.Pixel");
                        if (pix != null)
                        {
                            for (int i = 0; i < pix.Count; i++)
                            {
                                XMLValue pi = pix[i];
                                PDAFMap map = new PDAFMap();
                                map.xOffset = GetXMLValue(pi, "X", 0);
                                map.yOffset = GetXMLValue(pi, "Y", 0);
                                map.location = (GetXMLValue(pi, "Location", "left").ToLower() == "left") ? "PDAF_LEFT_PIXEL" : "PDAF_RIGHT_PIXEL";
                                m_PDAFmap.Add(map);
                            }
                            // Assigned after the loop to raise the count and PDAFSensor
                            // notifications again now that the map is filled.
                            PDAFPixelCount = pix.Count;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads block counts, offsets, block size and pixel coordinates from a PDConfigData
        /// element. Returns true only when PDSensorNativePatternInfo and its PDBlockPattern both
        /// exist. If only the first exists, just the block counts change and the map is left as it
        /// was.
        /// </summary>
        public bool ReadPDConfigXML(XMLValue pd)
        {
            bool ret = false;
            if (pd != null)
            {
                XMLValue si = pd.Find("PDSensorNativePatternInfo");
                if (si != null)
                {
                    PDAFBlockCountH = GetXMLValue(si, "PDBlockCountHorizontal", 0);
                    PDAFBlockCountV = GetXMLValue(si, "PDBlockCountVertical", 0);

                    XMLValue pb = si.Find("PDBlockPattern");
                    if (pb != null)
                    {
                        PDAFOffsetH = GetXMLValue(pb, "PDOffsetHorizontal", 0);
                        PDAFOffsetV = GetXMLValue(pb, "PDVerticalOffset", 0);

                        // PDBlockDimensions is looked up on the pattern-info element rather than
                        // on PDBlockPattern, and it is optional; without it the block width and
                        // height keep their values.
                        XMLValue pixelDim = si.Find("PDBlockDimensions");
                        if (pixelDim != null)
                        {
                            this.PDAFBlockWidth = GetXMLValue(pixelDim, "Width", 0);
                            this.PDAFBlockHeight = GetXMLValue(pixelDim, "Height", 0);
                        }

                        XMLValue[] pix = pb.FindAll("PDPixelCoordinates");
                        m_PDAFmap.Clear();
                        for (int i = 0; i < pix.Length; i++)
                        {
                            XMLValue pi = pix[i];
                            PDAFMap map;
                            map = new PDAFMap();

                            // An entry's offsets are taken only when it has exactly two
                            // PDXCoordinate children, the first as x and the second as y. With any
                            // other count, the new map item keeps the offsets a fresh PDAFMap
                            // starts with.
                            XMLValue[] dim = pi.FindAll("PDXCoordinate");
                            if (dim.Length == 2)
                            {
                                map.xOffset = dim[0].IntValue;
                                map.yOffset = dim[1].IntValue;
                            }
                            // Shield text 'LEFTSHIELDED' in any case, or a missing tag, becomes
                            // PDAF_LEFT_PIXEL; any other text becomes PDAF_RIGHT_PIXEL.
                            map.location = (GetXMLValue(pi, "PDPixelShieldInformation", "LEFTSHIELDED").ToUpper() == "LEFTSHIELDED") ? "PDAF_LEFT_PIXEL" : "PDAF_RIGHT_PIXEL";
                            m_PDAFmap.Add(map);
                        }
                        // Raises the count and PDAFSensor notifications once the map is rebuilt.
                        PDAFPixelCount = pix.Length;
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns false without reading the element, so in FromXMLFile a file with a
        /// sensorDriverData section ends with a false result.
        /// </summary>
        public bool ReadSensorDriverXML(XMLValue sd)
        {
            return false;
        }

        /// <summary>
        /// Reads an XML file through XMLHelper and applies the SensorInformation, PDConfigData and
        /// sensorDriverData sections in that order, each only if present. ret is overwritten by
        /// every section found, so the result is that of the last one, and a file with none of them
        /// returns false.
        /// </summary>
        public bool FromXMLFile(string xmlFileName)
        {
            bool ret = false;

            m_updateRegistry = false;

            try
            {
                XMLFile f = XMLHelper.ReadXML(xmlFileName);
                if (f != null)
                {
                    XMLValue si = f.Find("SensorInformation");
                    if (si != null)
                    {
                        this.m_copyrightStart = f.CopyrightStart;
                        this.m_copyrightEnd = f.CopyrightEnd;

                        ret = ReadSensorInfoXML(si);
                    }

                    si = f.Find("PDConfigData");
                    if (si != null)
                    {
                        ret = ReadPDConfigXML(si);
                    }

                    si = f.Find("sensorDriverData");
                    if (si != null)
                    {
                        ret = ReadSensorDriverXML(si);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any exception is swallowed, leaving ret with the result of the last section that
            // finished. The flag is restored in either case.
            m_updateRegistry = true;

            return ret;
        }

        public bool ToXMLFile(string xmlFileName)
        {
            XMLFile doc = new XMLFile();
            doc.CopyrightStart = this.m_copyrightStart;
            doc.CopyrightEnd = this.m_copyrightEnd;

            XMLValue x = doc.Add("SensorInformation");
            if (x != null)
            {
                x.Add("MaxFPS", this.MaxFPS.ToString());
                x.Add("MinLineCount", this.MinLineCount.ToString());
                x.Add("FrameLengthLines", this.FrameLengthLines.ToString());
                x.Add("MaxLineCount", this.MaxLineCount.ToString());
                x.Add("MinGain", this.MinGain.ToString());
                x.Add("MaxGain", this.MaxGain.ToString());
                x.Add("MaxGainAfterLinearAFR", this.MaxGainAfterLFR.ToString());
                x.Add("MinVerticalBlanking", this.MinVerticalBlanking.ToString());
                x.Add("RawImageWidth", this.FullWidth.ToString());
                x.Add("RawImageHeight", this.FullHeight.ToString());
                x.Add("Stride", this.Stride.ToString());
                x.Add("BayerPattern", this.Pattern.ToString());
                x.Add("QuadCFA", this.QuadCFA.ToString());
                x.Add("BPP", this.BPP.ToString());
                x.Add("PackFormat", this.Pack.ToString());
                x.Add("CropLeft", this.CropLeft.ToString());
                x.Add("CropRight", this.CropRight.ToString());
                x.Add("CropTop", this.CropTop.ToString());
                x.Add("CropBottom", this.CropBottom.ToString());
                x.Add("RedGain", this.RedGain.ToString());
                x.Add("BlueGain", this.BlueGain.ToString());
                x.Add("GreenEvenGain", this.GreenEvenGain.ToString());
                x.Add("GreenOddGain", this.GreenOddGain.ToString());
                x.Add("Blacklevel", this.Blacklevel.ToString());
                x.Add("BlacklevelLowlight", this.BlacklevelLowlight.ToString());
                x.Add("BlacklevelBrightLight", this.BlacklevelBrightLight.ToString());

                // PDAF data is appended only when the sensor has any.
                AddPDAFToXML(x);
            }

            return XMLHelper.WriteXML(xmlFileName, doc);
        }

        /// <summary>
        /// Writes the PDPixelNativePattern layout that ReadSensorInfoXML reads back: offsets and
        /// block size inside BlockPattern, an optional PixelMap of Pixel entries, then the block
        /// counts after BlockPattern. The entry test matches PDAFSensor, so a sensor with zero
        /// offsets and an empty map gets no PDAF element.
        /// </summary>
        private void AddPDAFToXML(XMLValue xml)
        {
            // PDAF
            if ((this.m_PDAFOffsetH != 0) || (this.PDAFOffsetV != 0) || (this.m_PDAFmap.Count > 0))
            {
                XMLValue pd = xml.Add("PDPixelNativePattern");
                if (pd != null)
                {
                    XMLValue pb = pd.Add("BlockPattern");
                    if (pb != null)
                    {
                        pb.Add("HorizontalOffset", this.PDAFOffsetH.ToString());
                        pb.Add("VerticalOffset", this.PDAFOffsetV.ToString());
                        pb.Add("Width", this.PDAFBlockWidth.ToString());
                        pb.Add("Height", this.PDAFBlockHeight.ToString());

                        if (this.m_PDAFmap.Count > 0)
                        {
                            XMLValue map = pb.Add("PixelMap");
                            if (map != null)
                            {
                                XMLValue pix = map.Add("Pixel");
                                if (pix != null)
                                {
                                    // The Pixel node is flagged as an array, and each map entry is
                                    // added to it as a child named Pixel holding X, Y and
                                    // Location.
                                    pix.IsArray = true;

                                    foreach (PDAFMap p in this.m_PDAFmap)
                                    {
                                        XMLValue xy = pix.Add("Pixel");
                                        if (xy != null)
                                        {
                                            // A location containing PDAF_LEFT_PIXEL is written as
                                            // Left and all others as Right. The reader lowercases
                                            // this text and maps it back to the PDAF_ names.
                                            var loc = p.location.Contains("PDAF_LEFT_PIXEL") ? "Left" : "Right";
                                            xy.Add("X", p.xOffset.ToString());
                                            xy.Add("Y", p.yOffset.ToString());
                                            xy.Add("Location", loc);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    pd.Add("BlockHorizontalCount", this.PDAFBlockCountH.ToString());
                    pd.Add("BlockVerticalCount", this.PDAFBlockCountV.ToString());
                }
            }
        }

        # region properties

        /// <summary>
        /// True once the cropped size is positive and a Bayer pattern is known. Example: FullWidth
        /// 4000 with CropLeft 8 and CropRight 8 gives Width 3984, while crops summing to 4000 or
        /// more make the sensor invalid.
        /// </summary>
        public bool Valid
        {
            get { return this.Width > 0 && this.Height > 0 && this.Pattern != BayerPattern.Unknown; }
        }

        /// <summary>
        /// Marked not serialized, so handlers attached to an instance are left out when it is
        /// serialized through the [Serializable] attribute.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter from here on stores the value and calls OnPropertyChanged, which may also
        /// rewrite all settings. There is no equality check, so assigning the same value still
        /// notifies and, when enabled, saves.
        /// </summary>
        public double MaxFPS
        {
            get { return this.m_maxFPS; }

            set
            {
                this.m_maxFPS = value;
                this.OnPropertyChanged("MaxFPS");
            }
        }

        public int MinLineCount
        {
            get { return this.m_minLineCount; }

            set
            {
                this.m_minLineCount = value;
                this.OnPropertyChanged("MinLineCount");
            }
        }

        public int FrameLengthLines
        {
            get { return this.m_frameLengthLines; }

            set
            {
                this.m_frameLengthLines = value;
                this.OnPropertyChanged("FrameLengthLines");
                // MaxLineCountAtMaxFPS reads the same field, so both names are notified.
                this.OnPropertyChanged("MaxLineCountAtMaxFPS");
            }
        }

        /// <summary>
        /// A second name for FrameLengthLines: it uses the same field and raises the same two
        /// notifications.
        /// </summary>
        public int MaxLineCountAtMaxFPS
        {
            get { return this.m_frameLengthLines; }

            set
            {
                this.m_frameLengthLines = value;
                this.OnPropertyChanged("FrameLengthLines");
                this.OnPropertyChanged("MaxLineCountAtMaxFPS");
            }
        }

        public int MaxLineCount
        {
            get { return this.m_maxLineCount; }

            set
            {
                this.m_maxLineCount = value;
                this.OnPropertyChanged("MaxLineCount");
            }
        }

        public int MinVerticalBlanking
        {
            get { return this.m_minVerticalblanking; }

            set
            {
                this.m_minVerticalblanking = value;
                this.OnPropertyChanged("MinVerticalBlanking");
            }
        }

        public double MinGain
        {
            get { return this.m_minGain; }

            set
            {
                this.m_minGain = value;
                this.OnPropertyChanged("MinGain");
            }
        }

        public double MaxGain
        {
            get { return this.m_maxGain; }

            set
            {
                this.m_maxGain = value;
                this.OnPropertyChanged("MaxGain");
            }
        }

        public double MaxGainAfterLFR
        {
            get { return this.m_maxGainAfterLFR; }

            set
            {
                this.m_maxGainAfterLFR = value;
                this.OnPropertyChanged("MaxGainAfterLFR");
            }
        }

        /// <summary>
        /// Uncropped width; the Width property subtracts the left and right crops from it.
        /// </summary>
        public int FullWidth
        {
            get { return this.m_width; }

            set
            {
                this.m_width = value;
                this.OnPropertyChanged("FullWidth");
            }
        }

        public int FullHeight
        {
            get { return this.m_height; }

            set
            {
                this.m_height = value;
                this.OnPropertyChanged("FullHeight");
            }
        }

        /// <summary>
        /// Derived from FullWidth minus the left and right crops, with no change notification of
        /// its own. It reaches zero or below when the crops cover the full width.
        /// </summary>
        public int Width
        {
            get { return this.FullWidth - this.CropLeft - this.CropRight; }
        }

        /// <summary>
        /// Same rule for height: FullHeight 3000 with CropTop 4 and CropBottom 4 gives 2996.
        /// </summary>
        public int Height
        {
            get { return this.FullHeight - this.CropTop - this.CropBottom; }
        }

        public int Stride
        {
            get { return this.m_stride; }

            set
            {
                this.m_stride = value;
                this.OnPropertyChanged("Stride");
            }
        }

        /// <summary>
        /// While this is Unknown, Valid is false whatever the size.
        /// </summary>
        public BayerPattern Pattern
        {
            get { return this.m_pattern; }

            set
            {
                this.m_pattern = value;
                this.OnPropertyChanged("Pattern");
            }
        }

        public bool QuadCFA
        {
            get { return this.m_quadCFA; }

            set
            {
                this.m_quadCFA = value;
                this.OnPropertyChanged("QuadCFA");
            }
        }

        /// <summary>
        /// Defaults to 8 when read from settings. The text and XML readers set whatever number the
        /// file gives, with XML falling back to 0.
        /// </summary>
        public int BPP
        {
            get { return this.m_bpp; }

            set
            {
                this.m_bpp = value;
                this.OnPropertyChanged("BPP");
            }
        }

        public PackFormat Pack
        {
            get { return this.m_pack; }

            set
            {
                this.m_pack = value;
                this.OnPropertyChanged("Pack");
            }
        }

        public int CropTop
        {
            get { return this.m_cropTop; }

            set
            {
                this.m_cropTop = value;
                this.OnPropertyChanged("CropTop");
            }
        }

        public int CropBottom
        {
            get { return this.m_cropBottom; }

            set
            {
                this.m_cropBottom = value;
                this.OnPropertyChanged("CropBottom");
            }
        }

        public int CropLeft
        {
            get { return this.m_cropLeft; }

            set
            {
                this.m_cropLeft = value;
                this.OnPropertyChanged("CropLeft");
            }
        }

        public int CropRight
        {
            get { return this.m_cropRight; }

            set
            {
                this.m_cropRight = value;
                this.OnPropertyChanged("CropRight");
            }
        }

        /// <summary>
        /// Rotate and Flip are stored in settings but not in either file format.
        /// </summary>
        public ImageRotate Rotate
        {
            get { return this.m_rotate; }

            set
            {
                this.m_rotate = value;
                this.OnPropertyChanged("Rotate");
            }
        }

        public ImageFlip Flip
        {
            get { return this.m_flip; }

            set
            {
                this.m_flip = value;
                this.OnPropertyChanged("Flip");
            }
        }

        public int Blacklevel
        {
            get { return this.m_blacklevel; }

            set
            {
                this.m_blacklevel = value;
                this.OnPropertyChanged("Blacklevel");
            }
        }

        public int BlacklevelLowlight
        {
            get { return this.m_blacklevelLowlight; }

            set
            {
                this.m_blacklevelLowlight = value;
                this.OnPropertyChanged("BlacklevelLowlight");
            }
        }

        public int BlacklevelBrightLight
        {
            get { return this.m_blacklevelBrightLight; }

            set
            {
                this.m_blacklevelBrightLight = value;
                this.OnPropertyChanged("BlacklevelBrightLight");
            }
        }

        /// <summary>
        /// The per-channel gains come only from XML or settings; the text reader does not set them.
        /// </summary>
        public double RedGain
        {
            get { return this.m_redGain; }

            set
            {
                this.m_redGain = value;
                this.OnPropertyChanged("RedGain");
            }
        }

        public double BlueGain
        {
            get { return this.m_blueGain; }

            set
            {
                this.m_blueGain = value;
                this.OnPropertyChanged("BlueGain");
            }
        }

        public double GreenEvenGain
        {
            get { return this.m_greenEvenGain; }

            set
            {
                this.m_greenEvenGain = value;
                this.OnPropertyChanged("GreenEvenGain");
            }
        }

        public double GreenOddGain
        {
            get { return this.m_greenOddGain; }

            set
            {
                this.m_greenOddGain = value;
                this.OnPropertyChanged("GreenOddGain");
            }
        }

        /// <summary>
        /// True when either PDAF offset is non-zero or the map has entries. The setter ignores its
        /// value and only raises a notification.
        /// </summary>
        public bool PDAFSensor
        {
            get
            {
                return (this.m_PDAFOffsetH != 0) || (this.m_PDAFOffsetV != 0) || (this.m_PDAFmap.Count > 0);
            }

            set
            {
                OnPropertyChanged("PDAFSensor");
            }
        }

        /// <summary>
        /// Also notifies PDAFSensor, because the offset feeds that derived flag.
        /// </summary>
        public int PDAFOffsetH
        {
            get { return this.m_PDAFOffsetH; }

            set
            {
                this.m_PDAFOffsetH = value;
                OnPropertyChanged("PDAFOffsetH");
                OnPropertyChanged("PDAFSensor");
            }
        }

        public int PDAFOffsetV
        {
            get { return this.m_PDAFOffsetV; }

            set
            {
                this.m_PDAFOffsetV = value;
                OnPropertyChanged("PDAFOffsetV");
                OnPropertyChanged("PDAFSensor");
            }
        }

        /// <summary>
        /// Always the map's Count. Assigning ignores the value and only raises notifications for
        /// this property and PDAFSensor, which the XML readers use after rebuilding the map.
        /// </summary>
        public int PDAFPixelCount
        {
            get { return this.m_PDAFmap.Count; }

            set
            {
                OnPropertyChanged("PDAFPixelCount");
                OnPropertyChanged("PDAFSensor");
            }
        }

        public int PDAFBlockWidth
        {
            get { return this.m_PDAFBlockWidth; }

            set
            {
                this.m_PDAFBlockWidth = value;
                OnPropertyChanged("PDAFBlockWidth");
            }
        }

        public int PDAFBlockHeight
        {
            get { return this.m_PDAFBlockHeight; }

            set
            {
                this.m_PDAFBlockHeight = value;
                OnPropertyChanged("PDAFBlockHeight");
            }
        }

        public int PDAFBlockCountH
        {
            get { return this.m_PDAFBlockCountH; }

            set
            {
                this.m_PDAFBlockCountH = value;
                OnPropertyChanged("PDAFBlockCountH");
            }
        }

        public int PDAFBlockCountV
        {
            get { return this.m_PDAFBlockCountV; }

            set
            {
                this.m_PDAFBlockCountV = value;
                OnPropertyChanged("PDAFBlockCountV");
            }
        }

        /// <summary>
        /// Returns the list held in the field, so changes made through it raise no notification and
        /// trigger no settings save.
        /// </summary>
        public List<PDAFMap> PDAFMap
        {
            get { return this.m_PDAFmap; }
        }

        # endregion

        public void SaveToRegistry()
        {
            Settings.Instance.SuspendAutosave = true;

            // save settings to registry
            Settings.Instance.SetValue(null, null, null, "SensorData", "MaxFPS", this.m_maxFPS);
            Settings.Instance.SetValue(null, null, null, "SensorData", "MinLineCount", this.m_minLineCount);
            Settings.Instance.SetValue(null, null, null, "SensorData", "FrameLengthLines", this.m_frameLengthLines);
            Settings.Instance.SetValue(null, null, null, "SensorData", "MaxLineCount", this.m_maxLineCount);
            Settings.Instance.SetValue(null, null, null, "SensorData", "MinVerticalBlanking", this.m_minVerticalblanking);
            Settings.Instance.SetValue(null, null, null, "SensorData", "MinGain", this.m_minGain);
            Settings.Instance.SetValue(null, null, null, "SensorData", "MaxGain", this.m_maxGain);
            Settings.Instance.SetValue(null, null, null, "SensorData", "MaxGainAfterLFR", this.m_maxGainAfterLFR);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Width", this.m_width);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Height", this.m_height);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Stride", this.m_stride);
            Settings.Instance.SetValue(null, null, null, "SensorData", "BPP", this.m_bpp);
            Settings.Instance.SetValue(null, null, null, "SensorData", "CropTop", this.m_cropTop);
            Settings.Instance.SetValue(null, null, null, "SensorData", "CropBottom", this.m_cropBottom);
            Settings.Instance.SetValue(null, null, null, "SensorData", "CropLeft", this.m_cropLeft);
            Settings.Instance.SetValue(null, null, null, "SensorData", "CropRight", this.m_cropRight);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Blacklevel", this.m_blacklevel);
            Settings.Instance.SetValue(null, null, null, "SensorData", "BlacklevelLowlight", this.m_blacklevelLowlight);
            Settings.Instance.SetValue(null, null, null, "SensorData", "BlacklevelBrightLight", this.m_blacklevelBrightLight);
            Settings.Instance.SetValue(null, null, null, "SensorData", "RedGain", this.m_redGain);
            Settings.Instance.SetValue(null, null, null, "SensorData", "BlueGain", this.m_blueGain);
            Settings.Instance.SetValue(null, null, null, "SensorData", "GreenEvenGain", this.m_greenEvenGain);
            Settings.Instance.SetValue(null, null, null, "SensorData", "GreenOddGain", this.m_greenOddGain);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Pattern", this.m_pattern);
            Settings.Instance.SetValue(null, null, null, "SensorData", "QuadCFA", this.m_quadCFA);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Pack", this.m_pack);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Rotate", this.m_rotate);
            Settings.Instance.SetValue(null, null, null, "SensorData", "Flip", this.m_flip);

            Settings.Instance.SuspendAutosave = false;
        }


        /// <summary>
        /// This function reads the next line of non-comment value
        /// </summary>
        /// <param name="reader">file reader</param>
        /// <returns>the value or null if no more value on file</returns>
        private string GetValue(StreamReader reader)
        {
            string v = null;

            // find and read the next line that is not a comment
            try
            {
                // Skips empty lines and lines whose first character after trimming is not a letter
                // or digit, such as ones starting with a slash. At end of file v becomes null and
                // the loop ends.
                do
                {
                    v = reader.ReadLine();

                    // get out if we didn't get anything
                    if (v != null)
                    {
                        // trim spaces
                        v = v.Trim();
                    }

                // keep looping if we got a comment or an empty line
                } while ((v != null) && (v.Length == 0 || !Char.IsLetterOrDigit(v[0])));
            }
            catch (Exception)
            {
                // ignore exception
            }

            // if we got something
            if (v != null)
            {
                // trim off anything after the comma
                v = v.Split(',')[0].Trim().ToLower();

                // check for float point value, trim off the 'f'
                if (v[v.Length - 1] == 'f')
                {
                    // Only one trailing f is removed. Example: '  30.0F, // max fps' splits to
                    // '30.0F', lowercases to '30.0f' and ends as '30.0'.
                    v = v.Substring(0, v.Length - 1);
                }
            }

            return v;
        }

        /// <summary>
        /// Reads lines until one contains '=' and the text after its last '=' parses as an int;
        /// lines without '=' or with a non-numeric value are consumed and skipped. Example: '
        /// offset = 24,' trims to 'offset = 24', leaving ' 24' after '=', and int.TryParse accepts
        /// the leading space, giving 24. At end of file it returns false with 0.
        /// </summary>
        private bool GetPDAFValue(StreamReader reader, out int nOutValue)
        {
            bool ret = false;
            // trim out spaces and comma
            char[] toTrim = new char[] { ' ', ',' };
            string v = "";
            int value = 0;

            do
            {
                try
                {
                    v = reader.ReadLine();

                    // get out if we didn't get anything
                    if (v != null)
                    {
                        v = v.Trim(toTrim);
                        if (v.Contains("="))
                        {
                            v = v.Substring(v.LastIndexOf('=') + 1);     // get string after =
                            ret = int.TryParse(v, out value);
                        }
                    }
                }
                catch (Exception)
                {
                    ret = false;
                }
            } while ((v != null) && (!ret));

            nOutValue = value;

            return ret;
        }

        /// <summary>
        /// Reads lines until one holding PDAF_LEFT_PIXEL or PDAF_RIGHT_PIXEL splits into exactly
        /// three comma-separated parts with integer x and y; other lines are consumed and skipped.
        /// Example: '{ 4, 2, PDAF_LEFT_PIXEL },' trims to '4, 2, PDAF_LEFT_PIXEL' and yields x 4, y
        /// 2 and location 'PDAF_LEFT_PIXEL'. At end of file it returns false.
        /// </summary>
        private bool GetPDAFPixelLocation(StreamReader reader, out int nXOffset, out int nYOffset, out string location)
        {
            bool ret = false;
            // trim out spaces and comma
            char[] toTrim = new char[] { ' ', ',', '{', '}' };
            string v = "";
            int x = 0, y = 0;
            string sLocation = "";

            do
            {
                try
                {
                    v = reader.ReadLine();

                    // get out if we didn't get anything
                    if (v != null)
                    {
                        v = v.Trim(toTrim);
                        if (v.Contains("PDAF_LEFT_PIXEL") || v.Contains("PDAF_RIGHT_PIXEL"))
                        {
                            string[] xyloc = v.Split(',');
                            if (xyloc.Length == 3)
                            {
                                if (int.TryParse(xyloc[0], out x) && int.TryParse(xyloc[1], out y))
                                {
                                    // The third part still has its leading space here; it is
                                    // trimmed when copied to location.
                                    sLocation = xyloc[2];
                                    ret = true;
                                }
                                else
                                {
                                    ret = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    ret = false;
                }
            } while ((v != null) && (!ret));

            nXOffset = x;
            nYOffset = y;
            location = sLocation.Trim();

            return ret;
        }

        /// <summary>
        /// Called by every setter. When both flags are set it first rewrites all settings through
        /// SaveToRegistry, then raises PropertyChanged with the property name; the null-conditional
        /// call skips raising when nobody is subscribed.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (m_updateRegistry && m_updateSensorDataSave)
            {
                SaveToRegistry();
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }
    }
}
