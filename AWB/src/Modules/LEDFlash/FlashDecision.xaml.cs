using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;

using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.LEDFlash
{
    public partial class FlashDecision : UserControl
    {
        //Parameter used throughout this class.
        private Parameter m_FlashDecisionParameter;
        
        //Parameters for one array elements
        private Parameter m_LED;
        private Parameter m_PreflashLED;

        //Parameters that get retrieved and used in different parts
        private Parameter m_SelectedLuxIndexTrigger;

        /// <summary>
        /// Builds the panel from the flash decision parameter. With a null parameter the controls
        /// stay unbound and the charts stay empty.
        /// </summary>
        public FlashDecision(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                // Store the parameter before PopulateControls, since that method reads only this
                // field.
                m_FlashDecisionParameter = parameter;
                PopulateControls();
            }
        }

        /// <summary>
        /// Column setup for the main LED trigger list. It reads m_LED, so it must be evaluated only
        /// after PopulateControls has assigned that field.
        /// </summary>
        private AWBTriggerListControlConfiguration LEDConfiguration
        {
            get 
            {
                AWBTriggerListControlConfiguration config = new AWBTriggerListControlConfiguration();
                // The list is bound to the "triggerData" child, not to the interpolation parameter
                // itself. The chart reads the same child, so the grid and the chart show one
                // table.
                config.Parameter = m_LED["triggerData"];
                config.FirstColumn.Title = "K2";
                config.SecondColumn.Title = "Data";
                return config;
            }
        }

        /// <summary>
        /// Tree view setup for the preflash table. It reads m_PreflashLED, so it is valid only
        /// after PopulateControls has assigned it.
        /// </summary>
        private AWBTriggerTreeViewConfiguration PreflashLEDConfiguration
        {
            get 
            {
                AWBTriggerTreeViewConfiguration config = new AWBTriggerTreeViewConfiguration();
                config.Parameter = m_PreflashLED["triggerData"];
                // Each Items entry describes one nesting level of the tree. The outer level shows
                // only a trigger column; the inner level adds the data column.
                config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger });
                config.Items.Add(new List<AWBTriggerTreeViewControlColumn> { AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger, AWBTriggerTreeViewColumnDefaults.Instance.DefaultData });
                return config;
            }
        }

        /// <summary>
        /// The preflash chart plots the table under the selected lux index element. Until a row has
        /// been clicked there is nothing to draw, so edits before that are ignored.
        /// </summary>
        private void PreflashLED_ValueChanged(object sender, Parameter parameter)
        {
            if (m_SelectedLuxIndexTrigger != null)
            {      
                UpdatePreflashLEDChart();
            }
        }

        private void PreflashLED_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            //There's a change to the array count, but the selected index value is already set. Update the chart.
            if (m_SelectedLuxIndexTrigger != null)
            {
                UpdatePreflashLEDChart();
            }
        }

        /// <summary>
        /// The main LED chart has no selection step, so any size change redraws it directly.
        /// </summary>
        private void LED_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateLEDChart();
        }

        private void LED_ValueChanged(object sender, Parameter parameter)
        {
            UpdateLEDChart();
        }

        /// <summary>
        /// A click can land on a nested row. Walking up to the enclosing "modFlashFirstLevelType"
        /// array element makes the chart always show the whole first level table, whichever child
        /// was clicked.
        /// </summary>
        private void TriggerGridPreflashLED_SelectionClick(IAWBTriggerConfigurationData selection)
        {            
            if (selection != null)
            {                
                // If no ancestor has that type, the lookup returns null. The previous selection is
                // then replaced and the chart is not redrawn.
                m_SelectedLuxIndexTrigger = GetArrayElementOfType(selection.Parameter, "modFlashFirstLevelType");

                if (m_SelectedLuxIndexTrigger != null)
                {                    
                    UpdatePreflashLEDChart();
                }
            }
        }

        /// <summary>
        /// Order matters here. m_LED and m_PreflashLED must be set before the handlers are attached
        /// and before the configuration properties are read, because both use these fields.
        /// </summary>
        private void PopulateControls()
        {
            if (m_FlashDecisionParameter != null)
            {                
                //Set the paramters for each of the control items, which has the effect of populating the data for the control items. 
                comboBoxLEDType.Parameter = m_FlashDecisionParameter["mainFlashPt"]["ledType"];

                //Set the paramters for each of the control items, which has the effect of populating the data for the control items. 
                RG.Parameter = m_FlashDecisionParameter["mainFlashPt"]["ledWBPt"]["rg"];
                // Assigning a Parameter to the editor binds it to that value, so edits go straight
                // into the parameter tree.
                BG.Parameter = m_FlashDecisionParameter["mainFlashPt"]["ledWBPt"]["bg"];

                //Parameters for the other parameters that affect parts of the graph, that are not bound directly to the controls
                m_LED = m_FlashDecisionParameter["interpRatioLEDPt"];
                m_PreflashLED = m_FlashDecisionParameter["interpRatioPreflash"];

                //Event handling for the chart lines.                 
                m_LED.ArrayCountChanged -= LED_ArrayCountChanged;
                m_LED.ArrayCountChanged += LED_ArrayCountChanged;
                m_LED.ValueChanged -= LED_ValueChanged;
                m_LED.ValueChanged += LED_ValueChanged;

                m_PreflashLED.ArrayCountChanged -= PreflashLED_ArrayCountChanged;
                m_PreflashLED.ArrayCountChanged += PreflashLED_ArrayCountChanged;
                m_PreflashLED.ValueChanged -= PreflashLED_ValueChanged;
                m_PreflashLED.ValueChanged += PreflashLED_ValueChanged;

                triggerGridPreflashLED.SelectionClick -= TriggerGridPreflashLED_SelectionClick;
                triggerGridPreflashLED.SelectionClick += TriggerGridPreflashLED_SelectionClick;

                //AWB Trigger Config
                triggerGridLED.ConfigurationData = LEDConfiguration;
                triggerGridPreflashLED.ConfigurationData = PreflashLEDConfiguration;
                // ConfigurationData has to be set before Initialize, which builds the grid from
                // it.
                triggerGridLED.Initialize();
                triggerGridPreflashLED.Initialize();
                
                // Only the LED chart is drawn at start. The preflash chart waits until a lux index
                // row is selected.
                UpdateLEDChart();
            }
        }

        /// <summary>
        /// Rebuilds the main LED chart from scratch. ClearLines runs first so that repeated redraws
        /// do not stack lines on top of each other.
        /// </summary>
        private void UpdateLEDChart()
        {
            if(m_LED != null)
            {
                List<float> keys = new List<float>();
                List<float> datas = new List<float>();
                
                chartLED.ClearLines();

                // Each child of "triggerData" holds a "triggerPt" array and one "data" value. An
                // entry whose two children are not both present is skipped.
                foreach (Parameter parameter in m_LED["triggerData"].Children)
                {
                    Parameter ptParam = parameter["triggerPt"];
                    Parameter dataParam = parameter["triggerData"];

                    if (ptParam != null && dataParam != null)
                    {
                        // Each trigger point in the entry is paired with that entry's single data
                        // value. An entry with two points therefore adds two chart points at the
                        // same height.
                        foreach(Parameter element in ptParam.Children )
                        {
                            keys.Add(element.FloatValue);
                            datas.Add(dataParam["data"].FloatValue);
                        }
                    }
                }

                ChartLine line = chartLED.AddLine(LineType.Line, QCColors.Green, QCColors.Transparent, "Plot", MarkerType.Star, 3, null, false);
                line.YEditable = false;

                //Set up the chart
                chartLED.YDecimals = 2;
                chartLED.XMinType = MinMaxType.AutoCalc;
                chartLED.XMaxType = MinMaxType.AutoCalc;
                chartLED.YMinType = MinMaxType.AutoCalc;
                chartLED.YMaxType = MinMaxType.AutoCalc;

                chartLED.XMin = 0;
                // Pads the axis by a tenth of the last key, for example a last key of 200 gives
                // XMax 220. Skipped when no point was collected; keys are expected in ascending
                // order, since Last is used as the largest key.
                if (keys.Count > 0) chartLED.XMax = keys.Last() + keys.Last() / 10;
                //Add a little bit of extra space at the bottom for visual space
                chartLED.YMin = 0;

                // The same ten percent headroom on Y: a largest value of 1.5 gives YMax 1.65.
                if (datas.Count > 0) chartLED.YMax = datas.Max() + datas.Max() / 10;

                // AddPoints receives the X and Y arrays in parallel, so keys and datas must always
                // grow together.
                line.AddPoints(null, keys.ToArray(), datas.ToArray(), "K2", "Data", false, true);

                //Redraw the chart
                chartLED.Zoom100();
            }
        }


        /// <summary>
        /// Draws the table of the selected first level element. The X label here is the valid stats
        /// count, not K2.
        /// </summary>
        private void UpdatePreflashLEDChart()
        {
            if(m_SelectedLuxIndexTrigger != null)
            {
                List<float> keys = new List<float>();
                List<float> datas = new List<float>();
                
                chartPreflashLED.ClearLines();

                foreach (Parameter parameter in m_SelectedLuxIndexTrigger["triggerData"].Children)
                {
                    Parameter ptParam = parameter["triggerPt"];
                    Parameter dataParam = parameter["triggerData"];

                    if (ptParam != null && dataParam != null)
                    {
                        foreach (Parameter element in ptParam.Children)
                        {
                            keys.Add(element.FloatValue);
                            datas.Add(dataParam["data"].FloatValue);
                        }
                    }
                }

                ChartLine line = chartPreflashLED.AddLine(LineType.Line, QCColors.Green, QCColors.Transparent, "Plot", MarkerType.Star, 3, null, false);
                line.YEditable = false;

                //Set up the chart
                chartPreflashLED.YDecimals = 2;
                chartPreflashLED.XMinType = MinMaxType.AutoCalc;
                chartPreflashLED.XMaxType = MinMaxType.AutoCalc;
                chartPreflashLED.YMinType = MinMaxType.AutoCalc;
                chartPreflashLED.YMaxType = MinMaxType.AutoCalc;

                chartPreflashLED.XMin = 0;
                if (keys.Count > 0) chartPreflashLED.XMax = keys.Last() + keys.Last() / 10;
                //Add a little bit of extra space at the bottom for visual space
                chartPreflashLED.YMin = 0;

                if (datas.Count > 0) chartPreflashLED.YMax = datas.Max() + datas.Max() / 10;

                line.AddPoints(null, keys.ToArray(), datas.ToArray(), "Valid Stats Count", "Data", false, true);

                //Redraw the chart
                chartPreflashLED.Zoom100();
            }
        }

        /// <summary>
        /// Climbs through Parent links until it reaches an array element whose type name matches.
        /// It returns null when it runs out of parents or when either argument is null.
        /// </summary>
        private Parameter GetArrayElementOfType(Parameter parameter, string typeName)
        {
            if (parameter != null && typeName != null)
            {
                // The type name alone is not enough. The node must also be an array element, so a
                // plain field of the same type does not match.
                if (typeName == parameter.TypeName && parameter.IsArrayElement)
                {
                    return parameter;
                }
                else
                {
                    return GetArrayElementOfType(parameter.Parent, typeName);
                }
            }
            else
            {
                return null;
            }
        }
    }
}
