using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;

using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.LEDFlash
{
    public partial class FlashReferencePoints : UserControl
    {
        //Parameter used throughout this class.
        private Parameter m_FlashRefPtsParameter;

        //Parameters for one array element
        private Parameter m_RefPtsShiftRatio;

        /// <summary>
        /// Builds the reference point panel. A null parameter leaves the panel unbound.
        /// </summary>
        public FlashReferencePoints(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_FlashRefPtsParameter = parameter;
                PopulateControls();
            }
        }

        /// <summary>
        /// Reads m_RefPtsShiftRatio, so it is valid only after PopulateControls has assigned it.
        /// </summary>
        private AWBTriggerListControlConfiguration RefPtsShiftRatioConfiguration
        {
            get 
            {
                AWBTriggerListControlConfiguration config = new AWBTriggerListControlConfiguration();
                config.Parameter = m_RefPtsShiftRatio["triggerData"];
                config.FirstColumn.Title = "K2";
                config.SecondColumn.Title = "Data";
                return config;
            }
        }

        /// <summary>
        /// Any value edit redraws the whole chart, because partial updates are not tracked.
        /// </summary>
        private void RefPtsShiftRatio_ValueChanged(object sender, Parameter parameter)
        {
            UpdateChart();
        }

        private void RefPtsShiftRatio_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateChart();
        }

        /// <summary>
        /// The shift ratio field must be set before the handlers are attached and before the grid
        /// configuration is read.
        /// </summary>
        private void PopulateControls()
        {
            if (m_FlashRefPtsParameter != null)
            {                
                //Set the paramters for each of the control items, which has the effect of populating the data for the control items. 
                RG.Parameter = m_FlashRefPtsParameter["LEDTargetPt"]["rg"];
                BG.Parameter = m_FlashRefPtsParameter["LEDTargetPt"]["bg"];

                //Parameters for the other parameters that affect parts of the graph, that are not bound directly to the controls
                m_RefPtsShiftRatio = m_FlashRefPtsParameter["refPointsShiftRatio"];

                //Event handling for the chart lines.                 
                m_RefPtsShiftRatio.ArrayCountChanged -= RefPtsShiftRatio_ArrayCountChanged;
                m_RefPtsShiftRatio.ArrayCountChanged += RefPtsShiftRatio_ArrayCountChanged;
                m_RefPtsShiftRatio.ValueChanged -= RefPtsShiftRatio_ValueChanged;
                m_RefPtsShiftRatio.ValueChanged += RefPtsShiftRatio_ValueChanged;

                //AWB Trigger
                triggerGrid.ConfigurationData = RefPtsShiftRatioConfiguration;
                triggerGrid.Initialize();
                
                // Draws the chart once at start. After that, only the parameter events trigger
                // redraws.
                UpdateChart();
            }
        }

        /// <summary>
        /// Clears and redraws the shift ratio chart. Each trigger point in an entry becomes one
        /// point at that entry's data value.
        /// </summary>
        private void UpdateChart()
        {
            if(m_RefPtsShiftRatio != null)
            {
                List<float> keys = new List<float>();
                List<float> datas = new List<float>();
                
                chart.ClearLines();

                foreach (Parameter parameter in m_RefPtsShiftRatio["triggerData"].Children)
                {
                    Parameter ptParam = parameter["triggerPt"];
                    Parameter dataParam = parameter["triggerData"];

                    if (ptParam != null && dataParam != null)
                    {
                        foreach(Parameter element in ptParam.Children )
                        {
                            keys.Add(element.FloatValue);
                            datas.Add(dataParam["data"].FloatValue);
                        }
                    }
                }

                ChartLine line = chart.AddLine(LineType.Line, QCColors.Green, QCColors.Transparent, "Plot", MarkerType.Star, 3, null, false);
                line.YEditable = false;

                //Set up the chart
                chart.YDecimals = 2;
                chart.XMinType = MinMaxType.AutoCalc;
                chart.XMaxType = MinMaxType.AutoCalc;
                chart.YMinType = MinMaxType.AutoCalc;
                chart.YMaxType = MinMaxType.AutoCalc;

                chart.XMin = 0;
                // Ten percent headroom past the last key, for example 50 gives 55. Skipped when
                // no point was collected.
                if (keys.Count > 0)
                    chart.XMax = keys.Last() + keys.Last() / 10;
                //Add a little bit of extra space at the bottom for visual space
                chart.YMin = 0;

                // Ten percent headroom above the largest value, for example 2.0 gives 2.2.
                if (datas.Count > 0)
                    chart.YMax = datas.Max() + datas.Max() / 10;

                line.AddPoints(null, keys.ToArray(), datas.ToArray(), "K2", "Data", false, true);

                //Redraw the chart
                chart.Zoom100();
            }
        }
    }
}
