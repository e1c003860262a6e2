// Stand-in for the outside image simulator (the program the configuration names by SimulatorPath
// and SimulatorFile) that the framework starts in three ways:
//   ChromatixSimulator <spectracamsim_config.xml>           run the pipeline on the input image
//   ChromatixSimulator -regdump <spectracamsim_config.xml>  dump the pipeline's colour registers
//   ChromatixSimulator -metaparseall <image.jpg>            dump the colour state of a JPEG
// (the JPEG's metadata is read with the metadata definitions of the 3AConfig folder beside it)
// It reads the files the framework writes (the top configuration, stream_config.xml,
// meta_config.xml, dump_config.xml and the tuning XML of each pipeline) by element name, and writes
// the files the framework then looks for. Its pipeline is plain: 2x2 demosaic of the Bayer input,
// the white-balance gains of meta_config.xml, the first colour matrix (c_tab) and gamma tables
// (table) found in the tuning XML, and RGB to YCbCr 4:2:0, resampled to the luma size of the IFE
// down-scaler (IFE/IFEMNDownScalerFullPath of the ISP configuration) when its lumaImgSizeChange is
// set; its phase and rounding fields are not used. Module dumps hold the input mosaic and the mosaic
// after the gains, at the input's size, not the down-scaler's (the framework shows them at the
// sensor's); YUV input is read in the layout its yuvformattype names, its luma plane the input and
// output of the dumps. The stage outputs, planar P010 but the IPE's (Y, then interleaved Cb/Cr), are
// named after the pipelines RunPipeline (hex) runs: ifeout (0x01), bpsout (0x02), ipeout (0x04,
// 0x08, 0x0c), preprocout (0x0f), bpsout and ipeout (0x00) and both of a sum (0x0d, 0x0e); the
// framework runs the pipelines of no value of their own (TFE, OPE, ...) with the BPS value, so that
// output is named after the folder the framework writes the pipeline's files into (tfeout).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using RalnoZa;

namespace ChromatixSimulator
{
    internal class Program
    {
        static int Main(string[] args)
        {
            try
            {
                if (args.Length >= 2 && (args[0] == "-metaparseall" || args[0] == "-metaparse"))
                    return ParseJpeg(args[1]);
                if (args.Length >= 2 && args[0] == "-regdump")
                    return RegDump(args[1]);
                if (args.Length >= 1 && File.Exists(args[0]))
                    return RunPipeline(args[0]);
                Console.WriteLine("Usage: ChromatixSimulator <spectracamsim_config.xml> | -regdump <spectracamsim_config.xml> | -metaparseall <image.jpg>");
                return 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                return 2;
            }
        }

        #region Files

        static XDocument Load(string file)
        {
            return (!string.IsNullOrEmpty(file) && File.Exists(file)) ? XDocument.Load(file) : null;
        }

