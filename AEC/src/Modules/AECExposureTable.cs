using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Data;
using ChromatixFramework;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// The AEC exposure table panel: the knee points (exposure index, gain, exposure time,
    /// increment priority) in a grid whose cells edit the tuning values, add and remove buttons,
    /// the sensitivity correction factor and anti-banding settings, and a chart of the gain over
    /// the exposure index. ExposureTable keeps the exposure indices derived from gain and time.
    /// </summary>
    public class AECExposureTable : UserControl
    {
        private static readonly string[] Columns = { "ExposureIndex", "Gain", "ExposureTime", "IncrementPriority" };

        private readonly DataGrid m_Grid = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, IsReadOnly = true, SelectionMode = DataGridSelectionMode.Single };
        private readonly Button m_Remove = new Button { Content = "Remove Knee Point", Margin = new Thickness(2) };
        private readonly Chart m_Chart = new Chart { Title = "Gain over exposure index", Height = 220 };
        private readonly LineSeries m_Series = new LineSeries { Title = "Gain", IndependentValuePath = "Item1", DependentValuePath = "Item2" };
        private readonly KneePointsDataSet m_DataSet = new KneePointsDataSet();
        private ExposureTable m_ExposureTable;
        private Parameter m_KneeEntries;
        private bool m_Calculating;

        public AECExposureTable(Parameter aecParameter)
        {
            Parameter table = aecParameter != null ? FindParentOf(aecParameter, "expKneeEntries") : null;
            Parameter vBlanking = aecParameter != null ? FindByName(aecParameter, "VBlanking") : null;

            foreach (string column in Columns)
            {
                FrameworkElementFactory cell = new FrameworkElementFactory(typeof(ParameterTextbox));
                cell.SetBinding(ParameterTextbox.HeaderObjectProperty, new Binding("[" + column + "]"));
                m_Grid.Columns.Add(new DataGridTemplateColumn { Header = column, CellTemplate = new DataTemplate { VisualTree = cell } });
            }
            m_Chart.Series.Add(m_Series);

            Button add = new Button { Content = "Add Knee Point", Margin = new Thickness(2) };
            add.Click += (sender, e) => m_ExposureTable?.AddKneePoint(Math.Max(0, m_Grid.SelectedIndex));
            m_Remove.Click += (sender, e) => m_ExposureTable?.RemoveKneePoint(m_Grid.SelectedIndex);
            CheckBox useSensor = new CheckBox { Content = "First knee point from sensor data", Margin = new Thickness(2) };
            useSensor.Click += (sender, e) =>
            {
                if (m_ExposureTable != null)
                {
                    m_ExposureTable.useCalcValue = useSensor.IsChecked == true;
                    m_ExposureTable.ParseKneePointsData();
                }
            };

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(add);
            buttons.Children.Add(m_Remove);
            buttons.Children.Add(useSensor);
            StackPanel panel = new StackPanel();
            panel.Children.Add(buttons);
            panel.Children.Add(m_Grid);
            if (table != null)
            {
                panel.Children.Add(new ParameterUpDownSlider { Parameter = table.Find("sensitivityCorrectionFactor") });
                panel.Children.Add(new ParameterUpDownSlider { Parameter = table.Find("thresAntiBandingMinExpTimePct") });
            }
            panel.Children.Add(m_Chart);
            Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

            if (table != null)
            {
                SensorData sensorData = ChromatixMain.Instance != null ? ChromatixMain.Instance.GetCurrentSensor() : null;
                m_ExposureTable = new ExposureTable(table, KneePointsUpdate, m_DataSet, sensorData, vBlanking);
                m_Grid.ItemsSource = m_ExposureTable.KneePoints.DefaultView;
                m_KneeEntries = table["expKneeEntries"];
                m_KneeEntries.ValueChanged += KneeEntries_ValueChanged;
                UpdateChart();
            }
        }

        public void clearAECExposureTable()
        {
            if (m_KneeEntries != null)
            {
                m_KneeEntries.ValueChanged -= KneeEntries_ValueChanged;
                m_KneeEntries = null;
            }
            m_Grid.ItemsSource = null;
            if (m_ExposureTable != null)
            {
                m_ExposureTable.Clear();
                m_ExposureTable = null;
            }
        }

        private void KneePointsUpdate(bool bKneePointsPresent, int nKneePointsCount)
        {
            m_Remove.IsEnabled = bKneePointsPresent;
            UpdateChart();
        }

        /// <summary>
        /// An edited gain or exposure time changes every later exposure index. The recalculation
        /// itself writes indices, which come back here and are ignored.
        /// </summary>
        private void KneeEntries_ValueChanged(object sender, Parameter parameter)
        {
            if (m_Calculating || m_ExposureTable == null)
            {
                return;
            }
            m_Calculating = true;
            try
            {
                m_ExposureTable.CalculateExposureIndexValues();
            }
            finally
            {
                m_Calculating = false;
            }
            UpdateChart();
        }

        private void UpdateChart()
        {
            if (m_ExposureTable == null)
            {
                return;
            }
            m_Series.ItemsSource = m_ExposureTable.KneePoints.Rows.Cast<KneePointsDataSet.KneePointsTableRow>()
                .Select(row => Tuple.Create(((Parameter)row.ExposureIndex).FloatValue, ((Parameter)row.Gain).FloatValue)).ToList();
        }

        /// <summary>
        /// The nearest block (depth first) that has a child of that name.
        /// </summary>
        private static Parameter FindParentOf(Parameter parent, string name)
        {
            if (parent.Find(name) != null)
            {
                return parent;
            }
            foreach (Parameter child in parent.Children ?? new Parameter[0])
            {
                Parameter found = child.IsArray ? null : FindParentOf(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The first descendant (depth first) whose name contains the text.
        /// </summary>
        private static Parameter FindByName(Parameter parent, string text)
        {
            foreach (Parameter child in parent.Children ?? new Parameter[0])
            {
                if (child.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return child;
                }
                Parameter found = child.IsArray ? null : FindByName(child, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
