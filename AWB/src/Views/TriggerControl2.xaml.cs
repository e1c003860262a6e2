/*
 * An editor for a trigger with two children, each shown with its own label and up/down slider. A
 * binding sets the "Parameter" dependency property, and its change callback copies the value into
 * the CLR property. The setter fills both labels and sliders only when there are exactly two
 * children; any other count leaves the controls untouched.
 */
using RalnoZa;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension.Views
{
    /// <summary>
    /// Interaction logic for TriggerControl2.xaml
    /// </summary>
    public partial class TriggerControl2 : UserControl
    {
        public static readonly DependencyProperty HeaderObjectProperty = DependencyProperty.Register("Parameter",
            typeof(Parameter), typeof(TriggerControl2), new PropertyMetadata(null, Modified));
        private Parameter m_Parameter;

        public TriggerControl2()
        {
            InitializeComponent();
            // The control is its own DataContext, so its XAML resolves bindings against its own
            // properties.
            this.DataContext = this;
        }

        public Parameter Parameter
        {
            get
            {
                return this.m_Parameter;
            }
            set
            {
                this.m_Parameter = value;
                // For example, a start/end pair fills label 1 and slider 1 with the start child
                // and label 2 and slider 2 with the end child.
                if (this.m_Parameter != null &&
                    this.m_Parameter.Children.Count() == 2)
                {
                    this.textBlockDisplayText1.Text = AWBCommon.PrettyPrint(m_Parameter.Children[0].Name);
                    this.textBlockDisplayText2.Text = AWBCommon.PrettyPrint(m_Parameter.Children[1].Name);
                    this.parameterUpDownSlider1.Parameter = this.m_Parameter.Children[0];
                    this.parameterUpDownSlider2.Parameter = this.m_Parameter.Children[1];
                }
            }
        }
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl2 triggerControl = d as TriggerControl2;
            if (triggerControl != null)
            {
                Parameter param = e.NewValue as Parameter;
                // This is a reference comparison, so reassigning the same object does not run the
                // setter again.
                if (triggerControl.Parameter != param)
                {
                    triggerControl.Parameter = param;
                }
            }
        }
    }
}
