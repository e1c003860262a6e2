/*
 * Builds a table of manual white balance gains for a data grid from the MWBData child of a
 * parameter. Each child becomes a row named after the reference point at the same position,
 * holding its first three children as red, green and blue gain parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    public partial class ManualWhiteBalance : UserControl
    {
        private Parameter m_MWBParameter;
        /// <summary>
        /// Grid rows; each row refers to the gain Parameter objects from the tree itself.
        /// </summary>
        private List<ManualWhiteBalanceRow> m_MWBGains;

        public ManualWhiteBalance(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;

            if (parameter != null)
            {
                // Without an MWBData child the grid gets no items source.
                m_MWBParameter = parameter["MWBData"];
                if (m_MWBParameter != null)
                {
                    ParseManualWhiteBalanceGains();
                    datagridMWBGains.ItemsSource = MWBGains;
                }
            }
        }

        public List<ManualWhiteBalanceRow> MWBGains
        {
            get { return m_MWBGains; }
            set { m_MWBGains = value; }
        }

        private void ParseManualWhiteBalanceGains()
        {
            m_MWBGains = new List<ManualWhiteBalanceRow>();
            int id = 0;

            foreach (Parameter gain in m_MWBParameter.Children)
            {
                // id rises only when a row is added, so it tracks the child's position; once it
                // reaches the reference point count, the remaining children are skipped. Example:
                // five children and four reference points give four rows.
                if (id < AWBCommon.ReferencePoints.Count())
                {
                    ManualWhiteBalanceRow mwbRow = new ManualWhiteBalanceRow();
                    mwbRow.Name = AWBCommon.ReferencePoints[id];
                    // Each gain child must hold at least three children, read by position as red,
                    // green and blue.
                    mwbRow.Red = gain.Children[0];
                    mwbRow.Green = gain.Children[1];
                    mwbRow.Blue = gain.Children[2];
                    m_MWBGains.Add(mwbRow);
                    id++;
                }
            }
        }
    }

    public class ManualWhiteBalanceRow
    {
        public ManualWhiteBalanceRow() { }
        public string Name { get; set; }
        public Parameter Red { get; set; }
        public Parameter Green { get; set; }
        public Parameter Blue { get; set; }
    }

}
