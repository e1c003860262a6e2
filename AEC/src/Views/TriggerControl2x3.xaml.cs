/*
 * Shows three groups of two sliders each, for a parameter whose first child holds three pairs.
 * Setting the Parameter dependency property calls Modified, which passes the node to the CLR
 * setter. The setter names each group box after a pair, then labels and binds one slider for each
 * pair element.
 */
namespace ChromatixExtension.Views
{
    using System;
    using System.Linq;

    using RalnoZa;
    using System.Windows;
    using System.Windows.Controls;


    /// <summary>
    /// Interaction logic for TriggerControl2x3.xaml
    /// </summary>
    public partial class TriggerControl2x3 : UserControl
    {
        /// <summary>
        /// Parameter object
        /// </summary>
        private Parameter m_Parameter;

        /// <summary>
        /// HeaderObjectProperty
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter", typeof(Parameter), typeof(TriggerControl2x3), new PropertyMetadata(null, new PropertyChangedCallback(Modified)));

        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerControl2x3()
        {
            // No DataContext is set here, so bindings in this control's XAML use the DataContext
            // inherited from the parent.
            this.InitializeComponent();
        }

        /// <summary>
        /// Property for HeaderObject
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return m_Parameter;
            }

            set
            {
                m_Parameter = value;

                if (m_Parameter == null)
                    return;

                // Requires the first child to have exactly three children with at least two
                // elements each. Only elements 0 and 1 of each are shown, and children after the
                // first are ignored; if the shape does not match, the previous content stays.
                if (m_Parameter.Count > 0 && 3 == m_Parameter[0].Count
                    && m_Parameter[0][0].Count >= 2 && m_Parameter[0][1].Count >= 2 && m_Parameter[0][2].Count >= 2)
                {
                    Parameter parameter = m_Parameter[0];

                    // Group headers use the raw names, while the slider labels below go through
                    // AWBCommon.PrettyPrint.
                    this.groupBoxDisplayText1.Header = parameter[0].Name;
                    this.groupBoxDisplayText2.Header = parameter[1].Name;
                    this.groupBoxDisplayText3.Header = parameter[2].Name;

                    this.textBlockDisplayText11.Text = AWBCommon.PrettyPrint(parameter[0][0].Name);
                    this.textBlockDisplayText12.Text = AWBCommon.PrettyPrint(parameter[0][1].Name);
                    this.textBlockDisplayText21.Text = AWBCommon.PrettyPrint(parameter[1][0].Name);
                    this.textBlockDisplayText22.Text = AWBCommon.PrettyPrint(parameter[1][1].Name);
                    this.textBlockDisplayText31.Text = AWBCommon.PrettyPrint(parameter[2][0].Name);
                    this.textBlockDisplayText32.Text = AWBCommon.PrettyPrint(parameter[2][1].Name);

                    // Slider names follow the indices: parameterUpDownSlider21 edits
                    // parameter[1][0], the first element of the second pair.
                    this.parameterUpDownSlider11.Parameter = parameter[0][0];
                    this.parameterUpDownSlider12.Parameter = parameter[0][1];
                    this.parameterUpDownSlider21.Parameter = parameter[1][0];
                    this.parameterUpDownSlider22.Parameter = parameter[1][1];
                    this.parameterUpDownSlider31.Parameter = parameter[2][0];
                    this.parameterUpDownSlider32.Parameter = parameter[2][1];
                }
            }
        }

        /// <summary>
        /// Modified
        /// </summary>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl2x3 obj = d as TriggerControl2x3;
            if (obj != null)
            {
                Parameter valPara = e.NewValue as Parameter;

                // Avoids running the setter again when the CLR property already holds this node.
                if (obj.Parameter != valPara)
                {
                    obj.Parameter = valPara;
                }
            }
        }

    }
}
