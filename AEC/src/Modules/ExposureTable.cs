/*
 * Mirrors an AEC knee-point parameter array ("expKneeEntries") into a KneePointsDataSet table and
 * keeps each row's exposure index derived from gain and exposure time. ParseKneePointsData
 * rebuilds every row from the array, reports the row count through the callback, can overwrite the
 * first row's gain and time from sensor data, and then calls CalculateExposureIndexValues.
 * AddKneePoint and RemoveKneePoint edit the array and re-parse, so rows and entries stay
 * index-aligned. A value converter shows a stored fraction as a percentage and converts it back.
 */
using RalnoZa;
using ChromatixExtension;
using ChromatixFramework;
using System;
using System.Globalization;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Data;
using System.Windows.Interop;

namespace ChromatixExtension.Modules
{
    public class ExposureTable
    {
        /// <summary>
        /// Exposure index counts 3% steps of the gain × time product: a product ratio of 2 gives
        /// log10(2) × 77.898 ≈ 23.45 steps.
        /// </summary>
        private const float INVERSE_OF_LOG_10_OF_1_03 = 77.89846f;  //1/log10(1.03)
        private const float DEFAULT_GAIN = 1;
        private const int DEFAULT_EXPOSURE_TIME = 100000;           //in ns

        private Parameter m_SensitivityCorrectionFactor;            // Sensitivity Correction Factor
        private Parameter m_KneePointsBase;                         // AEC knee Points
        private KneePointsDataSet m_KneePointsDataSet;              // Data Set for KneePoints
        private Parameter m_AntiBandingMinExpTimePercentage;
        KneePointsUpdateCallback KneePointsUpdate;
        SensorData m_SensorData;
        Parameter m_MinPreviewVBlankingTime;
        /// <summary>
        /// Holds the first row's exposure index as read at parse time. It is put back after
        /// recalculation because only rows after the first are derived.
        /// </summary>
        private float m_firstValueExpIndex;
        private bool m_useCalcvalue;

        // Constructor
        public ExposureTable(Parameter parameter, KneePointsUpdateCallback callback, KneePointsDataSet dataSet, SensorData sensordata, Parameter MinPreviewVBlankingTime)
        {
            // A missing argument is logged and shown, but construction goes on and the matching
            // field stays null.
            if (callback != null)
            {
                KneePointsUpdate = callback;
            }

            if (sensordata != null)
            {
                m_SensorData = sensordata;
            }
            else
            {
                ChromatixMain.Log("[ERROR] Sensor data is null.");
                MessageBox.Show("Sensor data is null.");
            }

            if (MinPreviewVBlankingTime != null)
            {
                m_MinPreviewVBlankingTime = MinPreviewVBlankingTime;
            }
            else
            {
                ChromatixMain.Log("[ERROR] MinPreviewVBlankingTime is null.");
                MessageBox.Show("MinPreviewVBlankingTime is null.");
            }

            if (dataSet != null)
            {
                m_KneePointsDataSet = dataSet;
            }
            else
            {
                ChromatixMain.Log("[ERROR] dataSet is null.");
                MessageBox.Show("dataSet is null.");
            }                
            
            // With no parameter, the knee array stays null and no rows are parsed.
            if(parameter != null)
            {
                // Sensitivity Correction Factor
                m_SensitivityCorrectionFactor = parameter["sensitivityCorrectionFactor"];

                // Anti Banding Min Exp Time Percentage
                m_AntiBandingMinExpTimePercentage = parameter["thresAntiBandingMinExpTimePct"];

                // Knee points
                m_KneePointsBase = parameter["expKneeEntries"];

                // The constructor never sets useCalcValue, so this first parse keeps the first
                // row's stored gain and exposure time.
                ParseKneePointsData();
            
            }        
        }