        /// <summary>
        /// Text of the first element of that name (any case) without child elements; null when
        /// there is none or it is empty.
        /// </summary>
        static string Find(XDocument doc, string name)
        {
            XElement e = doc?.Descendants().FirstOrDefault(x => !x.HasElements && string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
            string text = e?.Value.Trim();
            return string.IsNullOrEmpty(text) ? null : text;
        }

        static double Number(XDocument doc, string name, double defaultValue)
        {
            double value;
            return double.TryParse(Find(doc, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        static double[] Numbers(string text)
        {
            List<double> values = new List<double>();
            foreach (string item in (text ?? "").Split(new[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double value;
                if (double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    values.Add(value);
            }
            return values.ToArray();
        }

        static string Text(double value)
        {
            return value.ToString("0.######", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Colour state

        class ColourState
        {
            public double[] Gains = { 1, 1, 1 };
            public double CCT;
            public double Lux;
            public double[,] Ccm = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
            public double[][] Gamma = { SrgbTable(), SrgbTable(), SrgbTable() };

            public void WriteRegisters(string file, string source)
            {
                StringBuilder text = new StringBuilder();
                text.AppendLine("# ChromatixSimulator stand-in register dump of " + source);
                text.AppendLine("cct = " + Text(CCT));
                text.AppendLine("lux_index = " + Text(Lux));
                text.AppendLine("wb_gains = " + string.Join(" ", Gains.Select(Text)));
                text.AppendLine("ccm = " + string.Join(" ", Ccm.Cast<double>().Select(Text)));
                string[] names = { "gamma_table_r", "gamma_table_g", "gamma_table_b" };
                for (int c = 0; c < 3; c++)
                    text.AppendLine(names[c] + " = " + string.Join(" ", Gamma[c].Select(Text)));
                File.WriteAllText(file, text.ToString());
                Console.WriteLine("Wrote " + file);
            }
        }

        /// <summary>
        /// The sRGB encoding as a 256-entry table: 8-bit linear input to 10-bit output.
        /// </summary>
        static double[] SrgbTable()
        {
            double[] table = new double[256];
            for (int i = 0; i < 256; i++)
            {
                double v = i / 255.0;
                v = v <= 0.0031308 ? 12.92 * v : 1.055 * Math.Pow(v, 1 / 2.4) - 0.055;
                table[i] = Math.Round(v * 1023.0);
            }
            return table;
        }

        /// <summary>
        /// A gamma table of any length and range as 256 entries of 10-bit output.
        /// </summary>
        static double[] ToGamma256(double[] table)
        {
            double max = table.Max();
            double scale = max <= 255 ? 4.0 : max <= 1023 ? 1.0 : 1023.0 / (Math.Pow(2, Math.Ceiling(Math.Log(max + 1, 2))) - 1);
            double[] result = new double[256];
            for (int i = 0; i < 256; i++)
            {
                double pos = i * (table.Length - 1) / 255.0;
                int k = Math.Min((int)pos, table.Length - 2);
                result[i] = Math.Round((table[k] + (pos - k) * (table[k + 1] - table[k])) * scale);
            }
            return result;
        }

        /// <summary>
        /// Gains, CCT and lux index of the metadata file; the colour matrix and gamma of the tuning
        /// files the top configuration names.
        /// </summary>
        static ColourState ReadColourState(XDocument top)
        {
            ColourState state = new ColourState();
            XDocument meta = Load(Find(top, "MetaConfig"));
            state.Gains = new[] { Number(meta, "gain_r", 1), Number(meta, "gain_g", 1), Number(meta, "gain_b", 1) };
            state.CCT = Number(meta, "CCT", 0);
            state.Lux = Number(meta, "LuxIdx", 0);

            bool ccmFound = false, gammaFound = false;
            foreach (string name in new[] { "IPEDataFile", "BPSDataFile", "IFEDataFile" })
            {
                XDocument tuning = Load(Find(top, name));
                if (tuning == null)
                    continue;
                XElement cTab = tuning.Descendants().FirstOrDefault(x => x.Name.LocalName == "c_tab");
                double[] c = Numbers(cTab?.Elements().FirstOrDefault(x => x.Name.LocalName == "c")?.Value);
                if (!ccmFound && c.Length >= 9)
                {
                    for (int i = 0; i < 9; i++)
                        state.Ccm[i / 3, i % 3] = c[i];
                    ccmFound = true;
                }
                List<double[]> tables = tuning.Descendants().Where(x => x.Name.LocalName == "table" && !x.HasElements)
                                              .Select(x => Numbers(x.Value)).Where(x => x.Length >= 16).Take(3).ToList();
                if (!gammaFound && tables.Count > 0)
                {
                    for (int ch = 0; ch < 3; ch++)
                        state.Gamma[ch] = ToGamma256(tables[Math.Min(ch, tables.Count - 1)]);
                    gammaFound = true;
                }
            }
            return state;
        }

        #endregion

        #region Pipeline

        static int RunPipeline(string configFile)
        {
            XDocument top = XDocument.Load(configFile);
            string image = Find(top, "ImageFile");
            int format = (int)Number(top, "ImageFormat", 0);
            string outFolder = Find(top, "OutputFolder") ?? Path.GetDirectoryName(configFile);
            string prefix = Find(top, "OutputPrefix") ?? Path.GetFileNameWithoutExtension(image);
            // written in hex by the framework (0x0c)
            string runText = Find(top, "RunPipeline") ?? "0";
            int run = runText.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(runText, 16) : (int)Number(top, "RunPipeline", 0);
            Directory.CreateDirectory(outFolder);
            Console.WriteLine("Simulating " + image + ", pipeline " + run);

            bool preproc = run == 15;
            bool bps = run == 0 || (run & 2) != 0, ife = !preproc && (run & 1) != 0, ipe = run == 0 || !preproc && (run & 12) != 0;
            string stage = preproc ? "preproc" : run == 2 ? Path.GetFileName(Path.GetDirectoryName(Path.GetFullPath(configFile))).ToLowerInvariant() : "bps";

            XDocument stream = Load(Find(top, "StreamConfig"));
            int width = (int)Number(stream, "Width", 0);
            int height = (int)Number(stream, "Height", 0);
            int bpp = (int)Number(stream, "BitsPerPixel", 10);
            int pattern = (int)Number(stream, "BayerPattern", 0);
            int pack = (int)Number(stream, "PackedType", 0);
            if (width <= 0 || height <= 0)
                throw new InvalidDataException("stream configuration gives no image size");

            double[] y, cb, cr;
            if (format != 0)
            {
                // YUV or P010 input, read in its own layout; its luma samples are the dumps'
                ushort[] luma = ReadYuv(image, width, height, bpp, (int)Number(stream, "yuvformattype", 1), out y, out cb, out cr);
                WriteDumps(Load(Find(top, "DataStoreFile")), outFolder, prefix, luma, luma);
            }
            else
            {
                ushort[] mosaic = ReadMosaic(image, width, height, bpp, pack);
                ColourState state = ReadColourState(top);
                ushort[] balanced = ApplyGains(mosaic, width, height, bpp, pattern, state.Gains);
                WriteDumps(Load(Find(top, "DataStoreFile")), outFolder, prefix, mosaic, balanced);

                ToYCbCr(balanced, width, height, bpp, pattern, state, out y, out cb, out cr);
                DownScale(Load(Find(top, "ISPConfig")), width, height, ref y, ref cb, ref cr);
            }
            if (bps)
                WriteP010Planar(Path.Combine(outFolder, prefix + "0_" + stage + "out_10_FULL.yuv"), y, cb, cr);
            if (ife)
                WriteP010Planar(Path.Combine(outFolder, prefix + "0_ifeout_10_FULL_0.yuv"), y, cb, cr);
            if (ipe)
                WriteSemiPlanar(Path.Combine(outFolder, prefix + "0_ipeout_pps_display_10_FULL.yuv"), y, cb, cr, bpp);
            Console.WriteLine("Simulation done");
            return 0;
        }

        /// <summary>
        /// A Bayer frame: 16-bit little-endian words (bytes up to 8 bits) when unpacked, MIPI
        /// packing (4 pixels in 5 bytes at 10 bits, 2 in 3 at 12) otherwise; rows may be padded.
        /// </summary>
        static ushort[] ReadMosaic(string file, int width, int height, int bpp, int pack)
        {
            byte[] data = File.ReadAllBytes(file);
            int stride = data.Length / height;
            ushort[] mosaic = new ushort[width * height];
            for (int y = 0; y < height; y++)
            {
                int row = y * stride;
                for (int x = 0; x < width; x++)
                {
                    int v;
                    if (pack != 0 && bpp == 10)
                    {
                        int g = row + (x / 4) * 5;
                        v = (data[g + x % 4] << 2) | ((data[g + 4] >> (2 * (x % 4))) & 3);
                    }
                    else if (pack != 0 && bpp == 12)
                    {
                        int g = row + (x / 2) * 3;
                        v = (data[g + x % 2] << 4) | ((data[g + 2] >> (4 * (x % 2))) & 0xF);
                    }
                    else if (bpp > 8)
                    {
                        v = BitConverter.ToUInt16(data, row + 2 * x);
                    }
                    else
                    {
                        v = data[row + x];
                    }
                    mosaic[y * width + x] = (ushort)v;
                }
            }
            return mosaic;
        }

        /// <summary>
        /// A YUV 4:2:0 frame in the layout its yuvformattype names: planes Y, Cb, Cr (0, the planar
        /// P010 of the BPS and IFE outputs, samples in the top bits of 16-bit words), or Y, then
        /// interleaved Cb/Cr (1) or Cr/Cb (2) as the IPE output, samples in the low bits; bytes up
        /// to 8 bits. Gives the planes in 0..1 and returns the luma samples.
        /// </summary>
        static ushort[] ReadYuv(string file, int width, int height, int bpp, int layout, out double[] y, out double[] cb, out double[] cr)
        {
            byte[] data = File.ReadAllBytes(file);
            double max = (1 << bpp) - 1;
            int count = width * height, chroma = (width / 2) * (height / 2);
            Func<int, int> sample = i => bpp > 8 ? BitConverter.ToUInt16(data, 2 * i) >> (layout == 0 ? 16 - bpp : 0) : data[i];
            ushort[] luma = new ushort[count];
            y = new double[count];
            cb = new double[chroma];
            cr = new double[chroma];
            for (int i = 0; i < count; i++)
            {
                luma[i] = (ushort)sample(i);
                y[i] = luma[i] / max;
            }
            for (int i = 0; i < chroma; i++)
            {
                cb[i] = sample(layout == 0 ? count + i : count + 2 * i + (layout == 2 ? 1 : 0)) / max;
                cr[i] = sample(layout == 0 ? count + chroma + i : count + 2 * i + (layout == 2 ? 0 : 1)) / max;
            }
            return luma;
        }

        /// <summary>
        /// 0 red, 1 green, 2 blue at (x, y) for the Bayer pattern (RGGB, GRBG, BGGR, GBRG).
        /// </summary>
        static int Channel(int pattern, int x, int y)
        {
            int rx = (pattern == 1 || pattern == 2) ? 1 : 0;
            int ry = (pattern == 2 || pattern == 3) ? 1 : 0;
            if ((x & 1) == rx && (y & 1) == ry)
                return 0;
            if ((x & 1) != rx && (y & 1) != ry)
                return 2;
            return 1;
        }

        static ushort[] ApplyGains(ushort[] mosaic, int width, int height, int bpp, int pattern, double[] gains)
        {
            int max = (1 << bpp) - 1;
            ushort[] result = new ushort[mosaic.Length];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    result[y * width + x] = (ushort)Math.Min(max, Math.Round(mosaic[y * width + x] * gains[Channel(pattern, x, y)]));
            return result;
        }

        /// <summary>
        /// Each 2x2 cell gives one colour (greens averaged), then the matrix, the gamma and BT.601
        /// full-range YCbCr; luma at every pixel of the cell, chroma once per cell, all 0..1.
        /// </summary>
        static void ToYCbCr(ushort[] mosaic, int width, int height, int bpp, int pattern, ColourState state,
                            out double[] y, out double[] cb, out double[] cr)
        {
            double max = (1 << bpp) - 1;
            int cw = width / 2, ch = height / 2;
            y = new double[width * height];
            cb = new double[cw * ch];
            cr = new double[cw * ch];
            for (int cy = 0; cy < ch; cy++)
            {
                for (int cx = 0; cx < cw; cx++)
                {
                    double[] rgb = new double[3];
                    double[] count = new double[3];
                    for (int dy = 0; dy < 2; dy++)
                        for (int dx = 0; dx < 2; dx++)
                        {
                            int x = 2 * cx + dx, yy = 2 * cy + dy;
                            int c = Channel(pattern, x, yy);
                            rgb[c] += mosaic[yy * width + x] / max;
                            count[c]++;
                        }
                    double[] lin = new double[3];
                    for (int c = 0; c < 3; c++)
                        lin[c] = rgb[c] / Math.Max(1, count[c]);
                    double[] enc = new double[3];
                    for (int c = 0; c < 3; c++)
                    {
                        double v = state.Ccm[c, 0] * lin[0] + state.Ccm[c, 1] * lin[1] + state.Ccm[c, 2] * lin[2];
                        v = Math.Max(0, Math.Min(1, v)) * 255.0;
                        int k = Math.Min(254, (int)v);
                        enc[c] = (state.Gamma[c][k] + (v - k) * (state.Gamma[c][k + 1] - state.Gamma[c][k])) / 1023.0;
                    }
                    double luma = 0.299 * enc[0] + 0.587 * enc[1] + 0.114 * enc[2];
                    cb[cy * cw + cx] = Math.Max(0, Math.Min(1, 0.5 + 0.564 * (enc[2] - luma)));
                    cr[cy * cw + cx] = Math.Max(0, Math.Min(1, 0.5 + 0.713 * (enc[0] - luma)));
                    for (int dy = 0; dy < 2; dy++)
                        for (int dx = 0; dx < 2; dx++)
                            y[(2 * cy + dy) * width + 2 * cx + dx] = Math.Max(0, Math.Min(1, luma));
                }
            }
        }

        /// <summary>
        /// The IFE down-scaler: with lumaImgSizeChange set, luma goes to OutLumaWidth x
        /// OutLumaHeight and chroma to half that, each output sample the mean of the input samples
        /// it covers.
        /// </summary>
        static void DownScale(XDocument isp, int width, int height, ref double[] y, ref double[] cb, ref double[] cr)
        {
            XElement scaler = isp?.Descendants().FirstOrDefault(x => x.Name.LocalName == "IFEMNDownScalerFullPath");
            XDocument node = scaler == null ? null : new XDocument(scaler);
            int outWidth = (int)Number(node, "OutLumaWidth", 0), outHeight = (int)Number(node, "OutLumaHeight", 0);
            if (Number(node, "lumaImgSizeChange", 0) <= 0 || outWidth < 2 || outHeight < 2)
                return;
            y = Resample(y, width, height, outWidth, outHeight);
            cb = Resample(cb, width / 2, height / 2, outWidth / 2, outHeight / 2);
            cr = Resample(cr, width / 2, height / 2, outWidth / 2, outHeight / 2);
            Console.WriteLine("IFE down-scaler: " + width + "x" + height + " to " + outWidth + "x" + outHeight);
        }

        static double[] Resample(double[] plane, int width, int height, int outWidth, int outHeight)
        {
            double[] result = new double[outWidth * outHeight];
            for (int oy = 0; oy < outHeight; oy++)
            {
                int y0 = oy * height / outHeight, y1 = Math.Max(y0 + 1, (oy + 1) * height / outHeight);
                for (int ox = 0; ox < outWidth; ox++)
                {
                    int x0 = ox * width / outWidth, x1 = Math.Max(x0 + 1, (ox + 1) * width / outWidth);
                    double sum = 0;
                    for (int sy = y0; sy < y1; sy++)
                        for (int sx = x0; sx < x1; sx++)
                            sum += plane[sy * width + sx];
                    result[oy * outWidth + ox] = sum / ((y1 - y0) * (x1 - x0));
                }
            }
            return result;
        }

        /// <summary>
        /// P010 planes: Y, then Cb, then Cr, 10-bit samples in the top bits of 16-bit words.
        /// </summary>
        static void WriteP010Planar(string file, double[] y, double[] cb, double[] cr)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                foreach (double[] plane in new[] { y, cb, cr })
                    foreach (double v in plane)
                        writer.Write((ushort)((int)Math.Round(v * 1023) << 6));
            Console.WriteLine("Wrote " + file);
        }

        /// <summary>
        /// Y plane, then interleaved Cb/Cr; bytes at 8 bits, else 16-bit words of bpp-bit samples.
        /// </summary>
        static void WriteSemiPlanar(string file, double[] y, double[] cb, double[] cr, int bpp)
        {
            double max = (1 << Math.Max(8, bpp)) - 1;
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                Action<double> put = v =>
                {
                    if (bpp > 8) writer.Write((ushort)Math.Round(v * max));
                    else writer.Write((byte)Math.Round(v * max));
                };
                foreach (double v in y)
                    put(v);
                for (int i = 0; i < cb.Length; i++)
                {
                    put(cb[i]);
                    put(cr[i]);
                }
            }
            Console.WriteLine("Wrote " + file);
        }

        /// <summary>
        /// For each dump of dump_config.xml (pipeline, then dump name, then Input/Output set to 1):
        /// prefix_DUMP_Input_PASS0.raw and prefix_DUMP_Output_PASS0.raw, 16-bit mosaics.
        /// </summary>
        static void WriteDumps(XDocument dumps, string outFolder, string prefix, ushort[] input, ushort[] output)
        {
            if (dumps?.Root == null)
                return;
            foreach (XElement dump in dumps.Root.Elements().SelectMany(x => x.Elements()))
            {
                foreach (XElement tag in dump.Elements().Where(x => x.Value.Trim() == "1"))
                {
                    ushort[] data = tag.Name.LocalName == "Input" ? input : tag.Name.LocalName == "Output" ? output : null;
                    if (data == null)
                        continue;
                    string file = Path.Combine(outFolder, prefix + "_" + dump.Name.LocalName + "_" + tag.Name.LocalName + "_PASS0.raw");
                    using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                        foreach (ushort v in data)
                            writer.Write(v);
                    Console.WriteLine("Wrote " + file);
                }
            }
        }

        #endregion

        #region Register dump and JPEG

        static int RegDump(string configFile)
        {
            XDocument top = XDocument.Load(configFile);
            string outFolder = Find(top, "OutputFolder") ?? Path.GetDirectoryName(configFile);
            string name = Path.GetFileNameWithoutExtension(Find(top, "ImageFile") ?? Find(top, "OutputPrefix") ?? "image");
            Directory.CreateDirectory(outFolder);
            ReadColourState(top).WriteRegisters(Path.Combine(outFolder, name + "_Data_triggerout.txt"), configFile);
            return 0;
        }

        /// <summary>
        /// Next to the JPEG: name_CfgOut_PPS_Offline_0_Unpacked.txt (the JPEG's colour state: its
        /// gains, no matrix, sRGB gamma) and name_meta.xml (the white balance and lux index, the
        /// sensor gain from the EXIF ISO speed, single-exposure ratios). The white balance is the
        /// AWB decision of the image's metadata (gains from the point after gain adjust, the CCT
        /// after temporal convergence) when it has one, else the gains that make the image's mean
        /// colour grey and the CCT of that colour; the lux index is the metadata's (AWB, else
        /// AEC), else that of the mean brightness at the sensor gain, in steps of 3% exposure.
        /// </summary>
        static int ParseJpeg(string file)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(file));
            string name = Path.GetFileNameWithoutExtension(file);
            double[] mean = new double[3];
            double iso = 100;
            using (Bitmap bitmap = new Bitmap(file))
            {
                PropertyItem isoItem = bitmap.PropertyItems.FirstOrDefault(x => x.Id == 0x8827);
                if (isoItem != null && isoItem.Value.Length >= 2)
                    iso = BitConverter.ToUInt16(isoItem.Value, 0);
                int n = 0;
                for (int y = 0; y < bitmap.Height; y += 4)
                    for (int x = 0; x < bitmap.Width; x += 4)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        mean[0] += Linear(c.R); mean[1] += Linear(c.G); mean[2] += Linear(c.B);
                        n++;
                    }
                for (int i = 0; i < 3; i++)
                    mean[i] /= Math.Max(1, n);
            }

            ColourState state = new ColourState { CCT = Cct(mean[0], mean[1], mean[2]) };
            double luma = 0.2126 * mean[0] + 0.7152 * mean[1] + 0.0722 * mean[2];
            state.Gains = new[] { mean[1] / Math.Max(mean[0], 1e-6), 1, mean[1] / Math.Max(mean[2], 1e-6) };
            state.Lux = Math.Log((iso / 100.0) / Math.Max(luma, 1e-6)) / Math.Log(1.03);

            MetadataManager.Instance.Load(new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "3AConfig") });
            IMetadata metadata = MetadataManager.Instance.Parse(File.ReadAllBytes(file));
            MetadataObject decision = metadata?.Find("AWB CurFrameDecision");
            if (decision != null && decision.Count >= 3)
            {
                state.Gains = new[] { 1 / Utilities.ConvertToDouble(decision[2].Find("Point.R/G Ratio").Value), 1,
                                      1 / Utilities.ConvertToDouble(decision[2].Find("Point.B/G Ratio").Value) };
                state.CCT = Utilities.ConvertToDouble(decision[1].Find("CCT").Value);
            }
            MetadataObject lux = metadata?.Find("AWB LuxIndex") ?? metadata?.Find("AEC Metering.Lux Index");
            if (lux != null)
                state.Lux = Utilities.ConvertToDouble(lux.Value);
            state.WriteRegisters(Path.Combine(folder, name + "_CfgOut_PPS_Offline_0_Unpacked.txt"), file);

            string[,] fields =
            {
                { "CCT", Text(Math.Round(state.CCT)) }, { "LuxIdx", Text(state.Lux) }, { "Gain", Text(iso / 100.0) }, { "digitalGain", "1" },
                { "ExpSensitivityRatio", "1" }, { "ExpTimeRatio", "1" }, { "DrcGain", "1" }, { "LensPosition", "0" },
                { "HDRMode", "0" }, { "gain_r", Text(state.Gains[0]) }, { "gain_g", Text(state.Gains[1]) }, { "gain_b", Text(state.Gains[2]) }, { "HDRZrecSel", "0" },
                { "HDRZrecPattern", "0" }, { "HDRZrecFirstRBExp", "0" }, { "LEDSensitivity", "0" }, { "NumOfLed", "0" },
                { "Led1IdxRatio", "0" }, { "Led2IdxRatio", "0" }
            };
            XElement root = new XElement("MetaConfig", new XAttribute("Name", name), new XAttribute("Version", "1"));
            for (int i = 0; i < fields.GetLength(0); i++)
                root.Add(new XElement(fields[i, 0], fields[i, 1]));
            string metaFile = Path.Combine(folder, name + "_meta.xml");
            new XDocument(root).Save(metaFile);
            Console.WriteLine("Wrote " + metaFile);
            return 0;
        }

        static double Linear(byte value)
        {
            double v = value / 255.0;
            return v <= 0.04045 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4);
        }

        /// <summary>
        /// Correlated colour temperature of a linear sRGB colour (CIE XYZ, then McCamy).
        /// </summary>
        static double Cct(double r, double g, double b)
        {
            double X = 0.4124 * r + 0.3576 * g + 0.1805 * b;
            double Y = 0.2126 * r + 0.7152 * g + 0.0722 * b;
            double Z = 0.0193 * r + 0.1192 * g + 0.9505 * b;
            double sum = X + Y + Z;
            if (sum <= 0)
                return 0;
            double n = (X / sum - 0.3320) / (0.1858 - Y / sum);
            return Math.Max(1000, Math.Min(20000, 449 * n * n * n + 3525 * n * n + 6823.3 * n + 5520.33));
        }

        #endregion
    }
}
