/*
 * A button that removes the element at position Index from an array Parameter. As with the
 * add-below button, the Parameter and Index dependency properties forward their values into
 * private fields through change callbacks. Only an Index write recalculates whether the button is
 * usable, so Parameter needs to be set first.
 */
using System;
using System.Windows;
using RalnoZa;

namespace ChromatixExtension.TriggerTuning
{
    /// <summary>
    /// Interaction logic for ButtonRemove.xaml
    /// </summary>
    public partial class ButtonRemove
    {
        /// <summary>
        /// Registered as "Parameter" despite the field name, so bindings use that name.
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty =
            DependencyProperty.Register("Parameter", typeof(Parameter), typeof(ButtonRemove), new PropertyMetadata(null, Modified));
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register("Index", typeof(int), typeof(ButtonRemove), new PropertyMetadata(0, IndexModified));

        private Parameter m_Parameter;
        private int m_Index;
        public ButtonRemove()
        {
            InitializeComponent();
            this.DataContext = this;
        }

        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonRemove control = d as ButtonRemove;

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
            ButtonRemove control = d as ButtonRemove;

            if (control != null)
            {
                // Index is registered as int with default 0, so this unboxing cast always
                // succeeds.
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

                // A negative Index disables the button outright; otherwise the state changes only
                // when Parameter is a non-null array.
                if (m_Index >= 0)
                {
                    if (m_Parameter != null && m_Parameter.IsArray)
                    {
                        // Removal stays possible only while the array holds more than MinCount
                        // elements: with MinCount 1, Count 2 enables the button and Count 1
                        // disables it, so the array cannot be shrunk below its minimum from here.
                        if (m_Parameter.Count > m_Parameter.MinCount)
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
                // Removes the element at this button's own row; the enabled state is not
                // recomputed here and follows only later Index writes.
                Parameter.RemoveAt(Index);                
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
            image.Opacity = 0.3;
        }
    }
}
