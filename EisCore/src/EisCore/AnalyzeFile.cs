/*
 * Input file for the analyze and blur-estimation runs; it adds only a write-only setter that
 * stores the blur-masking CSV path under the test section, with all other setup coming from the
 * base.
 */
using DataModel.Xml;

namespace EisCore
{
    public class AnalyzeFile : InitDataFile
    {
        public string calibration_blur_masking_output_csv
        {
            set { this[m_testSection, "calibration_blur_masking_output_csv"] = value; }
        }

        internal AnalyzeFile(string path, string frameCsvFile, XmlWrapper eisReserve, XmlWrapper eisReserveTop, bool setSubSections, bool useLdc)
            : base(path, frameCsvFile, eisReserve, eisReserveTop, setSubSections, useLdc)
        {

        }
    }
}
