using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SimulatorDumpParsers
{
    /// <summary>
    /// Kinds of simulator dump files.
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Register dump: a text file of "name = value value ..." lines; '#' starts a comment.
        /// </summary>
        REGDUMP
    }

    /// <summary>
    /// Colour matrix of a dump ("ccm": nine values, row by row); the identity by default.
    /// </summary>
    public class CCMData
    {
        public double[,] ccm = new double[,] { { 1.0, 0.0, 0.0 }, { 0.0, 1.0, 0.0 }, { 0.0, 0.0, 1.0 } };
    }

    /// <summary>
    /// Gamma tables of a dump ("gamma_table_r", "gamma_table_g", "gamma_table_b"): 256 entries
    /// indexed by the 8-bit input, holding 10-bit outputs; a straight line by default.
    /// </summary>
    public class GammaData
    {
        public const int TableSize = 256;

        public double[] gamma_table_r = LinearTable();
        public double[] gamma_table_g = LinearTable();
        public double[] gamma_table_b = LinearTable();

        private static double[] LinearTable()
        {
            double[] table = new double[TableSize];
            for (int i = 0; i < TableSize; i++)
            {
                table[i] = i * 4.0;
            }
            return table;
        }
    }

    /// <summary>
    /// 2D LUT (hue/saturation) configuration: 25 hue and 16 saturation 1D entries, 384 entries in
    /// each 2D table.
    /// </summary>
    public class Lut2DData
    {
        public byte enable;
        public int bank_sel;
        public float h_shift;
        public float s_shift;
        public float l_boundary_start_A;
        public float l_boundary_start_B;
        public float l_boundary_end_A;
        public float l_boundary_end_B;
        public float y_blend_factor_integer;
        public float K_b_integer;
        public float K_r_integer;
        public float l_boundary_start_inv;
        public float l_boundary_end_inv;
        public double[] lut_1d_h = new double[25];
        public double[] lut_1d_s = new double[16];
        public double[] lut_2d_h = new double[384];
        public double[] lut_2d_s = new double[384];
    }

    /// <summary>
    /// Reads the named values of a simulator dump; a missing file reads as an empty dump, so the
    /// data objects keep their defaults.
    /// </summary>
    public class SimulatorDataDumpParser
    {
        private readonly Dictionary<string, double[]> m_values = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);

        public SimulatorDataDumpParser(string file, FileType type)
        {
            if (file == null || !File.Exists(file))
            {
                return;
            }
            foreach (string rawLine in File.ReadAllLines(file))
            {
                string line = rawLine;
                int comment = line.IndexOf('#');
                if (comment >= 0)
                {
                    line = line.Substring(0, comment);
                }
                int equals = line.IndexOf('=');
                if (equals <= 0)
                {
                    continue;
                }
                string name = line.Substring(0, equals).Trim();
                string[] items = line.Substring(equals + 1).Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<double> values = new List<double>();
                foreach (string item in items)
                {
                    double value;
                    if (double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        values.Add(value);
                    }
                }
                m_values[name] = values.ToArray();
            }
        }

        /// <summary>
        /// The values stored under name, or null.
        /// </summary>
        public double[] GetValues(string name)
        {
            double[] values;
            return m_values.TryGetValue(name, out values) ? values : null;
        }

        public void GetCCM(CCMData data)
        {
            double[] values = GetValues("ccm");
            if (values != null && values.Length >= 9)
            {
                for (int i = 0; i < 9; i++)
                {
                    data.ccm[i / 3, i % 3] = values[i];
                }
            }
        }

        public void GetGammaTable(GammaData data)
        {
            data.gamma_table_r = GetValues("gamma_table_r") ?? data.gamma_table_r;
            data.gamma_table_g = GetValues("gamma_table_g") ?? data.gamma_table_g;
            data.gamma_table_b = GetValues("gamma_table_b") ?? data.gamma_table_b;
        }
    }

    /// <summary>
    /// The dump the simulator writes when it parses a JPEG (-metaparseall): the colour state the
    /// image was made with.
    /// </summary>
    public class SimulatorJPGDataDumpParser : SimulatorDataDumpParser
    {
        public SimulatorJPGDataDumpParser(string file, FileType type)
            : base(file, type)
        {
        }
    }

    /// <summary>
    /// The register dump of a project's pipeline configuration (-regdump).
    /// </summary>
    public class SimulatorHeaderDataDumpParser : SimulatorDataDumpParser
    {
        public SimulatorHeaderDataDumpParser(string file, FileType type)
            : base(file, type)
        {
        }
    }
}
