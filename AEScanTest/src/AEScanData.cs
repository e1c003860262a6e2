/*
 * Holds everything one AE scan reads and produces: six raw frame logs from the CSV, the plot lines
 * each analysis builds, a result for each analysis, and the expected system frame delay. Raw data
 * is stored as DataFrame rows in DataFile lists grouped by DataLogs, while analysis output is
 * DataLine series of DataPoint pairs. The constructor creates every list and result object, so the
 * getters return live objects until a setter replaces one. Clearing is split: DataLogs.Clear
 * empties the logs and DataClear empties the plots, and ParseCSV calls both.
 */
using System.Collections.Generic;

namespace AEScanTest
{
    /// <summary>
    /// Each AEScan constructor creates one of these. AnalysisData passes a data object through to
    /// the tests, which read its logs and write plots and results into it.
    /// </summary>
    public class AEScanData
    {

        protected DataLogs m_DataLogs;

        protected List<DataLine> m_DelayTestPlots;
        protected List<DataLine> m_ToggleTestPlots;

        protected List<DataLine> m_GainSweepPlots;
        protected List<DataLine> m_LineSweepPlots;

        protected DataResult m_DelayTestResult;
        protected DataResult m_ToggleTestResult;

        protected DataResult m_GainSweepResult;
        protected DataResult m_LineSweepResult;
        /// <summary>
        /// The expected frame delay that AnalysisDelayTest compares both measured delays against.
        /// The constructor does not set it, so it stays 0 until sysDelayFrame is assigned.
        /// </summary>
        protected int m_sysFrameDelay;
        public AEScanData()
        {

            m_DataLogs = new DataLogs();

            m_DelayTestPlots = new List<DataLine>();
            m_ToggleTestPlots = new List<DataLine>();

            m_GainSweepPlots = new List<DataLine>();
            m_LineSweepPlots = new List<DataLine>();

            m_DelayTestResult = new DataResult();
            m_ToggleTestResult = new DataResult();

            m_GainSweepResult = new DataResult();
            m_LineSweepResult = new DataResult();
        }

        /// <summary>
        /// Empties only the four plot lists. Results keep their last values, and the raw logs are
        /// cleared separately through DataLog.Clear.
        /// </summary>
        public void DataClear()
        {
            m_DelayTestPlots.Clear();
            m_ToggleTestPlots.Clear();

            m_GainSweepPlots.Clear();
            m_LineSweepPlots.Clear();
        }

        /// <summary>
        /// One x,y point of a plot line. In the delay plots x is a candidate delay in frames and y
        /// is its summed error.
        /// </summary>
        public class DataPoint
        {
            double X;
            double Y;
            public DataPoint(double x, double y)
            {
                X = x;
                Y = y;
            }
            public double pointx
            {
                get
                {
                    return X;
                }
                set
                {
                    X = value;
                }
            }
            public double pointy
            {
                get
                {
                    return Y;
                }
                set
                {
                    Y = value;
                }
            }
        }

        /// <summary>
        /// A titled series of points with x and y axis label texts. The delay test builds one per
        /// sweep, labelled Delay and Error.
        /// </summary>
        public class DataLine
        {
            string Title;
            List<DataPoint> m_points;
            string m_x;
            string m_y;
            public DataLine(string title , string x , string y)
            {
                Title = title;
                m_x = x;
                m_y = y;
                m_points = new List<DataPoint>();
            }
            public List<DataPoint> Points
            {
                get
                {
                    return m_points;
                }
                set
                {
                     m_points = value;
                }
            }

            public string LineTitle
            {
                get
                {
                    return Title;
                }
                set
                {
                    Title = value;
                }
            }
            public string xLabel
            {
                get
                {
                    return m_x;
                }
                set
                {
                    m_x = value;
                }
            }
            public string yLabel
            {
                get
                {
                    return m_y;
                }
                set
                {
                    m_y = value;
                }
            }
        }

        /// <summary>
        /// One data row of the CSV. The constructor takes iteration, gain, luma and exposure time,
        /// which is not the CSV column order, so ParseCSV reorders the fields when it calls Add.
        /// </summary>
        public class DataFrame
        {
            protected double m_Iter;
            protected double m_Gain;
            protected double m_Luma;
            protected double m_ExpTime;
            public DataFrame(double iteration, double gain, double luma, double exptime)
            {
                m_Iter = iteration;
                m_Gain = gain;
                m_Luma = luma;
                m_ExpTime = exptime;
            }
            public double Gain
            {
                get
                {
                    return m_Gain;
                }
                set
                {
                    m_Gain = value;
                }
            }
            public double Luma
            {
                get
                {
                    return m_Luma;
                }
                set
                {
                    m_Luma = value;
                }
            }
            public double ExpTime
            {
                get
                {
                    return m_ExpTime;
                }
                set
                {
                    m_ExpTime = value;
                }
            }
            public double Iter
            {
                get
                {
                    return m_Iter;
                }
                set
                {
                    m_Iter = value;
                }
            }

        }

        /// <summary>
        /// The frames of one CSV section, in file order. The trimming in ParseCSV and the delay
        /// test both index this list by position, so the order must stay as read.
        /// </summary>
        public class DataFile
        {
            protected List<DataFrame> m_Frames;
            public DataFile()
            {
                m_Frames = new List<DataFrame>();
            }

            /// <summary>
            /// Wraps the four values in a new DataFrame, keeping the argument order of its
            /// constructor.
            /// </summary>
            public void Add(double iteration, double gain, double luma, double exptime)
            {
                m_Frames.Add(new DataFrame(iteration, gain, luma, exptime));
            }

            public void Clear()
            {
                m_Frames.Clear();
            }

