/*
 * Shows one trigger value with a label and switches between a read-only text and an editing
 * slider. Two dependency properties forward their changes through static callbacks into CLR
 * properties, whose setters do the UI work on the named XAML elements. The Parameter setter points
 * the slider at the value node and fills the label and text. The TriggerEditingMode setter decides
 * which of slider and text is visible, and the slider's value-change handler keeps the text in
 * step after edits.
 */
namespace ChromatixExtension.Views
{
    using RalnoZa;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TriggerControl1.xaml
    /// </summary>
    public partial class TriggerControl1 : UserControl
    {
        /// <summary>
        /// Parameter object
        /// </summary>
        private Parameter m_Parameter;

        /// <summary>
        /// Backing field for TriggerEditingMode; the getter returns this field, not the dependency
        /// property value.
        /// </summary>
        private bool m_bIsTriggerEditingMode;

        /// <summary>
        /// HeaderObjectProperty
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter", typeof(Parameter), typeof(TriggerControl1), new PropertyMetadata(null, new PropertyChangedCallback(Modified)));

        /// <summary>
        /// Binding TriggerEditingMode in XAML reaches the CLR setter through
        /// TriggerEditingModeChanged.
        /// </summary>
        public static readonly DependencyProperty TriggerEditingModeProperty =
            DependencyProperty.Register("TriggerEditingMode", typeof(bool), typeof(TriggerControl1), new PropertyMetadata(false, new PropertyChangedCallback(TriggerEditingModeChanged)));

        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerControl1()
        {
            this.InitializeComponent();
            this.DataContext = this;
            // This runs after InitializeComponent because the setter touches named elements. The
            // dependency property default of false raises no change callback, so this call applies
            // the initial state: slider collapsed and text visible.
            TriggerEditingMode = false;
        }

        /// <summary>
        /// Modified
        /// </summary>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl1 obj = d as TriggerControl1;
            if (obj != null)
            {
                Parameter valPara = e.NewValue as Parameter;

                // Skips rerunning the setter when the CLR property already holds the new node.
                // Setting the CLR property directly updates only the field, not the dependency
                // property value.
                if (obj.Parameter != valPara)
                {
                    obj.Parameter = valPara;
                }
            }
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

                // A node with one child shows that child's name and value, and a leaf with Count 0
                // shows its own DisplayName; other counts change nothing on screen.
                if (1 == m_Parameter.Count)
                {
                    this.textBlockDisplayText.Text = m_Parameter[0].Name;
                    this.parameterUpDownSlider.Parameter = m_Parameter[0];

                    this.textBlockDisplayValue.Text = AECCommon.PrettyPrint(this.parameterUpDownSlider.Parameter.Text);
                }
                else if(0== m_Parameter.Count)
                {
                    this.textBlockDisplayText.Text = m_Parameter.DisplayName;
                    this.parameterUpDownSlider.Parameter = m_Parameter;
                    this.textBlockDisplayValue.Text = AECCommon.PrettyPrint(this.parameterUpDownSlider.Parameter.Text);

              }
            }
        }

        /// <summary>
        /// TriggerEditingModeChanged
        /// </summary>
        private static void TriggerEditingModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TriggerControl1 obj = d as TriggerControl1;
            if (obj != null)
            {
                bool valBool = (bool)e.NewValue;

                if (obj.TriggerEditingMode != valBool)
                {
                    obj.TriggerEditingMode = valBool;
                }
            }
        }

        /// <summary>
        /// Property for TriggerEditingMode
        /// </summary>
        public bool TriggerEditingMode
        {
            get
            {
                return m_bIsTriggerEditingMode;
            }
            set
            {
                m_bIsTriggerEditingMode = value;

                // The slider and the read-only text are never visible at the same time.
                if (m_bIsTriggerEditingMode)
                {
                    this.parameterUpDownSlider.Visibility = Visibility.Visible;
                    this.textBlockDisplayValue.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.parameterUpDownSlider.Visibility = Visibility.Collapsed;
                    this.textBlockDisplayValue.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// parameterUpDownSlider_ValueChanged
        /// </summary>
        private void parameterUpDownSlider_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.parameterUpDownSlider.Parameter != null)
            {
                // Refreshes the read-only text from the node the slider edits, so it matches when
                // editing mode is left; the null guard covers edits made before any Parameter is
                // assigned.
                this.textBlockDisplayValue.Text = this.parameterUpDownSlider.Parameter.Text;
            }
        }
    }
}
