/*
 * Header cell for one trigger column. It shows an upper-cased, two-line label built from a trigger
 * parameter's name, or "REGIONS" when the parameter is null or not a trigger. For trigger types
 * that need a control method, the constructor makes a combo box visible and hands it the
 * control-method parameter. Selection changes in that combo box are passed on through
 * ControlMethodSelectionChanged. The control is its own DataContext, so the XAML binds to
 * DisplayString, whose setter raises PropertyChanged.
 */
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for TitleGridControl.xaml
    /// </summary>
    public partial class TitleGridControl : UserControl, INotifyPropertyChanged
    {
        private string m_DisplayString;

        public TitleGridControl(Parameter parameter)
        {
            InitializeComponent();
            this.DataContext = this; // set DataContext to be this class

            m_DisplayString = "FIXME";

            DetermineTextBlockName(parameter);

            if ((null != parameter) &&
                (true == parameter.IsTrigger))
            {
                // Only the aec and aec_hdr trigger types qualify; for every other parameter the
                // combo box visibility is left untouched.
                if (true == TriggerControlMethod.IsControlMethodRequiredForTrigger(parameter))
                {
                    comboBoxControlMethod.Visibility = Visibility.Visible;
                    comboBoxControlMethod.Parameter = TriggerControlMethod.GetControlMethodParameter(parameter);
                }
            }
        }

        public string DisplayString
        {
            get
            {
                return m_DisplayString;
            }
            set
            {
                m_DisplayString = value;
                OnPropertyChanged("DisplayString");
            }
        }

        public delegate void SelectionChangedEventHandler();

        [Browsable(true)]
        public event SelectionChangedEventHandler ControlMethodSelectionChanged;
        /// <summary>
        /// Forwards each selection change of the control-method combo box as a parameterless event;
        /// nothing is raised when no one has subscribed.
        /// </summary>
        void comboBoxControlMethod_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (null != ControlMethodSelectionChanged)
            {
                ControlMethodSelectionChanged();
            }
        }

        private void OnPropertyChanged(string prop)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
            }
        }


        private void DetermineTextBlockName(Parameter parameter)
        {
            string strDisplayName = "REGIONS";

            if ((null != parameter) && 
                (true == parameter.IsTrigger))
            {
                // A name "aec_trigger" becomes "AEC_TRIGGER", then "AEC TRIGGER", then "AEC" and
                // "TRIGGERS" on two lines. The second replace only matches after underscores
                // became spaces, so these steps must stay in this order.
                strDisplayName = parameter.Name.ToUpper();
                strDisplayName = strDisplayName.Replace('_', ' ');
                strDisplayName = strDisplayName.Replace(" TRIGGER", "\r\nTRIGGERS");
            }

            DisplayString = strDisplayName;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