        public void AddKneePoint(int nIndex)  
        {
            // The index is checked against the table's row count, not the array, so this relies on
            // rows mirroring the entries one to one.
            if (nIndex >= 0 && nIndex < KneePoints.Rows.Count)
            {
                //add a new knee points
                m_KneePointsBase.Insert(nIndex + 1);
                // The new entry copies its neighbour. Its product ratio is then 1 and log10(1) =
                // 0, so it gets the same exposure index as the row it was copied from.
                m_KneePointsBase[nIndex + 1].CopyFrom(m_KneePointsBase[nIndex], true, false);
                  
                // Re-parsing rebuilds every row, so row indexes match the array again.
                ParseKneePointsData();
            }

            
        }

        public void RemoveKneePoint(int nIndex)  
        {
            if (nIndex >= 0 && nIndex < KneePoints.Rows.Count)
            {
                //remove a knee points
                m_KneePointsBase.RemoveAt(nIndex);

                ParseKneePointsData();
            }
        }


        /// <summary>
        /// Clears the table, adds one row per array entry, notifies the callback, optionally seeds
        /// row 0 from the sensor, then recomputes exposure indexes. Every edit path ends here.
        /// </summary>
        public void ParseKneePointsData()
        {
            // reset 
            KneePoints.Rows.Clear();

            // iterate through the array and add parsed row to dataset
            foreach (Parameter tableEntry in m_KneePointsBase)
            {
                // Later code casts these cells back to Parameter and sets Value on them, so the
                // rows carry the entry values rather than plain numbers.
                KneePointsDataSet.KneePointsTableRow tableRow = KneePoints.NewKneePointsTableRow();
                // Exposure Index
                tableRow.ExposureIndex = tableEntry["expIndex"];
                
                // Gain
                tableRow.Gain = tableEntry["gain"];
                
                // Exposure Time
                tableRow.ExposureTime = tableEntry["expTime"];

                // Increment Priority
                tableRow.IncrementPriority = tableEntry["incrementPriority"];

                KneePoints.AddKneePointsTableRow(tableRow);
            }
            if (KneePoints.Rows.Count > 0)
            {
                // Captured before recalculation, because the derivation loop never writes row 0.
                m_firstValueExpIndex = ((Parameter)KneePoints[0].ExposureIndex).FloatValue;
            }

            //Fire an event to indicate any change in KneePoints
            KneePointsUpdate(KneePoints.Rows.Count > 0, KneePoints.Rows.Count);
            // Row 0 becomes one line time at the minimum gain. For example, 1000 lines at 30 fps
            // is 30000 lines/s, so the time is 1e9 / 30000 ≈ 33333 ns. With no rows, KneePoints[0]
            // throws, and the catch shows the message.
            if (useCalcValue)
            {
                try
                {
                    // Calculate min gain based on sensor info
                    float maxLineCountAtMaxFPS = m_SensorData.MaxLineCountAtMaxFPS * (float)m_SensorData.MaxFPS;
                    float minGain = (float)m_SensorData.MinGain;
                    ((Parameter)KneePoints[0].Gain).Value = minGain;

                    // Calculate exposure time based on sensor info
                    float exposureTime = (1 / maxLineCountAtMaxFPS) * 1000000000;   //in ns
                                                                                    //line_count * line_length / pixel_clock = (1 / maxLineCount*FPS)
                    ((Parameter)KneePoints[0].ExposureTime).Value = exposureTime;
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }


            // recalculate the exposure
            CalculateExposureIndexValues();
        }

        /// <summary>
        /// Each index is chained from the previous row's index, so rows must be processed in order
        /// and row 0 anchors the whole table.
        /// </summary>
        public void CalculateExposureIndexValues()
        {
            try
            {
                // Sensor Data cannot be null!!
                if (m_SensorData == null)
                {
                    MessageBox.Show("The sensor data cannot be null! ");
                    return;
                }

                // First Subtable DEFAULT_EXPOSURE_TIME (100000 ns) and DEFAULT_GAIN (1)
                // Note:    The first row of the AEC knee table is editable but it should not be 0.
                //          If the customer do not enable the "expIndex" feature in the algo, the AEC knee table might be flushed.
                //          Therefore, we insert default values to the table and keep it running.
                for (int i = 0; i < KneePoints.Rows.Count; i++)
                {
                    // Zero gains or times are replaced first, so the ratio below never divides by
                    // zero or takes the log of zero.
                    if (0 == ((Parameter)KneePoints[i].Gain).FloatValue)
                    {
                        ((Parameter)KneePoints[i].Gain).Value = DEFAULT_GAIN;
                    }
                    if (((Parameter)KneePoints[i].ExposureTime).ULongValue == 0)
                    {
                        ((Parameter)KneePoints[i].ExposureTime).Value = DEFAULT_EXPOSURE_TIME;
                    }
                }

                // Index i reads row i−1's index after that row has just been updated, so changing
                // one row shifts the index of every row after it.
                for (int i = 1; i < KneePoints.Rows.Count; i++)
                {
                    float currentGain = ((Parameter)KneePoints[i].Gain).FloatValue;
                    float currentExposureTime = ((Parameter)KneePoints[i].ExposureTime).FloatValue;

                    float prevGain = ((Parameter)KneePoints[i - 1].Gain).FloatValue;
                    float prevExposureTime = ((Parameter)KneePoints[i - 1].ExposureTime).FloatValue;

                    float prevExposureIndex = ((Parameter)KneePoints[i - 1].ExposureIndex).FloatValue;

                    // Example: the previous row has gain 1, time 100000 and index 0, and the
                    // current row has gain 2, time 100000. The ratio is 2, so the current index is
                    // 0 + 23.45.
                    float ratio = (currentGain * currentExposureTime) / (prevGain * prevExposureTime);
                 
                    float exposureIndexValue = prevExposureIndex + (float)Math.Log10(ratio) * INVERSE_OF_LOG_10_OF_1_03;

                    ((Parameter)KneePoints[i].ExposureIndex).Value = exposureIndexValue;
                }
                // Row 0 gets back the value captured by the last parse. If no parse has seen rows,
                // that value is 0.
                if (KneePoints.Rows.Count > 0)
                {
                    ((Parameter)KneePoints[0].ExposureIndex).Value = m_firstValueExpIndex;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, and rows already updated keep their new indexes.
                MessageBox.Show(ex.Message);
            }

        }
        public Parameter SensitivityCorrectionFactor
        {
            set
            {
                m_SensitivityCorrectionFactor = value;
            }

            get
            {
                return m_SensitivityCorrectionFactor;
            }
        }
        public KneePointsDataSet.KneePointsTableDataTable KneePoints
        {
            get
            {
                return m_KneePointsDataSet.KneePointsTable;
            }
        }

        public Parameter AntiBandingMinExpTimePercentage
        {
            set
            {
                m_AntiBandingMinExpTimePercentage = value;
            }

            get
            {
                return m_AntiBandingMinExpTimePercentage;
            }
        }

        public bool useCalcValue
        {
            set
            {
                m_useCalcvalue = value;
            }

            get
            {
                return m_useCalcvalue;
            }
        }

        /// <summary>
        /// Drops the parameter, callback and sensor references and empties the shared table.
        /// </summary>
        public void Clear()
        {
            m_SensitivityCorrectionFactor = null;
            m_KneePointsBase = null;
            m_AntiBandingMinExpTimePercentage = null;
            KneePoints.Rows.Clear();
            KneePoints.Clear();
            KneePointsUpdate = null;
            m_SensorData = null;
            m_MinPreviewVBlankingTime = null;
        }
    }

    /// <summary>
    /// Maps a stored fraction to a percent for display, for example 0.25 to 25, and 25 back to
    /// 0.25. A null value yields 1 in both directions, and a non-null value must be a boxed double
    /// for the cast.
    /// </summary>
    public class ABMinExpTimePercentageValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double returnValue = 1;
            if (value != null)
            {
                returnValue = (double)value * 100;
            }
            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double returnValue = 1;
            if (value != null)
            {
                returnValue = (double)value / 100;
            }
            return returnValue;
        }
    }
}
