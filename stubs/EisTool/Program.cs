// Stand-in for the outside EIS tool (not available from any registry) that the EIS module runs as
// "EisTool.exe <Analyze|Calibrate|BlurEstimation> <ini file>", the ini being the one the module
// writes (InitDataFile). It checks the gyro and frame logs named in the [test] section and prints
// each problem as an "Error: ..." line; BlurEstimation writes per frame the blur, in pixels, that
// the gyro's rotation about x, y and z gives over the frame time; Calibrate does no video
// analysis and writes back the focal length and S3D offset it was given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EisTool
{
    internal static class Program
    {
        private static readonly List<string> s_errors = new List<string>();

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Error: usage EisTool <Analyze|Calibrate|BlurEstimation> <ini file>");
                return 1;
            }
            var ini = ReadIni(args[1]);
            string Test(string name) => Get(ini, "test", name);

            double offset = Number(Test("offset"));
            var gyro = ReadRows(Test("gyro_filename"), "gyro log", 4);
            var frames = ReadRows(Test("frame_filename"), "frame log", 1);
            if (gyro != null)
            {
                double span = gyro[gyro.Count - 1][0] - gyro[0][0];
                double rate = span > 0 ? (gyro.Count - 1) / span : 0;
                Console.WriteLine($"Gyro log: {gyro.Count} samples from {gyro[0][0]} to {gyro[gyro.Count - 1][0]}");
                for (int i = 1; i < gyro.Count; i++)
                {
                    if (gyro[i][0] <= gyro[i - 1][0])
                    {
                        Error($"gyro timestamps do not increase at sample {i}");
                        break;
                    }
                }
                double frequency = Number(Find(ini, "gyro_frequency"));
                // Timestamps in seconds or in microseconds/nanoseconds: the rate is compared both ways.
                if (frequency > 0 && !new[] { rate, rate * 1e6, rate * 1e9 }.Any(r => Math.Abs(r - frequency) <= frequency * 0.2))
                    Console.WriteLine($"Warning: gyro rate of the log does not match gyro_frequency {frequency}");
            }
            if (frames != null)
            {
                Console.WriteLine($"Frame log: {frames.Count} frames");
                if (gyro != null && (frames[0][0] + offset < gyro[0][0] || frames[frames.Count - 1][0] + offset > gyro[gyro.Count - 1][0]))
                    Error("frame times (with offset) are outside the gyro log");
            }

            string mode = args[0];
            if (mode == "BlurEstimation" && s_errors.Count == 0)
                WriteBlur(Test("calibration_blur_masking_output_csv"), gyro, frames, offset, Number(Find(ini, "focal_length")));
            else if (mode == "Calibrate")
                WriteCalibration(Test("output_file_path"), ini, offset);
            Console.WriteLine($"{mode} done: {s_errors.Count} error(s)");
            return s_errors.Count == 0 ? 0 : 2;
        }

        private static void Error(string text)
        {
            s_errors.Add(text);
            Console.WriteLine("Error: " + text);
        }

        /// <summary>
        /// For frame i the rotation about each axis from the previous frame time to this one
        /// (trapezoid sum of |rate| over the gyro samples), times the focal length in pixels.
        /// </summary>
        private static void WriteBlur(string path, List<double[]> gyro, List<double[]> frames, double offset, double focal)
        {
            var lines = new List<string>();
            for (int i = 1; i < frames.Count; i++)
            {
                double from = frames[i - 1][0] + offset, to = frames[i][0] + offset;
                var blur = new double[3];
                for (int k = 1; k < gyro.Count; k++)
                {
                    double a = Math.Max(from, gyro[k - 1][0]), b = Math.Min(to, gyro[k][0]);
                    if (b <= a)
                        continue;
                    for (int axis = 0; axis < 3; axis++)
                        blur[axis] += (Math.Abs(gyro[k - 1][axis + 1]) + Math.Abs(gyro[k][axis + 1])) / 2 * (b - a);
                }
                lines.Add(string.Join(",", blur.Select(v => (v * focal).ToString(CultureInfo.InvariantCulture))));
            }
            File.WriteAllLines(path, lines);
            Console.WriteLine($"Blur estimation: {lines.Count} frames written");
        }

        private static void WriteCalibration(string path, Dictionary<string, Dictionary<string, string>> ini, double offset)
        {
            var output = new List<string>
            {
                "focal_length=" + (Find(ini, "focal_length") ?? "0"),
                "s3d_offset=" + (Find(ini, "s3d_offset") ?? Find(ini, "s3d_offset_1") ?? "0"),
                "auto_detected_frame_offset=" + offset.ToString(CultureInfo.InvariantCulture),
                "error=" + (s_errors.Count == 0 ? "0" : string.Empty),
                "error_label=" + (s_errors.Count == 0 ? string.Empty : s_errors[0]),
            };
            foreach (var name in new[] { "ois_elf", "ois_unit", "ois_scale_x", "ois_scale_y", "ois_center_command_enable", "ois_center_exposure_time_th", "ois_center_response_time_ms" })
                output.Add($"{name}={Find(ini, name) ?? "0"}");
            File.WriteAllLines(path, output);
            Console.WriteLine("Calibrate: no video analysis in this stand-in; the focal length and S3D offset are kept");
        }

        /// <summary>
        /// The numeric rows of a CSV log (a header or other non-numeric line is skipped), each with
        /// at least the given number of columns; null after an error.
        /// </summary>
        private static List<double[]> ReadRows(string path, string what, int columns)
        {
            path = path?.Trim('"');
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Error($"{what} not found: {path}");
                return null;
            }
            var rows = new List<double[]>();
            foreach (var line in File.ReadAllLines(path))
            {
                var cells = line.Split(',').Select(c => double.TryParse(c.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : double.NaN).ToArray();
                if (cells.Length >= columns && cells.Take(columns).All(v => !double.IsNaN(v)))
                    rows.Add(cells);
            }
            if (rows.Count < 2)
            {
                Error($"{what} has fewer than 2 rows of {columns} numbers: {path}");
                return null;
            }
            return rows;
        }

        private static double Number(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;
        }

        private static string Get(Dictionary<string, Dictionary<string, string>> ini, string section, string name)
        {
            return ini.TryGetValue(section, out var lines) && lines.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>The first value of name in any section.</summary>
        private static string Find(Dictionary<string, Dictionary<string, string>> ini, string name)
        {
            return ini.Values.Select(lines => lines.TryGetValue(name, out var value) ? value : null).FirstOrDefault(v => v != null);
        }

        private static Dictionary<string, Dictionary<string, string>> ReadIni(string path)
        {
            var ini = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            var section = ini[string.Empty] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    var name = line.Substring(1, line.Length - 2).Trim();
                    if (!ini.TryGetValue(name, out section))
                        section = ini[name] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                }
                else if (line.IndexOf('=') > 0)
                {
                    section[line.Remove(line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return ini;
        }
    }
}
