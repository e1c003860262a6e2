/*
 * Shows a three-value trigger as three labeled sliders. A change of the Parameter dependency
 * property reaches the CLR setter through Modified. The setter gives each slider one child node,
 * plus a pretty-printed label taken from that child's name.
 */
namespace ChromatixExtension.Views
{
    using System;
    using System.Linq;

    using RalnoZa;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TriggerControl3.xaml
    /// </summary>
    public partial class TriggerControl3 : UserControl
    {
        /// <summary>
        /// Parameter object
        /// </summary>
        private Parameter m_Parameter;

        /// <summary>
        /// HeaderObjectProperty
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter", typeof(Parameter), typeof(TriggerControl3), new PropertyMetadata(null, new PropertyChangedCallback(Modified)));

        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerControl3()
        {
            this.InitializeComponent();
            // Bindings in this control's XAML resolve against the control itself.
            this.DataContext = this;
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

                // Only a node with exactly three children is displayed, each child bound in order
                // to its own slider. Other counts, and null, keep the earlier labels and sliders.
                if (3 == m_Parameter.Count)
                {
                    this.textBlockDisplayText1.Text = AECCommon.PrettyPrint(m_Parameter[0].Name);
                    this.textBlockDisplayText2.Text = AECCommon.PrettyPrint(m_Parameter[1].Name);
                    this.textBlockDisplayText3.Text = AECCommon.PrettyPrint(m_Parameter[2].Name);

                    this.parameterUpDownSlider1.Parameter = m_Parameter[0];
                    this.parameterUpDownSlider2.Parameter = m_Parameter[1];
                    this.parameterUpDownSlider3.Parameter = m_Parameter[2];
                }
            }
        }

        /// <summary>
        /// Modified
        /// </summary>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl3 obj = d as TriggerControl3;
            if (obj != null)
            {
                Parameter valPara = e.NewValue as Parameter;

                // Skips a second pass of the setter when the CLR property was already set to this
                // node directly.
                if (obj.Parameter != valPara)
                {
                    obj.Parameter = valPara;
                }
            }
        }
    }
}
