/*
 * A WPF user control that shows one AEC trigger node and reports mouse actions on it to its owner.
 * The constructor stores the given parameter and passes it to the element named TriggerControl.
 * Switching TriggerEditingMode on instead picks a DataTemplate from resources according to how the
 * parameter is shaped. Selected swaps the border style, and the mouse-down handlers raise
 * ControlSelected or Click. DataContext is the control itself, so XAML bindings read Parameter,
 * TriggerDataTemplate, TriggerEditingMode and Type and follow PropertyChanged.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalnoZa;
using static ChromatixExtension.AECCommon;

namespace ChromatixExtension.Views
{
    /// <summary>
    /// Interaction logic for AECTriggerControl.xaml
    /// </summary>
    public partial class AECTriggerControl : UserControl, INotifyPropertyChanged
    {
        RalnoZa.Parameter m_Parameter = null;
        DataTemplate m_TriggerDataTemplate = null;

        bool m_bIsTriggerEditingMode = false;

        /// <summary>
        /// The string argument names the action: "Add above", "Add below", "Edit" or "Remove".
        /// Subscribers must compare against these exact texts.
        /// </summary>
        public delegate void MouseClickEvent(object sender, string type);
        public delegate void SelectionClickEvent(object sender);
        AECNodeType m_Type;

        [Browsable(true)]
        public event SelectionClickEvent ControlSelected;

        [Browsable(true)]
        public event MouseClickEvent Click;

        public AECTriggerControl(RalnoZa.Parameter parameter)
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control's own properties.
            DataContext = this;

            Selected = false;
            // The setter passes the current Parameter, still null at this point, to
            // TriggerControl. The assignment below then supplies the real parameter.
            TriggerEditingMode = false;
            if (null != parameter)
            {
                Parameter = parameter;
                if (TriggerEditingMode)
                {
                    //Determine which data template
                    DetermineContentControlTemplate();
                }
                else
                {
                    TriggerControl.Parameter = Parameter;
                }
            }
        }

        public Parameter Parameter
        {
            get { return m_Parameter; }
            set
            {
                m_Parameter = value;
                OnPropertyChanged("Parameter");
            }
        }

        /// <summary>
        /// Write-only. It swaps borderMain between the styleBorderSelection and styleBorderDefault
        /// resources. FindResource throws on a missing key, so the null check only catches a
        /// resource that is not a Style.
        /// </summary>
        public bool Selected
        {
            set
            {
                if (value)
                {
                    Style style = FindResource("styleBorderSelection") as System.Windows.Style;
                    if (null != style)
                    {
                        borderMain.Style = style;
                    }
                }
                else
                {
                    Style style = FindResource("styleBorderDefault") as System.Windows.Style;
                    if (null != style)
                    {
                        borderMain.Style = style;
                    }
                }
            }
        }

        public DataTemplate TriggerDataTemplate
        {
            get { return m_TriggerDataTemplate; }
            set { m_TriggerDataTemplate = value; OnPropertyChanged("TriggerDataTemplate"); }
        }


        /// <summary>
        /// Turning the mode on chooses a template for the current Parameter. Turning it off hands
        /// Parameter back to TriggerControl. PropertyChanged is raised only after that work is
        /// done.
        /// </summary>
        public bool TriggerEditingMode
        {
            get { return m_bIsTriggerEditingMode; }
            set
            {
                m_bIsTriggerEditingMode = value;

                //Determine which data template
                if (m_bIsTriggerEditingMode)
                {
                    DetermineContentControlTemplate();
                }
                else
                {
                    TriggerControl.Parameter = Parameter;
                }

                OnPropertyChanged("TriggerEditingMode");
            }

        }

        public AECNodeType Type
        {
            get { return m_Type; }
            set
            {
                m_Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Gives the control's centre in screen coordinates: the top-left corner from PointToScreen
        /// plus half the actual size. For example, a corner at (100, 50) on an 80x40 control gives
        /// (140, 70). PointToScreen throws if the control is not attached to a presentation source.
        /// </summary>
        public System.Windows.Point MidPointLocation
        {
            get
            {
                System.Windows.Point loc = new System.Windows.Point();
                var screenPnt = PointToScreen(new System.Windows.Point(0, 0));
                loc.X = screenPnt.X + (this.ActualWidth / 2);
                loc.Y = screenPnt.Y + (this.ActualHeight / 2);
                return loc;
            }
        }

        /// <summary>
        /// Picks a template from the number of children. With 0 or 1 it uses triggerControl1, or
        /// triggerControl2x3 when the single child has vertex shape. With 2 or 3 it uses
        /// triggerControl2 or triggerControl3. Any other count leaves TriggerDataTemplate
        /// unchanged, and a null Parameter does nothing.
        /// </summary>
        private void DetermineContentControlTemplate()
        {
            if (Parameter != null)
            {

                if (TriggerEditingMode)
                {
                    if (1 == Parameter.Count)
                    {
                        if (IsVertexTriggerData(Parameter[0]))
                        {
                            TriggerDataTemplate = FindResource("triggerControl2x3") as DataTemplate;
                            return;
                        }

                        TriggerDataTemplate = FindResource("triggerControl1") as DataTemplate;
                        return;
                    }
                    else if (0 == Parameter.Count)
                    {
                        TriggerDataTemplate = FindResource("triggerControl1") as DataTemplate;
                        return;
                    }
                    else if (2 == Parameter.Count)
                    {
                        TriggerDataTemplate = FindResource("triggerControl2") as DataTemplate;
                        return;
                    }
                    else if (3 == Parameter.Count)
                    {
                        TriggerDataTemplate = FindResource("triggerControl3") as DataTemplate;
                        return;
                    }
                }
                else
                {
                    TriggerControl.Parameter = Parameter;
                }
            }
        }

        /// <summary>
        /// True only for exactly three children that each hold exactly two entries, such as three
        /// pairs. Any other shape, or null, gives false.
        /// </summary>
        private bool IsVertexTriggerData(Parameter parameter)
        {
            bool bResult = false;
            if (null != parameter)
            {
                if (3 == parameter.Count && 2 == parameter[0].Count && 2 == parameter[1].Count && 2 == parameter[2].Count)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }

        private void MainGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // In editing mode, clicks on the grid neither select the control nor notify the owner.
            if (!TriggerEditingMode)
            {
                Selected = true;
                // Invoked without a null check, so a ControlSelected subscriber must be attached
                // before the user can click. Otherwise this throws a NullReferenceException.
                ControlSelected(this);
            }
        }

        private void AddRegionAbove_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Click is also raised unchecked, so the owner must subscribe to it before any of
            // these buttons can be pressed.
            Click(this, "Add above");
        }

        private void AddRegionBelow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Click(this, "Add below");
        }

        private void EditNode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Click(this, "Edit");
        }

        private void RemoveNode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Click(this, "Remove");
        }
    }
}
