/*
 * Writes one CSV row per image that sets AWB debug-data values beside the white-balance gains and
 * CCT stored in the image, plus an optional simulation result. The constructor creates the file
 * and writes the two header rows. For each image the caller sets FileName, then Image, then
 * SimulationOutput if any, and finally AWBDebugData. Setting AWBDebugData builds the row in Output
 * from the state set before it and writes it at once, so that order matters. Close releases the
 * writer and the file stream.
 */
using RalnoZa;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using AWBSimulationWrapper;

namespace ChromatixExtension
{
    class AWBCSVHelper
    {
        /// <summary>
        /// Only a non-null path ending in ".csv" opens a file, and the check is case-sensitive.
        /// FileMode.Create overwrites an existing file. For any other path Stream and Writer stay
        /// null and no header is written.
        /// </summary>
        public AWBCSVHelper(string filePath)
        {
            if (filePath != null)
            {
                if (filePath.EndsWith(".csv"))
                {
                    Stream = new FileStream(filePath, FileMode.Create);
                    if (Stream != null)
                    {
                        Writer = new StreamWriter(Stream);
                        if (Writer != null)
                        {
                            // The header rows must be written before any data row, so they go out
                            // as soon as the writer exists.
                            Initialize();
                        }
                    }
                }
            }
        }

        private FileStream Stream
        {
            get;
            set;
        }

        private StreamWriter Writer
        {
            get;
            set;
        }

        /// <summary>
        /// Written as the first column of each row, including error rows, so set it before
        /// AWBDebugData.
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the row under construction. It is null until the first XML debug data arrives, and
        /// every Add helper skips while it is null.
        /// </summary>
        public string Output
        {
            get;
            set;
        }

