/*
 * Builds a plain-text AWB analysis report from a raw debug byte blob and can write it to a .txt
 * file. GetAWBInfoDisplayText parses AWBDebugData through MetadataManager and keeps the result in
 * the private Metadata property. It then calls five private Add methods in a fixed order. Each of
 * them looks up named sections in Metadata.Sections and appends a titled, column-aligned block to
 * one shared string passed by reference. GenerateAWBInfoDumpFile writes the file and needs
 * FolderPath, FileName and AWBDebugData set beforehand. A missing section is skipped, but a value
 * inside a found section whose text does not parse makes int.Parse or float.Parse throw and ends
 * the whole report.
 */
using RalnoZa;
using System;
using System.Linq;
using System.IO;

namespace ChromatixFramework.AWBSimulation
{
    /// <summary>
    /// Helps to generate information dump for AWB analysis on console
    /// </summary>
    public class AWBInfoDumpHelper
    {
        public AWBInfoDumpHelper()
        {
        }

        /// <summary>
        /// Location to save the file on ConsolePC
        /// e.g.: "Z:\Software\ChromatixConsole"
        /// </summary>
        public string FolderPath
        {
            get;
            set;
        }

        /// <summary>
        /// Text file name for the info dump file
        /// e.g.: AWBInfoDump_ImageFileName
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Raw AWB debug data
        /// </summary>
        public byte[] AWBDebugData
        {
            get;
            set;
        }

        /// <summary>
        /// Metadata structure for debug data
        /// </summary>
        private IMetadata Metadata
        {
            // Set only by GetAWBInfoDisplayText and read by every Add method, so those methods
            // depend on it being parsed first; each call reparses and replaces it.
            get;
            set;
        }

        #region public methods

        /// <summary>
        /// Generate AWB Information Dump file 
        /// </summary>
        public void GenerateAWBInfoDumpFile()
        {
            // Nothing is written and no exception is raised when either path part is null; a null
            // report still creates a file holding only a line break.
            if (null != FolderPath && null != FileName)
            {
                // The path is joined with a backslash and ".txt" is appended, e.g. FolderPath
                // "out" and FileName "run1" give "out\run1.txt"; the false argument overwrites an
                // existing file instead of appending to it.
                using (StreamWriter infoWriter = new StreamWriter(FolderPath + "\\" + FileName + ".txt", false))
                {
                    string info = GetAWBInfoDisplayText();
                    infoWriter.WriteLine(info);
                }
            }
        }

