/*
 * Shows AWB sensor calibration points in a data grid. There is one row per child of the
 * cctOfCalFactors parameter, and each row is paired with the Rg and Bg children of the
 * goldenModuleCal entry at the same position. The constructor looks up the three sub-parameters,
 * builds the rows once and binds them. After that, any ValueChanged on numOfCalFactors or
 * cctOfCalFactors rebuilds the whole list and rebinds it. Rows hold the Rg and Bg Parameter
 * objects themselves, while the CCT column holds a string made from the value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;


namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBSensorCalibration.xaml
    /// </summary>
    public partial class AWBSensorCalibration : UserControl
    {
        private Parameter m_SensorCalibrationParameter = null;

        private Parameter m_GoldenModuleCalParameter = null;

        private Parameter m_NumOfCalFactors = null;

        private Parameter m_CCTOfCalFactors = null;

        /// <summary>
        /// Rebuilt from scratch on every parse; it stays null if the constructor skipped parsing
        /// because a sub-parameter was missing.
        /// </summary>
        private List<AWBSensorCalibrationRow> m_SensorCalibrationPoints = null;

        public List<AWBSensorCalibrationRow> SensorCalibrationPoints
        {
            get { return m_SensorCalibrationPoints; }
            set { m_SensorCalibrationPoints = value; }
        }

        public AWBSensorCalibration(Parameter parameter)
        {
            this.InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_SensorCalibrationParameter = parameter;
                m_GoldenModuleCalParameter = parameter["goldenModuleCal"];
                m_NumOfCalFactors = parameter["numOfCalFactors"];
                m_CCTOfCalFactors = parameter["cctOfCalFactors"];
                // Parsing, binding and event wiring happen only when all three sub-parameters
                // exist; otherwise the grid gets no ItemsSource and no handlers are attached.
                if (m_GoldenModuleCalParameter != null && m_NumOfCalFactors != null && m_CCTOfCalFactors != null)
                {
                    ParseSensorCalibrationPoints();
                    // A new list is assigned on every parse, and a List raises no change
                    // notifications, so assigning it again is what refreshes the grid.
                    datagridSensorCalibration.ItemsSource = SensorCalibrationPoints;

                    m_NumOfCalFactors.ValueChanged += new Parameter.ParameterEventHandler(SensorCalibration_ValueChanged);
                    m_CCTOfCalFactors.ValueChanged += new Parameter.ParameterEventHandler(SensorCalibration_ValueChanged);
                }
            }
        }

        private void SensorCalibration_ValueChanged(object sender, Parameter parameter)
        {
            ParseSensorCalibrationPoints();
            datagridSensorCalibration.ItemsSource = SensorCalibrationPoints;
        }

        private void ParseSensorCalibrationPoints()
        {
            if (m_SensorCalibrationParameter != null && m_GoldenModuleCalParameter != null)
            {
                m_SensorCalibrationPoints = new List<AWBSensorCalibrationRow>();

                // numOfCalFactors is how many leading rows carry a real CCT, counted down once per
                // row below; for example, with 2 and three cctOfCalFactors children, rows 0 and 1
                // show their CCT values and row 2 shows N/A.
                int number_cal_points = (int)m_SensorCalibrationParameter["numOfCalFactors"].Value;
                // The row count follows the cctOfCalFactors children, not numOfCalFactors;
                // goldenModuleCal is indexed at the same positions and needs at least that many
                // children, each with two children of its own.
                int count = m_SensorCalibrationParameter["cctOfCalFactors"].Children.Count<Parameter>();

                for (int index = 0; index < count; index++)
                {
                    AWBSensorCalibrationRow point = new AWBSensorCalibrationRow();
                    
                    if (number_cal_points > 0)
                    {
                        float cct = (float)m_SensorCalibrationParameter["cctOfCalFactors"][index].Value;
                        point.CCT = cct.ToString();
                    }
                    else
                    {
                        point.CCT = "N/A";
                    }

                    point.Rg = m_GoldenModuleCalParameter.Children[index][0];
                    point.Bg = m_GoldenModuleCalParameter.Children[index][1];
                    m_SensorCalibrationPoints.Add(point);
                    number_cal_points--;
                }
            }
        }
    }

    /// <summary>
    /// One grid row; Rg and Bg keep the Parameter objects rather than copies of their values.
    /// </summary>
    public class AWBSensorCalibrationRow
    {
        public AWBSensorCalibrationRow()
        {
        }

        public string CCT
        { get; set; }

        public Parameter Rg
        { get; set; }

        public Parameter Bg
        { get; set; }
    }
}
