/*
 * A button that inserts a new element directly after position Index in an array Parameter.
 * Parameter and Index are dependency properties whose change callbacks copy each new value into
 * plain backing fields. Each Index write then enables or dims the button, depending on whether the
 * array still has room. Parameter should therefore be set before Index, because changing only
 * Parameter does not re-check the button's state.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixExtension.TriggerTuning
{
    /// <summary>
    /// Interaction logic for ButtonAddBelow.xaml
    /// </summary>
    public partial class ButtonAddBelow : Button
    {
        /// <summary>
        /// Registered under the name "Parameter", so bindings target it by that name even though
        /// the field is called HeaderObjectProperty.
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
            DependencyProperty.Register("Parameter", typeof(Parameter), typeof(ButtonAddBelow),
            new PropertyMetadata(null, Modified));

        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register("Index", typeof(int), typeof(ButtonAddBelow),
            new PropertyMetadata(0, IndexModified));

        private Parameter m_Parameter;
        private int m_Index;

        public ButtonAddBelow()
        {
            InitializeComponent();
            this.DataContext = this;
        }

        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonAddBelow control = d as ButtonAddBelow;

            if (control != null)
            {
                Parameter newValue = e.NewValue as Parameter;

                if (control.Parameter != newValue)
                {
                    control.Parameter = newValue;
                }
            }
        }

        private static void IndexModified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonAddBelow control = d as ButtonAddBelow;

            if (control != null)
            {
                int newValue = (int)e.NewValue;

                if (control.Index != newValue)
                {
                    control.Index = newValue;
                }
            }
        }

        public Parameter Parameter
        {
            get { return m_Parameter; }
            set { m_Parameter = value; }
        }

        public int Index
        {
            get { return m_Index; }
            set
            {
                m_Index = value;

                // A negative Index always disables the button, while a non-negative one changes
                // the state only when Parameter is a non-null array; otherwise the previous state
                // stays.
                if (m_Index >= 0)
                {
                    if(m_Parameter != null && m_Parameter.IsArray)
                    {
                        // Room remains while Count is below MaxCount: with MaxCount 5, Count 4
                        // enables the button and Count 5 disables it.
                        if (m_Parameter.Count < m_Parameter.MaxCount)
                        {
                            EnableButton();
                        }
                        else
                        {
                            DisableButton();
                        }
                    }
                }
                else
                {
                    DisableButton();
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (Parameter != null && Index >= 0)
            {
                // Index + 1 places the new element just below the current row, so clicking on row
                // 2 inserts at position 3.
                Parameter.Insert(Index+1);                
            }
        }

        private void EnableButton()
        {
            this.IsEnabled = true;
            image.Opacity = 1;
        }

        private void DisableButton()
        {
            this.IsEnabled = false;
            // The image is dimmed to 30% opacity to show the disabled state.
            image.Opacity = 0.3;
        }
    }
}
