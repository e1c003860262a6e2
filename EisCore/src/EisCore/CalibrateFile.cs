/*
 * Input file for the calibrate run. Most properties are write-only and store their value as text
 * under the test section. The ois_* properties read and write typed values in an ois subsection of
 * the sensor section. EISISPModel.Calibrate and UpdateCalibrateFile fill it before its text is
 * passed to the external calibrate process.
 */
using DataModel.Xml;

namespace EisCore
{
    public class CalibrateFile : InitDataFile
    {
        #region Private fields

        /// <summary>
        /// Key path of the OIS subsection, fixed in the constructor as SensorSection followed by
        /// "\ois"; e.g. a SensorSection of "sensor" gives "sensor\ois".
        /// </summary>
        private readonly string m_oisSection;

        #endregion

        #region Public properties

        /// <summary>
        /// Write-only: there is no getter, so values set here cannot be read back through this
        /// class.
        /// </summary>
        public string output_file_path { set { this[m_testSection, "output_file_path"] = value; } }

        public double fail_error_threshold { set { this[m_testSection, "fail_error_threshold"] = value.ToString(); } }

        /// <summary>
        /// Flags such as this one take a long and are stored as its decimal text;
        /// UpdateCalibrateFile sets 1 for on and 0 for off.
        /// </summary>
        public long is_warping_using_ica { set { this[m_testSection, "is_warping_using_ica"] = value.ToString(); } }

        public long is_calc_transform_alignment_matrix_orig { set { this[m_testSection, "is_calc_transform_alignment_matrix_orig"] = value.ToString(); } }

        public long is_calc_transform_alignment_matrix_mctf { set { this[m_testSection, "is_calc_transform_alignment_matrix_mctf"] = value.ToString(); } }

        public long is_sat_applied_in_ica { set { this[m_testSection, "is_sat_applied_in_ica"] = value.ToString(); } }

        public long display_video { set { this[m_testSection, "display_video"] = value.ToString(); } }

        public long save_video { set { this[m_testSection, "save_video"] = value.ToString(); } }

        public long run_optical_flow { set { this[m_testSection, "run_optical_flow"] = value.ToString(); } }

        public long show_label_on_video { set { this[m_testSection, "show_label_on_video"] = value.ToString(); } }

        public long optical_flow_accuracy_level { set { this[m_testSection, "optical_flow_accuracy_level"] = value.ToString(); } }

        public long check_margin_breach { set { this[m_testSection, "check_margin_breach"] = value.ToString(); } }


        /// <summary>
        /// The ldc_in2out_* and ldc_out2in_* entries describe the LDC grid;
        /// EISISPModel.UpdateCalibrateFile sets them only when the ICA is valid, and otherwise does
        /// not write them.
        /// </summary>
        public long ldc_in2out_width { set { this[m_testSection, "ldc_in2out_width"] = value.ToString(); } }

        public long ldc_in2out_height { set { this[m_testSection, "ldc_in2out_height"] = value.ToString(); } }

        public long ldc_in2out_num_rows { set { this[m_testSection, "ldc_in2out_num_rows"] = value.ToString(); } }

        public long ldc_in2out_num_cols { set { this[m_testSection, "ldc_in2out_num_cols"] = value.ToString(); } }

        public long ldc_in2out_extrapolate_type { set { this[m_testSection, "ldc_in2out_extrapolate_type"] = value.ToString(); } }

        /// <summary>
        /// Grid coordinates are passed as a string, taken unchanged from the ICA parameter node's
        /// value.
        /// </summary>
        public string ldc_in2out_grid_x { set { this[m_testSection, "ldc_in2out_grid_x"] = value; } }

        public string ldc_in2out_grid_y { set { this[m_testSection, "ldc_in2out_grid_y"] = value; } }

        public long ldc_out2in_width { set { this[m_testSection, "ldc_out2in_width"] = value.ToString(); } }

        public long ldc_out2in_height { set { this[m_testSection, "ldc_out2in_height"] = value.ToString(); } }

        public long ldc_out2in_num_rows { set { this[m_testSection, "ldc_out2in_num_rows"] = value.ToString(); } }

        public long ldc_out2in_num_cols { set { this[m_testSection, "ldc_out2in_num_cols"] = value.ToString(); } }

        public long ldc_out2in_extrapolate_type { set { this[m_testSection, "ldc_out2in_extrapolate_type"] = value.ToString(); } }

        public string ldc_out2in_grid_x { set { this[m_testSection, "ldc_out2in_grid_x"] = value; } }

        public string ldc_out2in_grid_y { set { this[m_testSection, "ldc_out2in_grid_y"] = value; } }

        /// <summary>
        /// Unlike the test-section setters, the OIS entries go through GetT and Set with typed
        /// values, so they can be read back as float or long.
        /// </summary>
        public float ois_elf
        {
            get { return GetT<float>(m_oisSection, "ois_elf"); }
            set { Set(m_oisSection, "ois_elf", value); }
        }

        public float ois_unit
        {
            get { return GetT<float>(m_oisSection, "ois_unit"); }
            set { Set(m_oisSection, "ois_unit", value); }
        }

        public float ois_scale_x
        {
            get { return GetT<float>(m_oisSection, "ois_scale_x"); }
            set { Set(m_oisSection, "ois_scale_x", value); }
        }

        public float ois_scale_y
        {
            get { return GetT<float>(m_oisSection, "ois_scale_y"); }
            set { Set(m_oisSection, "ois_scale_y", value); }
        }

        public long ois_center_command_enable
        {
            get { return GetT<long>(m_oisSection, "ois_center_command_enable"); }
            set { Set(m_oisSection, "ois_center_command_enable", value); }
        }

        public float ois_center_exposure_time_th
        {
            get { return GetT<float>(m_oisSection, "ois_center_exposure_time_th"); }
            set { Set(m_oisSection, "ois_center_exposure_time_th", value); }
        }

        public float ois_center_response_time_ms
        {
            get { return GetT<float>(m_oisSection, "ois_center_response_time_ms"); }
            set { Set(m_oisSection, "ois_center_response_time_ms", value); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// m_oisSection depends on SensorSection, which comes from the base class, so it is built
        /// only after the base constructor has run.
        /// </summary>
        public CalibrateFile(string path, string frameCsvFile, XmlWrapper eisReserve, XmlWrapper eisReserveTop, bool setSubSections, bool useLdc)
            : base(path, frameCsvFile, eisReserve, eisReserveTop, setSubSections, useLdc)
        {
            m_oisSection = $"{SensorSection}\\ois";
        }

        #endregion
    }
}
