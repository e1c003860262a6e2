/*
 * Turns parallel arrays of metadata names and values into typed exposure and white-balance fields,
 * and records which known names were seen as a bit mask. Each recognized name has one flag bit and
 * one key string. The constructor sets a field and ORs in the matching bit for every name it
 * recognizes. GetNames maps a mask back to key strings in a fixed order, so a mask from the
 * constructor lists the keys that were present.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChromatixFramework
{
    public class LightType
    {
        /// <summary>
        /// Each flag is a distinct power of two so they can be ORed into one mask; for example lux
        /// plus CCT gives 1 | 4 = 5.
        /// </summary>
        public const uint FLAG_LUX = 1;
        public const uint FLAG_GAIN = 2;
        public const uint FLAG_CCT = 4;
        public const uint FLAG_EXP_TIME = 8;
        public const uint FLAG_EXP_IDX = 16;
        public const uint FLAG_AWB_STR = 32;
        public const uint FLAG_AWB_BG = 64;
        public const uint FLAG_AWB_RG = 128;

        /// <summary>
        /// Exact, case-sensitive metadata names matched by the constructor; each pairs with the
        /// flag of the same suffix.
        /// </summary>
        public const string STRING_LUX = "AEC-LuxIndex";
        public const string STRING_GAIN = "AEC-Preview-RealGain";
        public const string STRING_CCT = "AWB-ColorTemp";
        public const string STRING_EXP_TIME = "AEC-Preview-ExposureTime msec";
        public const string STRING_EXP_IDX = "AEC-ExpIndex";
        public const string STRING_AWB_STR = "AWB-DecisionString";
        public const string STRING_AWB_BG = "AWB-SgwBGRatio";
        public const string STRING_AWB_RG = "AWB-SgwRGRatio";
        /// <summary>
        /// Lists the eight keys in the same order as their flag bits ascend, from 1 up to 128.
        /// </summary>
        public static readonly string[] ALL_LIGHT_TYPES = { STRING_LUX, STRING_GAIN, STRING_CCT, STRING_EXP_TIME, STRING_EXP_IDX, STRING_AWB_STR, STRING_AWB_BG, STRING_AWB_RG };

        /// <summary>
        /// Parse metadata from string values
        /// </summary>
        public LightType(string[] aNames, string[] aValues)
        {
            // All fields start at zero, or null for the decision string, so any name absent from
            // the input reads as 0.
            AECLuxIndex = 0;
            AECGain = 0;
            AWBColorTemp = 0;
            AECExposureTime = 0;
            AECExposureIndex = 0;
            AWBDecision = null;
            AWBBGRatio = 0;
            AWBRGRatio = 0;
            // The collected flags are stored in Mask once all names are read. Parse failures leave
            // the field at 0.
            uint LightFlag = 0;
            //extract the useful meta data
            for (int i = 0; i < aNames.Length; i++)
            {
                // Reset for each entry. aValues must be at least as long as aNames, since
                // aValues[i] is read for every matched name. TryParse sets its out value to 0 on
                // failure, so a value that does not parse stores 0 while the flag bit is still
                // set.
                int i_Value = 0;
                float f_Value = 0;
                bool convert_valid = true;

                //AEC lux
                if (aNames[i] == STRING_LUX)
                {
                    LightFlag |= FLAG_LUX;
                    // Integer parse: a value such as "250.5" fails and leaves AECLuxIndex at 0.
                    convert_valid = Int32.TryParse(aValues[i], out i_Value);
                    AECLuxIndex = i_Value;
                }
                //AEC gain
                if (aNames[i] == STRING_GAIN)
                {
                    LightFlag |= FLAG_GAIN;
                    // Single.TryParse reads with the current culture's number format, so the
                    // decimal separator in the value must match that culture.
                    convert_valid = Single.TryParse(aValues[i], out f_Value);
                    AECGain = f_Value;
                }
                //AWB CCT
                if (aNames[i] == STRING_CCT)
                {
                    LightFlag |= FLAG_CCT;
                    convert_valid = Int32.TryParse(aValues[i], out i_Value);
                    AWBColorTemp = i_Value;
                }
                //AEC exposure time(ms)
                if (aNames[i] == STRING_EXP_TIME)
                {
                    LightFlag |= FLAG_EXP_TIME;
                    convert_valid = Single.TryParse(aValues[i], out f_Value);
                    AECExposureTime = f_Value;
                }
                //AEC exposure index
                if (aNames[i] == STRING_EXP_IDX)
                {
                    LightFlag |= FLAG_EXP_IDX;
                    convert_valid = Int32.TryParse(aValues[i], out i_Value);
                    AECExposureIndex = i_Value;
                }
                //AWB DecisionString
                if (aNames[i] == STRING_AWB_STR)
                {
                    // The decision string is stored as given, with no parsing, and no flag depends
                    // on its content.
                    LightFlag |= FLAG_AWB_STR;
                    AWBDecision = aValues[i];
                }
                //AWB SgwBGRatio
                if (aNames[i] == STRING_AWB_BG)
                {
                    LightFlag |= FLAG_AWB_BG;
                    convert_valid = Single.TryParse(aValues[i], out f_Value);
                    AWBBGRatio = f_Value;
                }
                //AWB SgwRGRatio
                if (aNames[i] == STRING_AWB_RG)
                {
                    LightFlag |= FLAG_AWB_RG;
                    convert_valid = Single.TryParse(aValues[i], out f_Value);
                    AWBRGRatio = f_Value;
                }
            }
            // If a name repeats in aNames, the later value overwrites the earlier one; the mask
            // bit is set either way.
            Mask = LightFlag;

        }
        /// <summary>
        /// Tests the bits from lowest to highest, so the result order follows ALL_LIGHT_TYPES; for
        /// mask 5 it returns the lux and CCT keys. Bits above 128 are ignored, and a mask of 0
        /// returns an empty array.
        /// </summary>
        public static string[] GetNames(uint mask)
        {
            List<string> names = new List<string>();
            if ((mask & LightType.FLAG_LUX) > 0)
            {
                names.Add(LightType.STRING_LUX);
            }
            if ((mask & LightType.FLAG_GAIN) > 0)
            {
                names.Add(LightType.STRING_GAIN);
            }
            if ((mask & LightType.FLAG_CCT) > 0)
            {
                names.Add(LightType.STRING_CCT);
            }
            if ((mask & LightType.FLAG_EXP_TIME) > 0)
            {
                names.Add(LightType.STRING_EXP_TIME);
            }
            if ((mask & LightType.FLAG_EXP_IDX) > 0)
            {
                names.Add(LightType.STRING_EXP_IDX);
            }
            if ((mask & LightType.FLAG_AWB_STR) > 0)
            {
                names.Add(LightType.STRING_AWB_STR);
            }
            if ((mask & LightType.FLAG_AWB_BG) > 0)
            {
                names.Add(LightType.STRING_AWB_BG);
            }
            if ((mask & LightType.FLAG_AWB_RG) > 0)
            {
                names.Add(LightType.STRING_AWB_RG);
            }
            return names.ToArray();
        }
        /// <summary>
        /// Bit set of FLAG_ values for the names the constructor found, usable directly with
        /// GetNames.
        /// </summary>
        public uint Mask;
        public int AECLuxIndex;
        public float AECGain;
        public int AWBColorTemp;
        public float AECExposureTime;
        public int AECExposureIndex;
        public string AWBDecision;
        public float AWBBGRatio;
        public float AWBRGRatio;
    }
}
