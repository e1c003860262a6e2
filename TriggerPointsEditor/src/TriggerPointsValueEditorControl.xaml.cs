/*
 * Editor for a trigger's values. With one parameter it uses the single-slider style and binds the
 * "trigger" template part to it. With two it uses the two-slider style and binds "start" to the
 * first and "end" to the second. Any other count, or null, leaves the default style and binds
 * nothing.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for TriggerPointsValueEditorControl.xaml
    /// </summary>
    public partial class TriggerPointsValueEditorControl
    {
        public TriggerPointsValueEditorControl(List<Parameter> triggers)
        {
            InitializeComponent();
            DataContext = this;

            TriggerPoints = triggers;

            if (null != TriggerPoints)
            {
                if (1 == TriggerPoints.Count)
                {
                    Style = FindResource("styleOneTrigger") as Style;
                }
                else if (2 == TriggerPoints.Count)
                {
                    Style = FindResource("styleTwoTriggers") as Style;
                }
            }
        }

        private List<Parameter> TriggerPoints
        {
            get;
            set;
        }

        /// <summary>
        /// Template parts exist only after the chosen template is applied, so they are looked up on
        /// Loaded rather than in the constructor. For a range, neither part is bound unless both
        /// are found.
        /// </summary>
        private void TriggerPointsValueEditorControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (null != TriggerPoints)
            {
                if (1 == TriggerPoints.Count)
                {
                    ParameterUpDownSlider ctrl = this.Template.FindName("trigger", this) as ParameterUpDownSlider;
                    if (null != ctrl)
                    {
                        ctrl.Parameter = TriggerPoints[0];
                    }
                }
                else if (2 == TriggerPoints.Count)
                {
                    ParameterUpDownSlider start = this.Template.FindName("start", this) as ParameterUpDownSlider;
                    ParameterUpDownSlider end = this.Template.FindName("end", this) as ParameterUpDownSlider;

                    if (null != start && null != end)
                    {
                        start.Parameter = TriggerPoints[0];
                        end.Parameter = TriggerPoints[1];
                    }
                }
            }
        }
    }
}
