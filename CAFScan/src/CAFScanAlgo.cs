/*
 * Holds the shared state and the log parser that each CAF test class uses. Callers first fill
 * allLogFilepath with a log path per test name. Each test then calls ParseLogFile to pull numeric
 * rows out of its log and builds a DataChart from DataLine and DataAnno objects. The chart is
 * stored in Data under the test name.
 */
namespace CAFScan
{
    using System;
    using System.Collections.Generic;

    using System.IO;

    using System.Windows;
    using RalnoZa;

    public class CAFScanAlgo
    {
        /// <summary>
        /// A single (x, y) sample; the tests use lens position or sample index as x and focus value
        /// as y.
        /// </summary>
        public class DataPoint
        {
            public double X;
            public double Y;

            public DataPoint(double x, double y)
            {
                X = x;
                Y = y;
            }
        }

        public class DataLine
        {
            public string Title;
            public bool IsSecondary;
            public QCColor Color = default(QCColor);
            public List<DataPoint> Points;

            public DataLine(string title, QCColor color, bool isSecondary)
            {
                Title = title;
                Color = color;
                IsSecondary = isSecondary;
                Points = new List<DataPoint>();
            }

            public void Add(double x, double y)
            {
            }

            public void Clear()
            {
                Points.Clear();
            }
        }

        /// <summary>
        /// A labelled x position on a chart, used to mark peaks and reference lens positions.
        /// </summary>
        public class DataAnno
        {
            public string Title;
            public double XValue;
            public QCColor Color = default(QCColor);

            public DataAnno(string title, QCColor color, double xvalue)
            {
                Title = title;
                Color = color;
                XValue = xvalue;
            }
        }

        public class DataChart
        {
            public string Title;
            public string XTitle;
            public string YTitle;
            public string Y2Title;
            public List<DataLine> Lines;
            public List<DataAnno> Annos;

            /// <summary>
            /// Null titles become empty strings, so readers of the chart never see null here.
            /// </summary>
            public DataChart(string title, string xTitle, string yTitle, string y2Title)
            {
                Title = title != null ? title : "";
                XTitle = xTitle != null ? xTitle : "";
                YTitle = yTitle != null ? yTitle : "";
                Y2Title = y2Title != null ? y2Title : "";
                Lines = new List<DataLine>();
                Annos = new List<DataAnno>();
            }
        }

        private Dictionary<string, string> m_allFileLogsPath;

        /// <summary>
        /// Finished charts, keyed by test name; each key can be added only once.
        /// </summary>
        public Dictionary<string, DataChart> Data;
        public string Name;
        public string[] Distance;

        public CAFScanAlgo()
        {
            // Assigned through the property, so m_allFileLogsPath and allLogFilepath are the same
            // dictionary.
            allLogFilepath = new Dictionary<string, string>();
            Data = new Dictionary<string, DataChart>();
        }

        /// <summary>
        /// Returns the first index at or after start whose token begins with value, ignoring case,
        /// or -1 if none does. Because only value.Length characters are compared, "fv" matches
        /// "fvalue", and an empty value matches split[start] whenever start is in range.
        /// </summary>
        public int Find(string[] split, string value, int start)
        {
            int index = -1;
            for (int i = start; index < 0 && i < split.Length; i++)
            {
                if (string.Compare(split[i], 0, value, 0, value.Length,
                    StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Adds one double[] to values per matching line, holding the number that follows each
        /// pattern, in pattern order. Failures are reported through message boxes rather than
        /// thrown.
        /// </summary>
        public void ParseLogFile(string file, string[] rangeKeyword, string keyword, string[] patterns, List<double[]> values)
        {
            try
            {
                var reader = new StreamReader(file);
                string startRangeStr = "";
                string endRangeStr = "";
                bool isRange = false;
                bool isInRange = false;
                // The second range entry is read only when the first is non-empty, so a
                // one-element array holding an empty string is valid and disables the range.
                if (!string.IsNullOrEmpty(rangeKeyword[0]) && !string.IsNullOrEmpty(rangeKeyword[1]))
                {
                    startRangeStr = rangeKeyword[0];
                    endRangeStr = rangeKeyword[1];
                    isRange = true;
                }
                int lineNumber = 0;
                while (!reader.EndOfStream)
                {
                    lineNumber++;
                    string line = reader.ReadLine();
                    // For example, "af_fullsweep_srch_far_to_near Index=3 Focusval=1520
                    // LensPosition=300" splits into [key, Index, 3, Focusval, 1520, LensPosition,
                    // 300], which yields [3, 1520, 300].
                    string[] split = line.Split(new string[] { " ", ",", ":", "<", ">", "=", "(", ")", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    int index = 0;
                    if (isRange)
                    {
                        index = Find(split, startRangeStr, 0);
                        if (index >= 0)
                        {
                            isInRange = true;
                        }
                        // The end marker is checked after the start marker, so a line holding both
                        // leaves the range closed. The start line is searched for the keyword, but
                        // the end line is not.
                        index = Find(split, endRangeStr, 0);
                        if (index >= 0)
                        {
                            isInRange = false;
                        }
                    }
                    if (!isRange || (isRange && isInRange))
                    {
                        index = Find(split, keyword, 0);
                        if (index >= 0)
                        {
                            bool found = true;
                            double[] vals = new double[patterns.Length];
                            for (int i = 0; found && i < patterns.Length; i++)
                            {
                                // Each pattern is searched from the previous match, so patterns
                                // must appear in this order after the keyword. The index check
                                // makes sure a value token follows the match.
                                index = Find(split, patterns[i], index);
                                if (index >= 0 && index < split.Length - 1)
                                {
                                    double value;
                                    // If the value does not parse the row is dropped, but value is
                                    // still written before the loop ends.
                                    found = double.TryParse(split[index + 1], out value);
                                    vals[i] = value;
                                }
                                else
                                {
                                    found = false;
                                }
                            }
                            // A row is kept only if every pattern was found with a number after
                            // it.
                            if (found)
                            {
                                values.Add(vals);
                            }
                        }
                    }
                }

                // When nothing matched, the file is read again from the start to tell a log with
                // no CAF_SCAN tokens apart from one missing the expected entries.
                if (values.Count == 0)
                {
                    bool logfound = false;
                    reader.BaseStream.Position = 0;
                    while (!reader.EndOfStream && !logfound)
                    {
                        string line = reader.ReadLine();
                        string[] split = line.Split(new string[] { " ", ",", ":", "<", ">", "=", "(", ")", "\\" }, StringSplitOptions.RemoveEmptyEntries);
                        int index = 0;
                        index = Find(split, "CAF_SCAN", 0);
                        if (index >= 0)
                        {
                            logfound = true;
                        }
                    }
                    if (!logfound)
                    {
                        System.Windows.MessageBox.Show("CAF scan is not enabled. CAF Scan keywords is not find is log loaded." + file);
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Found CAF Scan log, but expected entries are missing.  Please make sure focus is completed during the test.");
                    }
                }
                reader.Close();
            }
            catch (Exception exp)
            {
                // Any exception, such as a missing file, is shown and swallowed; values keeps
                // whatever rows were added before the failure.
                System.Windows.MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Maps each test name to its log file path; each test class returns early when its name is
        /// absent.
        /// </summary>
        public Dictionary<string, string> allLogFilepath
        {
            get
            {
                return m_allFileLogsPath;
            }
            set
            {
                m_allFileLogsPath = value;
            }
        }
    }
}
