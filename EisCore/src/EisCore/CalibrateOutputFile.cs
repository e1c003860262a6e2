/*
 * Read-only view of the INI file the calibrate process writes, exposing its result keys;
 * focal_length and s3d_offset are parsed as long, and the rest are returned as raw strings.
 */
using DataModel.Ini;

namespace EisCore
{
    public class CalibrateOutputFile : IniFile
    {
        #region Properties

        /// <summary>
        /// GetT converts the stored text to long; the error and OIS values stay as text for the
        /// caller to interpret.
        /// </summary>
        public long focal_length => GetT<long>("focal_length");

        public long s3d_offset => GetT<long>("s3d_offset");

        public string error => this["error"];

        public string auto_detected_frame_offset => this["auto_detected_frame_offset"];

        public string error_label => this["error_label"];

        public string ois_elf => this["ois_elf"];

        public string ois_unit => this["ois_unit"];

        public string ois_scale_x => this["ois_scale_x"];

        public string ois_scale_y => this["ois_scale_y"];

        public string ois_center_command_enable => this["ois_center_command_enable"];

        public string ois_center_exposure_time_th => this["ois_center_exposure_time_th"];

        public string ois_center_response_time_ms => this["ois_center_response_time_ms"];

        #endregion

        #region Constructor(s)

        public CalibrateOutputFile(string path) : base(path)
        {
        }

        #endregion
    }
}