        /// <summary>
        /// Loads the file as a Bayer JPEG and keeps its tuning AWB gains and CCT for the next row
        /// written.
        /// </summary>
        public string Image
        {
            set
            {
                string imgFilePath = value;
                // The flag is cleared first so that a null path or a load without usable metadata
                // does not reuse the gains of the image set before.
                InputImageHasValidTuningData = false;

                if (imgFilePath != null)
                {
                    ChromatixImage scene = ChromatixImage.Load(imgFilePath, null, ImageDataFormat.BayerJPEG, true);
                    if (scene != null)
                    {
                        ChromatixImageData chromatixImageData = scene.GetFirstChromatixImageData();
                        if (chromatixImageData.Metadata != null)
                        {
                            ProcessMetadata(chromatixImageData.Metadata);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each assignment writes exactly one line to the file, either a data row or an error row.
        /// </summary>
        public IMetadata AWBDebugData
        {
            set
            {
                ProcessAWBDebugData(value);
            }
        }

        /// <summary>
        /// It is not reset after a row, so a value set for one image is also written for later
        /// images until it is replaced.
        /// </summary>
        public AWBSimulationOutput SimulationOutput
        {
            get;
            set;
        }

        // CSV file fields

        private bool InputImageHasValidTuningData
        {
            get;
            set;
        }

        /// <summary>
        /// Its contents are meaningful only while InputImageHasValidTuningData is true.
        /// </summary>
        private AWBSimulationOutput InputImageAWBData
        {
            get;
            set;
        }

        /// <summary>
        /// The first line labels column groups over the second line's columns. Every data row must
        /// emit the same columns in the same order.
        /// </summary>
        private void Initialize()
        {
            Writer.WriteLine(",,,,,,,,,,FINAL GAIN,,,,FLASH INFO,,,,VALUES FROM JPEG");
            Writer.WriteLine("IMAGE,LUX INDEX,SGW,AGW,AFTER DA,AFTER TEMP CONV,CCT,ADJUST GAIN,AFTER GAIN ADJUST,,RED,GREEN,BLUE,,K2,LED OFF CCT,,CCT,RED,GREEN,BLUE,,REMARKS");
        }

        /// <summary>
        /// Only Spectra-format metadata with a "Tuning AWB Data" section is read. The three "AWB
        /// Gains" entries and "Color Temperature" must all parse, otherwise the flag stays false.
        /// </summary>
        private void ProcessMetadata(IMetadata metadata)
        {
            if (metadata != null &&
                MetadataFormat.Spectra == metadata.Format &&
                metadata.Sections != null)
            {
                MetadataObject section = Array.Find(metadata.Sections, x => x.Name == "Tuning AWB Data");

                if (section != null)
                {
                    InputImageAWBData = new AWBSimulationOutput();

                    try
                    {
                        InputImageAWBData.rGain = float.Parse(section["AWB Gains"][0].Value.ToString());
                        InputImageAWBData.gGain = float.Parse(section["AWB Gains"][1].Value.ToString());
                        InputImageAWBData.bGain = float.Parse(section["AWB Gains"][2].Value.ToString());
                        InputImageAWBData.cct = uint.Parse(section["Color Temperature"].Value.ToString());

                        // This is reached only after all four values parsed, so a partial parse
                        // never counts as valid.
                        InputImageHasValidTuningData = true;
                    }
                    catch
                    {
                        InputImageHasValidTuningData = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one row in header order: lux index, simple and weighted averages, the three
        /// decision points with CCT and adjusted gains, simulation gains, flash data, then the
        /// image's own values. Any missing or unparsable section throws, and the catch below
        /// replaces the whole row with an error row. Metadata that is not XML gets a fixed error
        /// row instead.
        /// </summary>
        private void ProcessAWBDebugData(IMetadata metadata)
        {
            if (metadata != null &&
                MetadataFormat.XML == metadata.Format &&
                metadata.Sections != null)
            {
                // An empty string, not null, turns the Add helpers on for this row.
                Output = "";

                Add(FileName + ",");

                try
                {
                    #region Parse Lux Index
                    try
                    {
                        float luxIndex = float.Parse(metadata["AWB LuxIndex"].Value.ToString());

                        Add(luxIndex);
                    }
                    catch
                    {
                        throw new Exception("ERROR: Unable to find 'AWB LuxIndex' in the debug data");
                    }
                    #endregion

                    #region Initialize F3 output
                    // The adjusted gains are parsed before CurFrameDecision but belong after its
                    // CCT column, so they are held in these locals until then.
                    float rGain = (float)1.0;
                    float gGain = (float)1.0;
                    float bGain = (float)1.0;
                    #endregion

                    #region Parse AWB AGWData
                    MetadataObject section = Array.Find(metadata.Sections, x => x.Name == "AWB AGWData");
                    if (section != null)
                    {
                        try
                        {
                            float simpleRG = float.Parse(section["Simple Average Point"]["R/G Ratio"].Value.ToString());
                            float simpleBG = float.Parse(section["Simple Average Point"]["B/G Ratio"].Value.ToString());

                            Add(simpleRG, simpleBG);

                            float weightRG = float.Parse(section["Weighted Average Point"]["R/G Ratio"].Value.ToString());
                            float weightBG = float.Parse(section["Weighted Average Point"]["B/G Ratio"].Value.ToString());

                            Add(weightRG, weightBG);
                        }
                        catch
                        {
                            throw new Exception("ERROR: Unable to parse contents of 'AWB AGWData' in the debug data");
                        }
                    }
                    else
                    {
                        throw new Exception("ERROR: Unable to find 'AWB AGWData' in the debug data");
                    }
                    #endregion

                    #region Parse F3 Output
                    section = Array.Find(metadata.Sections, x => x.Name == "AWB TriangleGainAdjust");
                    if (section != null)
                    {
                        try
                        {
                            rGain = float.Parse(section["Adjusted Gain"]["Red"].Value.ToString());
                            gGain = float.Parse(section["Adjusted Gain"]["Green"].Value.ToString());
                            bGain = float.Parse(section["Adjusted Gain"]["Blue"].Value.ToString());
                        }
                        catch
                        {
                            throw new Exception("ERROR: Unable to parse contents of 'AWB TriangleGainAdjust' in the debug data");
                        }
                    }
                    else
                    {
                        throw new Exception("ERROR: Unable to find 'AWB TriangleGainAdjust' in the debug data");
                    }
                    #endregion

                    #region Parse AWB CurFrameDecision
                    section = Array.Find(metadata.Sections, x => x.Name == "AWB CurFrameDecision");
                    if (section != null)
                    {
                        try
                        {
                            // The three entries of this section are read by position: entry 0 is
                            // the point after DA, entry 1 is the point after temperature
                            // conversion with the CCT, and entry 2 is the point after gain
                            // adjustment.
                            float afterDA_RG = float.Parse(section[0]["Point"]["R/G Ratio"].Value.ToString());
                            float afterDA_BG = float.Parse(section[0]["Point"]["B/G Ratio"].Value.ToString());

                            Add(afterDA_RG, afterDA_BG);

                            float afterTempConv_RG = float.Parse(section[1]["Point"]["R/G Ratio"].Value.ToString());
                            float afterTempConv_BG = float.Parse(section[1]["Point"]["B/G Ratio"].Value.ToString());
                            float cct = float.Parse(section[1]["CCT"].Value.ToString());

                            Add(afterTempConv_RG, afterTempConv_BG);
                            // The cast drops the fraction before formatting. For example, 5123.8
                            // becomes 5123 and is written as "5123.0000,".
                            Add((float)(int)cct);
                            Add(rGain, gGain, bGain);

                            float final_RG = float.Parse(section[2]["Point"]["R/G Ratio"].Value.ToString());
                            float final_BG = float.Parse(section[2]["Point"]["B/G Ratio"].Value.ToString());

                            Add(final_RG, final_BG);
                            // Leaves the empty column that follows "AFTER GAIN ADJUST" in the
                            // header.
                            Add(",");
                        }
                        catch
                        {
                            throw new Exception("ERROR: Unable to parse contents of 'AWB CurFrameDecision' in the debug data");
                        }
                    }
                    else
                    {
                        throw new Exception("ERROR: Unable to find 'AWB CurFrameDecision' in the debug data");
                    }
                    #endregion

                    #region Simulation Output
                    // Three single-value columns plus a blank one. Without simulation output,
                    // ",,,," fills the same four columns.
                    if (SimulationOutput != null)
                    {
                        Add(SimulationOutput.rGain);
                        Add(SimulationOutput.gGain);
                        Add(SimulationOutput.bGain);
                        Add(",");
                    }
                    else
                    {
                        Add(",,,,");
                    }
                    #endregion

                    #region Parse AWB FlashData
                    section = Array.Find(metadata.Sections, x => x.Name == "AWB FlashData");
                    if (section != null)
                    {
                        try
                        {
                            float k2 = float.Parse(section["K2"].Value.ToString());

                            Add(k2);

                            float capturedLedOffCCT = float.Parse(section["LED Off Point"]["CCT"].Value.ToString());
                            Add((float)(int)capturedLedOffCCT);
                            Add(",");
                        }
                        catch
                        {
                            throw new Exception("ERROR: Unable to parse contents of 'AWB FlashData' in the debug data");
                        }
                    }
                    else
                    {
                        throw new Exception("ERROR: Unable to find 'AWB FlashData' in the debug data");
                    }
                    #endregion

                    #region AWB Gains and CCT from image
                    // Values come from the Image setter. ",Success" leaves one empty column before
                    // REMARKS, because each Add already ends with a comma.
                    if (InputImageHasValidTuningData)
                    {
                        Add((float)InputImageAWBData.cct);
                        Add(InputImageAWBData.rGain);
                        Add(InputImageAWBData.gGain);
                        Add(InputImageAWBData.bGain);

                        Add(",Success");
                    }
                    else
                    {
                        // The five commas skip the CCT, red, green, blue and blank columns so the
                        // remark still lands under REMARKS.
                        Add(",,,,,Success; but unable to retrieve the CCT value and AWB gains from the image (Hint: 'Tuning' section must be present in the debug data)");
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Anything appended before the failure is discarded. The row keeps only the
                    // image name, empty columns and the exception message.
                    Output = FileName + ",,,,,,,,,,,,,,,,,,," + ex.Message;
                }

                Writer.WriteLine(Output);
            }
            else
            {
                Writer.WriteLine(FileName + ",,,,,,,,,,,,,,,,,,,,,,ERROR: No valid metadata was found in the image");
            }
        }

        /// <summary>
        /// All Add helpers append nothing while Output is null. Numbers get four decimals in the
        /// invariant culture.
        /// </summary>
        private void Add(string text)
        {
            if (Output != null)
            {
                Output = Output + text;
            }
        }

        private void Add(float number)
        {
            if (Output != null)
            {
                Output = Output + number.ToString("0.0000", CultureInfo.InvariantCulture) + ",";
            }
        }

        /// <summary>
        /// A pair fills a single CSV column, its values separated by a space. For example, 0.5 and
        /// 1.25 become "(0.5000 1.2500),".
        /// </summary>
        private void Add(float a, float b)
        {
            if (Output != null)
            {
                Output = Output + "(" + a.ToString("0.0000", CultureInfo.InvariantCulture) + " " + b.ToString("0.0000", CultureInfo.InvariantCulture) + "),";
            }
        }

        /// <summary>
        /// Same as the pair form with three values, for example "(1.0000 1.0000 1.0000),".
        /// </summary>
        private void Add(float a, float b, float c)
        {
            if (Output != null)
            {
                Output = Output + "(" + a.ToString("0.0000", CultureInfo.InvariantCulture) + " " + b.ToString("0.0000", CultureInfo.InvariantCulture) + " " + c.ToString("0.0000", CultureInfo.InvariantCulture) + "),";
            }
        }

        /// <summary>
        /// Closing the writer flushes buffered rows into the stream before the stream itself is
        /// closed.
        /// </summary>
        public void Close()
        {
            if (Writer != null)
            {
                Writer.Close();
            }

            if (Stream != null)
            {
                Stream.Close();
            }
        }
    }
}
