/*
 * Shows a two-value trigger as two labeled sliders. Setting the Parameter dependency property runs
 * Modified, which forwards the node to the CLR property. Its setter labels each slider with the
 * pretty-printed child name and hands that slider the child to edit.
 */
namespace ChromatixExtension.Views
{
    using System;
    using System.Linq;

    using RalnoZa;
    using System.Windows;
    using System.Windows.Controls;

    using ChromatixImage;

    /// <summary>
    /// Interaction logic for TriggerControl2.xaml
    /// </summary>
    public partial class TriggerControl2 : UserControl
    {
        /// <summary>
        /// Parameter object
        /// </summary>
        private Parameter m_Parameter;

        /// <summary>
        /// HeaderObjectProperty
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter", typeof(Parameter), typeof(TriggerControl2), new PropertyMetadata(null, new PropertyChangedCallback(Modified)));

        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerControl2()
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

                // Only a node with exactly two children is shown; for any other count, or for
                // null, the labels and sliders keep their previous content.
                if (2 == m_Parameter.Count)
                {
                    this.textBlockDisplayText1.Text = AECCommon.PrettyPrint(m_Parameter[0].Name);
                    this.textBlockDisplayText2.Text = AECCommon.PrettyPrint(m_Parameter[1].Name);
                    this.parameterUpDownSlider1.Parameter = m_Parameter[0];
                    this.parameterUpDownSlider2.Parameter = m_Parameter[1];
                }
            }
        }

        /// <summary>
        /// Modified
        /// </summary>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl2 obj = d as TriggerControl2;
            if (obj != null)
            {
                Parameter valPara = e.NewValue as Parameter;

                // The comparison stops the setter from running again when the node was already
                // assigned directly through the CLR property.
                if (obj.Parameter != valPara)
                {
                    obj.Parameter = valPara;
                }
            }
        }

    }
}
