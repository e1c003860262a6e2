/*
 * A control that shows a three-child Parameter as three rows, each with a label and a slider for
 * one child. A value set through the dependency property reaches the plain Parameter property via
 * the change callback. The Parameter setter then fills the labels and assigns the sliders.
 * Assigning the Parameter property directly does not update the dependency property's stored
 * value.
 */
namespace ChromatixExtension.Views
{
    using RalnoZa;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    public partial class TriggerControl3 : UserControl
    {
        #region Fields

        /// <summary>
        /// DependencyProperty for the Header Object.
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
            DependencyProperty.Register("Parameter", typeof(Parameter), typeof(TriggerControl3), new PropertyMetadata(null, Modified));

        /// <summary>
        /// Backing field read by the getter; it is separate from the dependency property's own
        /// value.
        /// </summary>
        private Parameter m_Parameter;

        #endregion

        #region Constructors and Destructors

        public TriggerControl3()
        {
            this.InitializeComponent();

            // Set the DataContext.
            this.DataContext = this;
        }
        #endregion

        #region Public Properties

        public Parameter Parameter
        {
            get
            {
                return m_Parameter;
            }

            set
            {
                m_Parameter = value;
                // A null value, or a child count other than three, leaves the labels and sliders
                // as they were.
                if (m_Parameter != null)
                {
                    if (3 == m_Parameter.Children.Count())
                    {
                        // Children map by index: child 0 goes to row 1, child 1 to row 2 and child
                        // 2 to row 3.
                        this.textBlockDisplayText1.Text = AWBCommon.PrettyPrint(m_Parameter.Children[0].Name);
                        this.textBlockDisplayText2.Text = AWBCommon.PrettyPrint(m_Parameter.Children[1].Name);
                        this.textBlockDisplayText3.Text = AWBCommon.PrettyPrint(m_Parameter.Children[2].Name);

                        this.parameterUpDownSlider1.Parameter = m_Parameter.Children[0];
                        this.parameterUpDownSlider2.Parameter = m_Parameter.Children[1];
                        this.parameterUpDownSlider3.Parameter = m_Parameter.Children[2];
                    }
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Ignores senders that are not this control type.
        /// </summary>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tc = d as TriggerControl3;
            if (tc != null)
            {
                var param = e.NewValue as Parameter;
                // When the new value is the same reference as the current one, the setter is
                // skipped, so the rows are not rebuilt.
                if (tc.Parameter != param)
                    tc.Parameter = param;
            }
        }

        #endregion
    }
}
