/*
 * Backs an add button for array-style parameters. Two dependency properties bind a Parameter and a
 * row Index, and their change callbacks copy the new values into private fields. Setting Index
 * decides whether the button is usable, and a click calls Insert on the parameter just after the
 * bound index.
 */
using RalnoZa;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension.TriggerTuning
{
    /// <summary>
    /// Interaction logic for ButtonAdd.xaml
    /// </summary>
    public partial class ButtonAdd : Button
    {
        private Parameter m_Parameter;
        private int m_Index;

        public ButtonAdd()
        {
            InitializeComponent();
            DataContext = this;
        }

        /// <summary>
        /// Change callback for the Parameter dependency property; it only stores the new value,
        /// compared by reference, and does not re-evaluate the enabled state.
        /// </summary>
        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonAdd myControl = d as ButtonAdd;
            if (myControl != null)
            {
                Parameter value = e.NewValue as Parameter;
                if (myControl.Parameter != value)
                {
                    myControl.Parameter = value;
                }
            }
        }

        /// <summary>
        /// Change callback for Index; going through the Index setter is what runs the enable check.
        /// </summary>
        private static void IndexModified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonAdd myControl = d as ButtonAdd;
            if (myControl != null)
            {
                int value = (int)e.NewValue;
                if (myControl.Index != value)
                {
                    myControl.Index = value;
                }
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_Parameter;
            }
            set
            {
                m_Parameter = value;
            }
        }

        public int Index
        {
            get
            {
                return m_Index;
            }
            // A negative index disables the button. Otherwise an array parameter enables it while
            // Count is below MaxCount, so Count 4 with MaxCount 5 enables and Count 5 disables. A
            // null or non-array parameter leaves the state unchanged, so Parameter must be set
            // before Index for the check to apply.
            set
            {
                m_Index = value;

                if(m_Index >= 0)
                { 
                    if (null != m_Parameter
                        && true == m_Parameter.IsArray)
                    {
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

        public static readonly DependencyProperty HeaderObjectProperty =
            DependencyProperty.Register(
                "Parameter",
                typeof(Parameter),
                typeof(ButtonAdd),
                new PropertyMetadata(null, new PropertyChangedCallback(Modified))
            );

        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register(
                "Index",
                typeof(int),
                typeof(ButtonAdd),
                new PropertyMetadata(0, new PropertyChangedCallback(IndexModified))
            );

        /// <summary>
        /// Does nothing without a parameter or with a negative index; otherwise inserts one
        /// position past Index, so Index 2 calls Insert(3).
        /// </summary>
        void Button_Click(object sender, RoutedEventArgs e)
        {
            if (null != Parameter
                && m_Index >= 0)
            {
                Parameter.Insert(Index + 1);
            }
        }

        private void EnableButton()
        {
            IsEnabled = true;
            image.Opacity = 1;
        }

        private void DisableButton()
        {
            IsEnabled = false;
            image.Opacity = 0.30;
        }
    }
}
