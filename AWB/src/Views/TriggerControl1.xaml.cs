/*
 * An editor for a trigger with one child that switches between a read-only value text and an
 * up/down slider. Bindings set the "Parameter" and "TriggerEditingMode" dependency properties, and
 * their change callbacks copy the new values into plain CLR properties. The Parameter setter fills
 * the label, hands the child to the slider and shows its text. The TriggerEditingMode setter
 * toggles which of the slider and the text is visible. The slider's ValueChanged handler keeps the
 * read-only text up to date.
 */
using RalnoZa;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension.Views
{
    /// <summary>
    /// Interaction logic for TriggerControl1.xaml
    /// </summary>
    public partial class TriggerControl1 : UserControl
    {
        /// <summary>
        /// XAML binds through the registered name "Parameter". Changes arrive in Modified, which
        /// copies them into m_Parameter; the CLR setter does not write back to the dependency
        /// property.
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty = DependencyProperty.Register("Parameter",
            typeof(Parameter), typeof(TriggerControl1), new PropertyMetadata(null, Modified));

        public static readonly DependencyProperty TriggerEditingModeProperty = DependencyProperty.Register("TriggerEditingMode",
            typeof(bool), typeof(TriggerControl1), new PropertyMetadata(false, TriggerEditingModeChanged));
        private Parameter m_Parameter;
        private bool m_bIsTriggerEditingMode;

        public TriggerControl1()
        {
            InitializeComponent();
            this.DataContext = this;

            // The change callback does not run for the default value false, so the setter is
            // called here to apply the initial visibility.
            this.TriggerEditingMode = false;
        }

        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl1 triggerControl = d as TriggerControl1;
            if (triggerControl != null)
            {
                Parameter param = e.NewValue as Parameter;
                // This is a reference comparison, so the setter only runs when a different object
                // arrives.
                if (triggerControl.Parameter != param)
                {
                    triggerControl.Parameter = param;
                }
            }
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
                // Parameters with any child count other than one leave the label, the slider and
                // the value text unchanged.
                if (this.m_Parameter != null &&
                    this.m_Parameter.Children.Count() == 1)
                {
                    this.textBlockDisplayText.Text = AWBCommon.PrettyPrint(m_Parameter.Children[0].Name);
                    this.parameterUpDownSlider.Parameter = this.m_Parameter.Children[0];
                    // The shown value goes through PrettyPrint here. The ValueChanged handler
                    // below writes the slider text unformatted.
                    this.textBlockDisplayValue.Text = AWBCommon.PrettyPrint(this.parameterUpDownSlider.Parameter.Text);
                }
            }
        }
        private static void TriggerEditingModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl1 triggerControl = d as TriggerControl1;
            if (triggerControl != null)
            {
                // The cast holds because the property is registered with type bool.
                bool isTriggerEditingMode = (bool)e.NewValue;
                if (triggerControl.TriggerEditingMode != isTriggerEditingMode)
                {
                    triggerControl.TriggerEditingMode = isTriggerEditingMode;
                }
            }
        }

        public bool TriggerEditingMode
        {
            get
            {
                return this.m_bIsTriggerEditingMode;
            }
            set
            {
                this.m_bIsTriggerEditingMode = value;
                // Hidden keeps the layout space of the element it hides, so switching modes does
                // not move the surrounding layout.
                if (this.m_bIsTriggerEditingMode)
                {
                    this.parameterUpDownSlider.Visibility = Visibility.Visible;
                    this.textBlockDisplayValue.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.parameterUpDownSlider.Visibility = Visibility.Hidden;
                    this.textBlockDisplayValue.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// This keeps the read-only text in step with slider edits, so leaving editing mode shows
        /// the edited value.
        /// </summary>
        private void parameterUpDownSlider_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.parameterUpDownSlider.Parameter != null)
            {
                this.textBlockDisplayValue.Text = this.parameterUpDownSlider.Parameter.Text;
            }
        }
    }
}