            public List<DataFrame> Frames
            {
                get
                {
                    return m_Frames;
                }
                set
                {
                    m_Frames = value;
                }
            }
        }

        /// <summary>
        /// The six sections a result CSV can hold: toggle, gain sweep and exposure-time sweep, each
        /// with delay on and delay off. Clear empties every frame list but keeps the same DataFile
        /// objects, so a reference held elsewhere, such as AEScan.m_LogFile, still points at a live
        /// log.
        /// </summary>
        public class DataLogs
        {
            protected DataFile m_LogToggleDelayOff;
            protected DataFile m_LogToggleDelayOn;
            protected DataFile m_LogGainSweepDelayOff;
            protected DataFile m_LogGainSweepDelayOn;
            protected DataFile m_LogExpTimeSweepDelayOff;
            protected DataFile m_LogExpTimeSweepDelayOn;
            public DataLogs()
            {
                m_LogToggleDelayOff = new DataFile();
                m_LogToggleDelayOn = new DataFile();
                m_LogGainSweepDelayOff = new DataFile();
                m_LogGainSweepDelayOn = new DataFile();
                m_LogExpTimeSweepDelayOff = new DataFile();
                m_LogExpTimeSweepDelayOn = new DataFile();
            }
            public void Clear()
            {
                m_LogExpTimeSweepDelayOff.Clear();
                m_LogExpTimeSweepDelayOn.Clear();
                m_LogGainSweepDelayOff.Clear();
                m_LogGainSweepDelayOn.Clear();
                m_LogToggleDelayOff.Clear();
                m_LogToggleDelayOn.Clear();
            }

            public DataFile LogToggleDelayOff
            {
                get
                {
                    return m_LogToggleDelayOff;
                }
                set
                {
                    m_LogToggleDelayOff = value;
                }
            }
            public DataFile LogToggleDelayOn
            {
                get
                {
                    return m_LogToggleDelayOn;
                }
                set
                {
                    m_LogToggleDelayOn = value;
                }
            }
            public DataFile LogGainSweepDelayOff
            {
                get
                {
                    return m_LogGainSweepDelayOff;
                }
                set
                {
                    m_LogGainSweepDelayOff = value;
                }
            }
            public DataFile LogGainSweepDelayOn
            {
                get
                {
                    return m_LogGainSweepDelayOn;
                }
                set
                {
                    m_LogGainSweepDelayOn = value;
                }
            }

            public DataFile LogExpTimeSweepDelayOff
            {
                get
                {
                    return m_LogExpTimeSweepDelayOff;
                }
                set
                {
                    m_LogExpTimeSweepDelayOff = value;
                }
            }
            public DataFile LogExpTimeSweepDelayOn
            {
                get
                {
                    return m_LogExpTimeSweepDelayOn;
                }
                set
                {
                    m_LogExpTimeSweepDelayOn = value;
                }
            }
        }
        /// <summary>
        /// The outcome of one analysis. IsPass stays -1 until an analysis sets it; the delay test
        /// sets 1 for pass or 0 for fail and fills Error with the measured values and Expected with
        /// the required ones.
        /// </summary>
        public class DataResult
        {
            public DataResult()
            {
                m_Error = "";
                m_Expected = "";
                m_IsPass = -1;
            }
            protected string m_Error;
            protected string m_Expected;
            protected int m_IsPass;
            public string Error
            {
                get
                {
                    return m_Error;
                }
                set
                {
                      m_Error=value;
                }
            }
            public string Expected
            {
                get
                {
                    return m_Expected;
                }
                set
                {
                    m_Expected = value;
                }
            }
            public int IsPass
            {
                get
                {
                    return m_IsPass;
                }
                set
                {
                    m_IsPass = value;
                }
            }
        }
        /// <summary>
        /// This setter and the ones below replace the whole object. A DataFile reference taken from
        /// the old DataLogs keeps pointing at the old one.
        /// </summary>
        public DataLogs DataLog
        {
            get
            {
                return m_DataLogs;
            }
            set
            {
                m_DataLogs = value;
            }
        }
        /// <summary>
        /// AnalysisDelayTest appends one line per sweep here, gain sweep first and then line sweep.
        /// </summary>
        public List<DataLine> DelayTestPlots
        {
            get
            {
                return m_DelayTestPlots;
            }
            set
            {
                m_DelayTestPlots = value;
            }
        }

        public List<DataLine> ToggleTestPlots
        {
            get
            {
                return m_ToggleTestPlots;
            }
            set
            {
                m_ToggleTestPlots = value;
            }
        }
        public List<DataLine> GainSweepPlots
        {
            get
            {
                return m_GainSweepPlots;
            }
            set
            {
                m_GainSweepPlots = value;
            }
        }
        public List<DataLine> LineSweepPlots
        {
            get
            {
                return m_LineSweepPlots;
            }
            set
            {
                m_LineSweepPlots = value;
            }
        }

        public DataResult DelayTestResult
        {
            get
            {
                return m_DelayTestResult;
            }
            set
            {
                m_DelayTestResult = value;
            }
        }
        public DataResult ToggleTestResult
        {
            get
            {
                return m_ToggleTestResult;
            }
            set
            {
                m_ToggleTestResult = value;
            }
        }
        public DataResult GainSweepResult
        {
            get
            {
                return m_GainSweepResult;
            }
            set
            {
                m_GainSweepResult = value;
            }
        }
        public DataResult LineSweepResult
        {
            get
            {
                return m_LineSweepResult;
            }
            set
            {
                m_LineSweepResult = value;
            }
        }

        public  int sysDelayFrame
        {
            get
            {
                return m_sysFrameDelay;
            }
            set
            {
                m_sysFrameDelay = value;
            }
        }
    }
}
