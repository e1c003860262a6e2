/*
 * A button for an array Parameter that inserts a new element below the current item. Bound
 * Parameter and Index values are copied into private fields by the Modified and IndexModified
 * callbacks. Any assignment to Index re-runs the enable check, which compares the child count with
 * MaxCount. A click calls Parameter.Insert with Index + 1, the same position ButtonAdd uses.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using System.Linq;

namespace ChromatixExtension.TriggerTuning
{
    /// <summary>
    /// Interaction logic for ButtonAddBelow.xaml
    /// </summary>
    public partial class ButtonAddBelow : Button
    {
        #region Properties

        // Make sure to always match to parameter when inserting or removing items
        private Parameter m_Parameter;
        /// <summary>
        /// Does not go through GetValue or SetValue; the dependency property reaches m_Parameter
        /// only via Modified.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_Parameter; }
            set { m_Parameter = value; }
        }

        // Current item index
        public static readonly DependencyProperty HeaderObjectProperty = DependencyProperty.Register("Parameter", typeof(Parameter), typeof(ButtonAddBelow),
            new PropertyMetadata(null, new PropertyChangedCallback(Modified)));
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register("Index", typeof(int), typeof(ButtonAddBelow),
            new PropertyMetadata(0, new PropertyChangedCallback(IndexModified)));
        private int m_Index;
        /// <summary>
        /// Enables the button only when the index is non-negative, the Parameter is an array and
        /// its children number fewer than MaxCount, e.g. 2 of 3 enables, 3 of 3 disables. A
        /// negative index disables regardless. A null or non-array Parameter keeps the previous
        /// state. The count is sampled only when Index is set.
        /// </summary>
        public int Index
        {
            get { return m_Index; }
            set
            {
                m_Index = value;

                if (m_Index >= 0)
                {
                    if (m_Parameter != null && m_Parameter.IsArray)
                    {
                        if (m_Parameter.Children.Count() < m_Parameter.MaxCount)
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


        public ButtonAddBelow()
        {
            InitializeComponent();

            this.DataContext = this;
        }

        #endregion
        #region Events

        private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonAddBelow button = d as ButtonAddBelow;
            if (button != null)
            {
                Parameter value = e.NewValue as Parameter;
                if (button.Parameter != value)
                {
                    button.Parameter = value;
                    // Reassigning Index triggers its setter again so the button reflects the
                    // limits of the new Parameter.
                    button.Index = button.Index;
                }
            }
        }

        private static void IndexModified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ButtonAddBelow button = d as ButtonAddBelow;
            if (button != null)
            {
                int value = (int)e.NewValue;
                // Only a different value is written, so the setter is not rerun needlessly.
                if (button.Index != value)
                {
                    button.Index = value;
                }
            }
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (Parameter != null && Index >= 0)
            {
                // Index + 1 inserts after the current item: at Index 0 the new element lands at
                // position 1.
                Parameter.Insert(Index + 1);
            }
        }

        #endregion
        #region Helpers

        private void EnableButton()
        {
            this.IsEnabled = true;
            // The image opacity follows the enabled state: 1.0 here and 0.3 when disabled.
            image.Opacity = 1.0;
        }

        private void DisableButton()
        {
            this.IsEnabled = false;
            image.Opacity = 0.3;
        }

        #endregion
    }
}