        /// <summary>
        /// Returns the full report text, or null when AWBDebugData is null, when parsing yields no
        /// metadata, when the format is not XML, or when there are no sections.
        /// </summary>
        public string GetAWBInfoDisplayText()
        {
            // Starts as null; string concatenation treats null as empty, so the first += from
            // AddTitle works without an initial value.
            string display = null;

            if (null != AWBDebugData)
            {
                // Parsing runs on every call and overwrites Metadata, so the Add methods always
                // see data from the current AWBDebugData.
                Metadata = MetadataManager.Instance.Parse(AWBDebugData);

                // All three checks must pass before any Add method runs, since each of them
                // dereferences Metadata.Sections.
                if (null != Metadata && MetadataFormat.XML == Metadata.Format && null != Metadata.Sections)
                {
                    // This order sets the report layout: SF, MLC zone, SA, DA, then the output
                    // summary, each appending to display in place through ref.
                    AddSFInformation(ref display);

                    AddMLCZoneInformation(ref display);

                    AddSAInformation(ref display);

                    AddDAInformation(ref display);

                    AddAWBOutputSummary(ref display);
                }
            }

            return display;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Appends the lux index, stats counts per category and the dark and saturation thresholds,
        /// each taken from its own section and each skipped when that section is missing.
        /// </summary>
        private void AddSFInformation(ref string display)
        {
            // Stays 0 when "AWB SubSampleData" is absent, which also suppresses the per-category
            // counts below.
            int totalStatsCount = 0;

            display += AddTitle("SF INFORMATION");

            // get AWB lux Index
            MetadataObject section = Array.Find(Metadata.Sections, x => x.Name == "AWB LuxIndex");
            if (null != section)
            {
                // The two line breaks leave a blank line before the counts; labels are padded to
                // 30 characters so values start in the same column as the threshold rows below.
                display += "Lux Index:                    " + section.FloatValue + Environment.NewLine + Environment.NewLine;
            }

            // get total stats count
            section = Array.Find(Metadata.Sections, x => x.Name == "AWB SubSampleData");
            if (null != section)
            {
                // The value is read as text and parsed, so a count that is not an integer makes
                // int.Parse throw and aborts the whole report.
                totalStatsCount = int.Parse(section["SubSampled Stats Count"].Value.ToString());
                display += "Total Stats Count:            " + totalStatsCount + Environment.NewLine;
            }

            // get valid stat flag data
            section = Array.Find(Metadata.Sections, x => x.Name == "AWB StatsInfo");
            // Requires a positive total, which also guards the division by totalStatsCount in the
            // interval calculation.
            if (null != section && 0 < totalStatsCount)
            {
                int validStatsCount = 0;
                int mlcStatsCount = 0;
                int darkStatsCount = 0;
                int satStatsCount = 0;
                int zeroWeightStatsCount = 0;

                // Stats Data is addressed over 3072 fixed positions; stepping by 3072 / total
                // reads about total entries, e.g. a total of 768 gives an interval of 4 and reads
                // indices 0, 4, ..., 3068, which is 768 entries. Max keeps the step at least 1
                // when the total exceeds 3072.
                int interval = Math.Max(1, 3072 / totalStatsCount);
                for (int i = 0; i < 3072; i += interval)
                {
                    // The else-if chain puts each sampled entry into at most one category, checked
                    // in the order valid, saturation, dark, MLC, so an entry flagged both dark and
                    // MLC counts only as dark.
                    if (1 == int.Parse(section["Stats Data"][i]["Valid Stat Flag"].Value.ToString()))
                    {
                        validStatsCount++;
                    }
                    else if (1 == int.Parse(section["Stats Data"][i]["Saturation Flag"].Value.ToString()))
                    {
                        satStatsCount++;
                    }
                    else if (1 == int.Parse(section["Stats Data"][i]["Dark Flag"].Value.ToString()))
                    {
                        darkStatsCount++;
                    }
                    else if (1 == int.Parse(section["Stats Data"][i]["MLC Flag"].Value.ToString()))
                    {
                        mlcStatsCount++;
                    }
                }

                // Zero-weight entries are not counted directly but taken as the remainder, e.g. a
                // total of 768 with 500 valid, 100 saturated, 50 dark and 18 MLC leaves 100.
                zeroWeightStatsCount = totalStatsCount - validStatsCount - satStatsCount - darkStatsCount - mlcStatsCount;

                display += "Valid Stats Count:            " + validStatsCount + Environment.NewLine;
                display += "MLC Stats Count:              " + mlcStatsCount + Environment.NewLine;
                display += "Dark Stats Count:             " + darkStatsCount + Environment.NewLine;
                display += "Sat Stats Count:              " + satStatsCount + Environment.NewLine;
                display += "Zero Weight Stats Count:      " + zeroWeightStatsCount + Environment.NewLine + Environment.NewLine;
            }

            // get dark and sat thresholds
            section = Array.Find(Metadata.Sections, x => x.Name == "AWB StatsScreenData");
            if (null != section)
            {
                // Header columns are 10 characters wide to match PadRight(10) on the red and green
                // values below.
                display += new string(' ',30) + "RED       GREEN     BLUE      " + Environment.NewLine;
                display += "Dark Threshold:               ";

                // float.Parse here uses the current culture, so the stored text must use that
                // culture's decimal separator; ToString below also formats with the current
                // culture.
                float darkRed = float.Parse(section["Dark Threshold"]["Red"].Value.ToString());
                float darkGreen = float.Parse(section["Dark Threshold"]["Green"].Value.ToString());
                float darkBlue = float.Parse(section["Dark Threshold"]["Blue"].Value.ToString());
                display += darkRed.ToString().PadRight(10) + darkGreen.ToString().PadRight(10) + darkBlue.ToString() + Environment.NewLine + Environment.NewLine;

                float saturationRed = float.Parse(section["Saturation Threshold"]["Red"].Value.ToString());
                // Only the red saturation channel is printed, with no line break of its own; the
                // trailing break run after this block ends the line.
                display += "Saturation Threshold:         " + saturationRed.ToString();
            }

            // Appended even when every section was missing, so the SF block always ends with four
            // line breaks.
            display += Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine;
        }

        private void AddMLCZoneInformation(ref string display)
        {
            // The title and column headers are written whether or not the MLC section exists.
            display += AddTitle("MLC ZONE INFORMATION");

            display += "        TRIGGER VALUES" + Environment.NewLine;
            display += "INDEX 1ST       2ND        3RD" + Environment.NewLine;

            MetadataObject section = Array.Find(Metadata.Sections, x => x.Name == "AWB MLCZData");
            if (null != section)
            {
                // "MLC Zone Count" bounds the loop over "MLC Zone Data", and each zone is read for
                // exactly three trigger values at indices 0 to 2.
                int triggerCount = int.Parse(section["MLC Zone Count"].Value.ToString());
                for (int i = 0; i < triggerCount; i++)
                {
                    float trigger1 = float.Parse(section["MLC Zone Data"][i]["Trigger Values"][0].Value.ToString());
                    float trigger2 = float.Parse(section["MLC Zone Data"][i]["Trigger Values"][1].Value.ToString()); ;
                    float trigger3 = float.Parse(section["MLC Zone Data"][i]["Trigger Values"][2].Value.ToString()); ;

                    // Widths 6, 10 and 11 line up the values with the "INDEX 1ST 2ND 3RD" header.
                    display += i.ToString().PadRight(6) + trigger1.ToString().PadRight(10) + trigger2.ToString().PadRight(11) + trigger3.ToString() + Environment.NewLine;
                }
            }

            display += Environment.NewLine + Environment.NewLine + Environment.NewLine;
        }

        private void AddSAInformation(ref string display)
        {
            // The two header lines cover a target point and four confidence levels, each level
            // being a confidence with its first and second trigger; the widths 10, 10, 13, 10 and
            // 12 used below follow these columns.
            display += AddTitle("SA INFORMATION");

            // print SA output header
            display += "                             -------- TARGET POINT --------   ------ LEVEL 1 CONFIDENCE ------   ------ LEVEL 2 CONFIDENCE ------   ------ LEVEL 3 CONFIDENCE ------   ------ LEVEL 4 CONFIDENCE ------" + Environment.NewLine;
            display += "ID  DESCRIPTION              R/G       B/G       CONFIDENCE   1ST TGR   2ND TGR     CONFIDENCE   1ST TGR   2ND TGR     CONFIDENCE   1ST TGR   2ND TGR     CONFIDENCE   1ST TGR   2ND TGR     CONFIDENCE " + Environment.NewLine;

            // add AGW info
            MetadataObject section = Array.Find(Metadata.Sections, x => x.Name == "AWB AGWData");
            // The AGW row prints the same confidence twice: once in the target-point confidence
            // column and once as the level 1 confidence after its two control values.
            if (null != section)
            {
                float targetRG = float.Parse(section["Weighted Average Point"]["R/G Ratio"].Value.ToString());
                float targetBG = float.Parse(section["Weighted Average Point"]["B/G Ratio"].Value.ToString());

                float confidence = float.Parse(section["Confidence Value"]["Confidence Value"].Value.ToString());
                float trigger1 = float.Parse(section["Confidence Value"]["Control Value"][0].Value.ToString());
                float trigger2 = float.Parse(section["Confidence Value"]["Control Value"][1].Value.ToString());

                display += "    AGW                      " + targetRG.ToString().PadRight(10) + targetBG.ToString().PadRight(10) + confidence.ToString().PadRight(13) + trigger1.ToString().PadRight(10) + trigger2.ToString().PadRight(12) + confidence.ToString() + Environment.NewLine;
            }

            section = Array.Find(Metadata.Sections, x => x.Name == "AWB SA Face Assist");
            if (null != section)
            {
                float targetRG = float.Parse(section["Face Assist Target Point"]["R/G Ratio"].Value.ToString());
                float targetBG = float.Parse(section["Face Assist Target Point"]["B/G Ratio"].Value.ToString());

                float confidence = float.Parse(section["Face Assist Confidence"].Value.ToString());

                // Face Assist fills only the target point and confidence columns.
                display += "    Face Assist              " + targetRG.ToString().PadRight(10) + targetBG.ToString().PadRight(10) + confidence.ToString() + Environment.NewLine;
            }

            // add SA info
            section = Array.Find(Metadata.Sections, x => x.Name == "AWB SAGen1Data");
            if (null != section)
            {
                bool noMoreSAData = false;
                // Walks SAGen1Data entries in order until the count runs out or an entry with an
                // R/G ratio of 0 is met; that entry and every entry after it are not printed.
                for (int i = 0; i < section.Count && !noMoreSAData; i++)
                {
                    // Every field of an entry, including all four confidence levels, is parsed
                    // before the 0 check, so even the entry that stops the loop must hold parsable
                    // values at all these keys.
                    int subModuleId = int.Parse(section[i]["Module Info"]["Submodule ID"].Value.ToString());
                    string description = section[i]["SA Description"].Value.ToString();

                    float targetRG1 = float.Parse(section[i]["Final Target Point"]["R/G Ratio"].Value.ToString());
                    float targetBG1 = float.Parse(section[i]["Final Target Point"]["B/G Ratio"].Value.ToString());
                    float confidence1 = float.Parse(section[i]["Final Confidence"].Value.ToString());
                    float trigger11 = float.Parse(section[i]["Confidences"][0]["Control Value"][0].Value.ToString());
                    float trigger12 = float.Parse(section[i]["Confidences"][0]["Control Value"][1].Value.ToString());
                    float confidence11 = float.Parse(section[i]["Confidences"][0]["Confidence Value"].Value.ToString());

                    float trigger21 = float.Parse(section[i]["Confidences"][1]["Control Value"][0].Value.ToString());
                    float trigger22 = float.Parse(section[i]["Confidences"][1]["Control Value"][1].Value.ToString());
                    float confidence21 = float.Parse(section[i]["Confidences"][1]["Confidence Value"].Value.ToString());

                    float trigger31 = float.Parse(section[i]["Confidences"][2]["Control Value"][0].Value.ToString());
                    float trigger32 = float.Parse(section[i]["Confidences"][2]["Control Value"][1].Value.ToString());
                    float confidence31 = float.Parse(section[i]["Confidences"][2]["Confidence Value"].Value.ToString());

                    float trigger41 = float.Parse(section[i]["Confidences"][3]["Control Value"][0].Value.ToString());
                    float trigger42 = float.Parse(section[i]["Confidences"][3]["Control Value"][1].Value.ToString());
                    float confidence41 = float.Parse(section[i]["Confidences"][3]["Confidence Value"].Value.ToString());

                    if (0 == targetRG1)
                    {
                        noMoreSAData = true;
                    }
                    else
                    {
                        // Descriptions longer than 24 characters are cut to their first 24 so the
                        // row keeps the header's column layout.
                        description = description.Length > 24 ? description.Substring(0,24) : description;
                        display += subModuleId.ToString().PadRight(4) + description.PadRight(24) + " " + targetRG1.ToString().PadRight(10) + targetBG1.ToString().PadRight(10) + confidence1.ToString().PadRight(13) + trigger11.ToString().PadRight(10) + trigger12.ToString().PadRight(12) + confidence11.ToString().PadRight(13) + trigger21.ToString().PadRight(10) + trigger22.ToString().PadRight(12) + confidence21.ToString().PadRight(13) + trigger31.ToString().PadRight(10) + trigger32.ToString().PadRight(12) + confidence31.ToString().PadRight(13)+ trigger41.ToString().PadRight(10) + trigger42.ToString().PadRight(12) + confidence41.ToString() + Environment.NewLine;
                    }
                }

                // The spacing after the SA block is added only when SAGen1Data exists, unlike the
                // other blocks.
                display += Environment.NewLine + Environment.NewLine + Environment.NewLine;
            }
        }

        private void AddDAInformation(ref string display)
        {
            display += AddTitle("DA INFORMATION");

            MetadataObject section = Array.Find(Metadata.Sections, x => x.Name == "AWB DecisionAggregator");
            if (null != section)
            {
                // Entry 0 of SA Data is the AGW entry; its first adjustment factor is what is
                // shown as the AGW final confidence.
                float agwFinalConfidence = float.Parse(section["SA Data"][0]["Adjustment Factor"][0].Value.ToString());
                display += "AGW Final Confidence Level: " + agwFinalConfidence + Environment.NewLine + Environment.NewLine;

                display += "Adjusted SA Target Point and Confidence" + Environment.NewLine;
                display += "ID  R/G       B/G       Confidence" + Environment.NewLine;
                // "SA Count" includes that AGW entry, so a count of 5 prints rows for indices 1 to
                // 4.
                int count = int.Parse(section["SA Count"].Value.ToString());
                // start from 1, skipping AGW data
                for (int i = 1; i < count; i++)
                {
                    int subModuleId = int.Parse(section["SA Data"][i]["Submodule ID"].Value.ToString());
                    float targetRG = float.Parse(section["SA Data"][i]["Adjusted Target Point"]["R/G Ratio"].Value.ToString());
                    float targetBG = float.Parse(section["SA Data"][i]["Adjusted Target Point"]["B/G Ratio"].Value.ToString());
                    float confidence = float.Parse(section["SA Data"][i]["Adjusted Confidence"].Value.ToString());

                    display += subModuleId.ToString().PadRight(4) + targetRG.ToString().PadRight(10) + targetBG.ToString().PadRight(10) + confidence.ToString() + Environment.NewLine;
                }

                display += Environment.NewLine + "      DA Output and Confidence" + Environment.NewLine;
                float decisionPointRG = float.Parse(section["AWB Decision Data"]["Point"]["R/G Ratio"].Value.ToString());
                float decisionPointBG = float.Parse(section["AWB Decision Data"]["Point"]["B/G Ratio"].Value.ToString());
                // R/G and B/G are separated by three spaces here rather than padded to columns.
                display += "AWB Decision:   " + decisionPointRG.ToString() + "   " + decisionPointBG.ToString() + Environment.NewLine;

                float decisionPointCCT = float.Parse(section["AWB Decision Data"]["CCT"].Value.ToString());
                display += "CCT:            " + decisionPointCCT.ToString() + Environment.NewLine;

                float decisionConfidence = float.Parse(section["Confidence"].Value.ToString());
                display += "Confidence:     " + decisionConfidence.ToString() + Environment.NewLine;
            }

            display += Environment.NewLine + Environment.NewLine + Environment.NewLine;
        }

        private void AddAWBOutputSummary(ref string display)
        {
            // Fixed at 1 so that the maximum computed in the gain block is never below 1.
            float simpleCCT = 1;
            // Filled only from the third CurFrameDecision entry, and stays 0 when that section is
            // absent.
            float weightRG = 0;
            float weightBG = 0;
            float weightCCT = 0;

            display += AddTitle("AWB OUTPUT SUMMARY");

            display += new string(' ', 30) + "R/G       B/G       CCT" + Environment.NewLine;

            MetadataObject section = Array.Find(Metadata.Sections, x => x.Name == "AWB AGWData");
            if (null != section)
            {
                // The SGW row uses the simple average point and CCT, and the AGW row the weighted
                // ones, both from the same AGWData section.
                display += "SGW:" + new string(' ',26);
                float targetRG = float.Parse(section["Simple Average Point"]["R/G Ratio"].Value.ToString());
                float targetBG = float.Parse(section["Simple Average Point"]["B/G Ratio"].Value.ToString());
                float cct = float.Parse(section["Simple Average CCT"].Value.ToString());

                display += targetRG.ToString().PadRight(10) + targetBG.ToString().PadRight(10) + cct.ToString() +Environment.NewLine;

                display += "AGW:" + new string(' ', 26);
                targetRG = float.Parse(section["Weighted Average Point"]["R/G Ratio"].Value.ToString());
                targetBG = float.Parse(section["Weighted Average Point"]["B/G Ratio"].Value.ToString());
                cct = float.Parse(section["Weighted Average CCT"].Value.ToString());

                display += targetRG.ToString().PadRight(10) + targetBG.ToString().PadRight(10) + cct.ToString() + Environment.NewLine;
            }

            // Entries 0, 1 and 2 are read as the decision after the aggregator, after temporal
            // convergence and after gain adjustment, so the section needs at least three entries.
            section = Array.Find(Metadata.Sections, x => x.Name == "AWB CurFrameDecision");
            if (null != section)
            {
                display += "After Decision Aggregator:    ";
                float decisionRG = float.Parse(section[0]["Point"]["R/G Ratio"].Value.ToString());
                float decisionBG = float.Parse(section[0]["Point"]["B/G Ratio"].Value.ToString());
                float decisionCCT = float.Parse(section[0]["CCT"].Value.ToString());
                display += decisionRG.ToString().PadRight(10) + decisionBG.ToString().PadRight(10) + decisionCCT.ToString() + Environment.NewLine;

                display += "After Temporal Convergence:   ";
                decisionRG = float.Parse(section[1]["Point"]["R/G Ratio"].Value.ToString());
                decisionBG = float.Parse(section[1]["Point"]["B/G Ratio"].Value.ToString());
                decisionCCT = float.Parse(section[1]["CCT"].Value.ToString());
                display += decisionRG.ToString().PadRight(10) + decisionBG.ToString().PadRight(10) + decisionCCT.ToString() + Environment.NewLine;

                display += "After Gain Adjust:            ";
                // The after-gain-adjust point and CCT are kept in weightRG, weightBG and weightCCT
                // for the final decision, so this block must run before the TriangleGainAdjust
                // block.
                weightRG = decisionRG = float.Parse(section[2]["Point"]["R/G Ratio"].Value.ToString());
                weightBG = decisionBG = float.Parse(section[2]["Point"]["B/G Ratio"].Value.ToString());
                weightCCT = decisionCCT = float.Parse(section[2]["CCT"].Value.ToString());
                display += decisionRG.ToString().PadRight(10) + decisionBG.ToString().PadRight(10) + decisionCCT.ToString() + Environment.NewLine + Environment.NewLine;
            }

            section = Array.Find(Metadata.Sections, x => x.Name == "AWB TriangleGainAdjust");
            if (null != section)
            {
                display += new string(' ', 30) + "RED       GREEN     BLUE      CCT" + Environment.NewLine;
                display += "Adjust Gain:                  ";
                float adjustRed = float.Parse(section["Adjusted Gain"]["Red"].Value.ToString());
                float adjustGreen = float.Parse(section["Adjusted Gain"]["Green"].Value.ToString());
                float adjustBlue = float.Parse(section["Adjusted Gain"]["Blue"].Value.ToString());
                display += adjustRed.ToString().PadRight(10) + adjustGreen.ToString().PadRight(10) + adjustBlue.ToString() + Environment.NewLine;

                // Gains are rebuilt from the stored ratios: the largest of 1, R/G and B/G becomes
                // the green gain, and red and blue are that value divided by each ratio, e.g. R/G
                // 0.5 and B/G 0.8 give green 1, red 2 and blue 1.25.
                float max = Math.Max(simpleCCT, Math.Max(weightRG, weightBG));
                float outputRG = max / weightRG;
                float outputBG = max / weightBG;
                display += "Final AWB Decision:           ";
                // Printed under the RED, GREEN, BLUE, CCT header: the red gain, the maximum as
                // green, the blue gain, then the after-gain-adjust CCT.
                display += outputRG.ToString().PadRight(10) + max.ToString().PadRight(10) + outputBG.ToString().PadRight(10) + weightCCT.ToString() + Environment.NewLine + Environment.NewLine;
                // Ends without a line break, so the triangle index is the last line of the report.
                display += "Triangle Index:               " + int.Parse(section["Triangle Index"].Value.ToString());
            }
        }

        private string AddTitle(string title)
        {
            // A title of 14 characters such as "SA INFORMATION" gives 14 / 2 = 7 in integer
            // division, so each side gets 35 - 7 - 1 = 27 '#' and the banner is 27 + 1 + 14 + 1 +
            // 27 = 70 characters. A 13-character title gives 6 on both sides of the division, so
            // 28 '#' each side and 71 characters.
            int count = title.Count();
            string t = new string('#', 35 - (int)(Math.Ceiling((double)(count / 2))) - 1) + " " + title + " " + new string('#', 35 - (int)(Math.Floor((double)(count / 2))) - 1);

            return t + Environment.NewLine;
        }
        #endregion
    }
}
