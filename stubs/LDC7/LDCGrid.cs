// Stand-in for the outside LDC grid library's LDCGrid class (namespace LDC7). The framework names
// only its calibration-domain enumeration, whose value is written to ldc_calib_domain.
namespace LDC7
{
    public class LDCGrid
    {
        /// <summary>
        /// Light the lens distortion calibration was taken under.
        /// </summary>
        public enum LdcCalibDomain
        {
            DayLight,
            D65Daisy,
            D50
        }
    }
}
