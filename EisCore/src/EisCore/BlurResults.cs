/*
 * Loads the blur-masking CSV written by a blur-estimation run and turns its first three numeric
 * columns into point series for plotting, with the row index as X. The three blur thresholds are
 * only carried along from the constructor arguments. A missing file yields three empty series
 * rather than an exception.
 */
using System;
using System.IO;
using System.Windows;

namespace EisCore
{
    public class BlurResults
    {
        #region Properties

        public Point[] GyroPoints1 { get; }
        public Point[] GyroPoints2 { get; }
        public Point[] GyroPoints3 { get; }
        public float ExposureTimeThreshold { get; }
        public float StartDecreaseAtBlur { get; }
        public float EndDecreaseAtBlur { get; }

        #endregion

        #region Constructors

        public BlurResults(string path, float exposureTimeThreshold, float startDecreaseAtBlur, float endDecreaseAtBlur)
        {
            ExposureTimeThreshold = exposureTimeThreshold;
            StartDecreaseAtBlur = startDecreaseAtBlur;
            EndDecreaseAtBlur = endDecreaseAtBlur;

            // When the file is absent, the private column arrays stay null and only the empty
            // point arrays are set.
            if (File.Exists(path))
            {
                var lines = File.ReadAllLines(path);

                m_gyroColumn1 = new double[lines.Length];
                m_gyroColumn2 = new double[lines.Length];
                m_gyroColumn3 = new double[lines.Length];

                GyroPoints1 = new Point[lines.Length];
                GyroPoints2 = new Point[lines.Length];
                GyroPoints3 = new Point[lines.Length];

                double[][] gyroColumns = new[] { m_gyroColumn1, m_gyroColumn2, m_gyroColumn3 };

                var separator = new[] { ',' };
                for (long index = 0; index < lines.Length; index++)
                {
                    var split = lines[index].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    // Rows with fewer than three entries leave the missing columns at 0, and
                    // entries past the third are ignored; e.g. "1.5,2" gives 1.5, 2 and 0.
                    // RemoveEmptyEntries means "1,,2" fills columns one and two with 1 and 2. Any
                    // entry that is not a number makes double.Parse throw.
                    for (int column = 0; column < Math.Min(split.Length, 3); column++)
                    {
                        gyroColumns[column][index] = double.Parse(split[column].Trim());
                    }
                }
                UpdateLine(GyroPoints1, m_gyroColumn1);
                UpdateLine(GyroPoints2, m_gyroColumn2);
                UpdateLine(GyroPoints3, m_gyroColumn3);
            }
            else
            {
                GyroPoints1 = new Point[0];
                GyroPoints2 = new Point[0];
                GyroPoints3 = new Point[0];
            }
        }


        #endregion

        #region Private Methods

        private void UpdateLine(Point[] gyroPoints, double[] gyroColumn)
        {
            for (int index = 0; index < gyroColumn.Length; index++)
            {
                // Point i is (i, value of row i), so each series is plotted against its row
                // number.
                gyroPoints[index] = new Point(index, gyroColumn[index]);
            }
        }

        #endregion

        #region Fields

        private readonly double[] m_gyroColumn1;
        private readonly double[] m_gyroColumn2;
        private readonly double[] m_gyroColumn3;

        #endregion

    }
}
