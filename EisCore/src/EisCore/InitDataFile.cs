/*
 * Builds an INI configuration for an EIS run from an existing INI file, a frame CSV and the EIS
 * reserve XML. The constructor loads the file, drops old ldc_ and num_frames keys, picks a sensor
 * index from the CSV, and writes the reserve nodes into that sensor's section. The typed
 * properties then read or write individual keys in the common, sensor and test sections. CopyTo
 * can afterwards copy the referenced frame, gyro and OIS files into a working folder and repoint
 * the keys at the copies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DataModel.Ini;
using DataModel.Xml;

namespace EisCore
{
    public abstract class InitDataFile : IniFile
    {
        /// <summary>
        /// Section names are fixed in the constructor; the per-sensor section is derived from
        /// m_sensorDataSection plus the sensor index.
        /// </summary>
        readonly string m_commonSection;
        protected readonly string m_sensorDataSection;
        protected readonly string m_testSection;

        /// <summary>
        /// These getters read from the per-sensor section, so they depend on SensorSection having
        /// been set in the constructor.
        /// </summary>
        public string camera_position { get { return this[SensorSection, "camera_position"]; } }
        public string sensor_mount_angle { get { return this[SensorSection, "sensor_mount_angle"]; } }
        public string input_width { get { return this[SensorSection, "input_width"]; } }
        public string input_height { get { return this[SensorSection, "input_height"]; } }
        public string output_width { get { return this[m_commonSection, "output_width"]; } }
        public string output_height { get { return this[m_commonSection, "output_height"]; } }
        public string frame_fps { get { return this[m_commonSection, "frame_fps"]; } }

        /// <summary>
        /// Write-only properties that store numbers as strings through the INI indexer.
        /// </summary>
        public int num_sensors { set { this[m_sensorDataSection, "num_sensors"] = value.ToString(); } }
        public string API_version { set { this[m_testSection, "API_version"] = value; } }

        public long operation_mode { set { this[m_commonSection, "operation_mode"] = value.ToString(); } }
        public long no_input_file { set { this[m_testSection, "no_input_file"] = value.ToString(); } }
        public string mp4_path { set { this[m_testSection, "mp4_path"] = value; } }
        public string frame_filename { get { return this[m_testSection, "frame_filename"]; } set { this[m_testSection, "frame_filename"] = value; } }
        public string gyro_filename { get { return this[m_testSection, "gyro_filename"]; } set { this[m_testSection, "gyro_filename"] = value; } }
        public string ois_filename { get { return this[m_testSection, "ois_filename"]; } set { this[m_testSection, "ois_filename"] = value; } }
        public long offset { set { this[m_testSection, "offset"] = value.ToString(); } }
        public long auto_detect_frame_offset { set { this[m_testSection, "auto_detect_frame_offset"] = value.ToString(); } }
        public long num_frames { set { this[m_testSection, "num_frames"] = value.ToString(); } }
        public long save_text_output { set { this[m_testSection, "save_text_output"] = value.ToString(); } }
        public long do_virtual_upscale_in_matrix { set { this[m_testSection, "do_virtual_upscale_in_matrix"] = value.ToString(); } }

        protected InitDataFile(string path, string frameCsvFile, XmlWrapper eisReserve, XmlWrapper eisReserveTop, bool setSubSections, bool useLdc)
            : base(path)
        {
            m_commonSection = "common";
            m_sensorDataSection = "sensor_data";
            m_testSection = "test";

            // Every key that starts with "ldc_" once leading and trailing spaces are trimmed, and
            // every key named exactly "num_frames", is removed from all sections before new values
            // are written.
            foreach (IniSection section in this)
            {
                foreach (IniLinePair pair in section)
                {
                    if (pair.Name.Trim().StartsWith("ldc_") || pair.Name == "num_frames")
                        section.Remove(pair.Name);
                }
            }

            operation_mode = 0;

            // The sensor index comes from the second column of the CSV's second line. It stays 0
            // if the file is missing, has fewer than two lines or columns, or the column does not
            // parse. Empty entries are dropped before indexing, so a line "7,,3" yields index 3
            // and section "sensor_data\idx3".
            var sensorIndex = 0;
            if (File.Exists(frameCsvFile))
            {
                var frameCsvTxt = File.ReadAllLines(frameCsvFile);
                if (frameCsvTxt.Length > 1)
                {
                    var cols = frameCsvTxt[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (cols.Length > 1)
                        int.TryParse(cols[1], out sensorIndex);
                }
            }
            SensorIndex = sensorIndex;
            SensorSection = string.Format("{0}\\idx{1}", m_sensorDataSection, sensorIndex);

            for (int i = 0; i < eisReserve.ChildrenCount; ++i)
            {
                var node = eisReserve[i];
                // A "top" node is replaced by the first child named "top" in eisReserveTop, so the
                // top settings come from that wrapper instead of eisReserve.
                if (node.Name == "top")
                    node = eisReserveTop[node.Name, 0];
                // Without subsections, blur masking is flattened into seven prefixed keys in the
                // sensor section. Each named child must exist as an XmlWrapperData; otherwise the
                // as-cast yields null and the call throws.
                if (node.Name == "blur_masking" && !setSubSections)
                {
                    Set(SensorSection, "blur_masking_enable", (node["enable", 0] as XmlWrapperData).ValueString);
                    Set(SensorSection, "blur_masking_exposure_time_th", (node["exposure_time_th", 0] as XmlWrapperData).ValueString);
                    Set(SensorSection, "blur_masking_start_decrease_at_blur", (node["start_decrease_at_blur", 0] as XmlWrapperData).ValueString);
                    Set(SensorSection, "blur_masking_end_decrease_at_blur", (node["end_decrease_at_blur", 0] as XmlWrapperData).ValueString);
                    Set(SensorSection, "blur_masking_min_strength", (node["min_strength", 0] as XmlWrapperData).ValueString);
                    Set(SensorSection, "blur_masking_res1", (node["blur_masking_res1", 0] as XmlWrapperData).ValueString);
                    Set(SensorSection, "blur_masking_res2", (node["blur_masking_res2", 0] as XmlWrapperData).ValueString);
                }
                else if (node.Name == "lens_distortion_correction" && !useLdc)
                {
                }
                else
                {
                    // All other nodes go through SetXml, either into a subsection named
                    // SensorSection\nodeName or directly into SensorSection. This includes LDC
                    // only when useLdc is true; when it is false, the LDC node hits the empty
                    // branch and nothing is written for it.
                    SetXml(setSubSections ? string.Format(@"{0}\{1}", SensorSection, node.Name) : SensorSection, node);
                }
            }

        }

        /// <summary>
        /// Each referenced input file that exists is copied into workingFolder, and its key is
        /// rewritten to the copy's full path; paths that do not exist are left untouched.
        /// </summary>
        public void CopyTo(string workingFolder)
        {
            if (File.Exists(frame_filename))
            {
                frame_filename = CopyTo(frame_filename, workingFolder);
            }

            if (File.Exists(gyro_filename))
            {
                gyro_filename = CopyTo(gyro_filename, workingFolder);
            }

            if (File.Exists(ois_filename))
            {
                ois_filename = CopyTo(ois_filename, workingFolder);
            }
        }

        /// <summary>
        /// FileInfo.CopyTo without the overwrite flag throws IOException if a file of the same name
        /// is already in workingFolder. Repeating the copy into one folder, or copying two inputs
        /// that share a file name, therefore throws.
        /// </summary>
        string CopyTo(string source, string workingFolder)
        {
            if (File.Exists(source))
            {
                var fi = new FileInfo(source);
                source = Path.Combine(workingFolder, fi.Name);
                fi = fi.CopyTo(source);
                source = fi.FullName;
            }
            return source;
        }

        /// <summary>
        /// Both are set only by the constructor.
        /// </summary>
        public int SensorIndex { get; private set; }
        public string SensorSection { get; private set; }
    }

}
