/*
 * Displays one AWB trigger node as a WPF user control that is its own DataContext and raises
 * PropertyChanged so the XAML bindings update. In normal mode it hands its Parameter to the inner
 * TriggerControl. In editing mode DetermineContentControlTemplate picks a DataTemplate resource
 * from the number and shape of the Parameter's children. Setting TriggerEditingMode, or setting
 * AWBZoneType to a non-null value, runs that choice again, so Parameter must already be set for a
 * template to be chosen. Mouse handlers either mark the control selected and raise
 * ControlSelected, or raise Click with a text naming the requested action.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RalnoZa;
using static ChromatixExtension.AWBCommon;
using System.ComponentModel;


namespace ChromatixExtension.Views
{
    /// <summary>
    /// Interaction logic for AWBTriggerControl.xaml
    /// </summary>
    public partial class AWBTriggerControl : UserControl, INotifyPropertyChanged
    {
        #region Data members

        private Parameter m_Parameter;
        private DataTemplate m_TriggerDataTemplate;
        /// <summary>
        /// Holds the editing flag; it is written only through TriggerEditingMode so the template
        /// choice runs on every change.
        /// </summary>
        private Boolean m_bIsTriggerEditingMode;
        private AWBNodeType m_Type;
        private string m_AWBZoneType;

        #endregion

        #region Construction

        public AWBTriggerControl(Parameter parameter)
        {
            InitializeComponent();
            // Binding to itself lets the XAML read TriggerDataTemplate and the other properties
            // directly from this control.
            this.DataContext = this;
            this.Selected = false;
            // This runs the setter's normal-mode branch while m_Parameter is still null, so
            // TriggerControl starts with a null Parameter.
            this.TriggerEditingMode = false;
            // With a null parameter the constructor stops here, leaving an unselected, non-editing
            // control with no Parameter.
            if ((object)parameter == null) return;
            this.Parameter = parameter;

            if (TriggerEditingMode)
            {
                DetermineContentControlTemplate();
                return;
            }

            // Gives the inner control the parameter that was just stored so it is shown in normal
            // mode.
            this.TriggerControl.Parameter = this.Parameter;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Parameter
        /// </summary>
        public Parameter Parameter
        {
            get { return this.m_Parameter; }
            set
            {
                this.m_Parameter = value;
                OnPropertyChanged("Parameter");
            }
        }

        /// <summary>
        /// Selected
        /// </summary>
        public bool Selected
        {
            // Write-only, so nothing can read the state back. It swaps the style of borderMain
            // between the two resources. FindResource throws if a key is missing, and the null
            // check only catches a resource that is not a Style.
            set
            {
                if (value == true)
                {
                    Style borderStyle = this.FindResource("styleBorderSelection") as Style;
                    if (borderStyle != null)
                    {
                        this.borderMain.Style = borderStyle;
                    }
                }
                else
                {
                    Style borderStyle = this.FindResource("styleBorderDefault") as Style;
                    if (borderStyle != null)
                    {
                        this.borderMain.Style = borderStyle;
                    }
                }
            }
        }

        /// <summary>
        /// TriggerDataTemplate
        /// </summary>
        public DataTemplate TriggerDataTemplate
        {
            get { return this.m_TriggerDataTemplate; }
            set
            {
                this.m_TriggerDataTemplate = value;
                OnPropertyChanged("TriggerDataTemplate");
            }
        }

        /// <summary>
        /// TriggerEditingMode
        /// </summary>
        public bool TriggerEditingMode
        {
            get { return this.m_bIsTriggerEditingMode; }
            set
            {
                this.m_bIsTriggerEditingMode = value;

                // Turning editing on chooses a template from the current Parameter. Turning it off
                // gives TriggerControl the current Parameter again. The notification is raised
                // after this, so bindings see the new template.
                if (m_bIsTriggerEditingMode)
                {
                    DetermineContentControlTemplate();
                }
                else
                {
                    this.TriggerControl.Parameter = Parameter;
                }
                OnPropertyChanged("TriggerEditingMode");
            }
        }

        /// <summary>
        /// Type
        /// </summary>
        public AWBNodeType Type
        {
            get { return this.m_Type; }
            set
            {
                this.m_Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// AWBZoneType
        /// </summary>
        public string AWBZoneType
        {
            get { return this.m_AWBZoneType; }
            set
            {
                this.m_AWBZoneType = value;
                // Assigning null stores the value but neither picks a template nor raises
                // PropertyChanged.
                if (this.m_AWBZoneType != null)
                {
                    DetermineContentControlTemplate();
                    OnPropertyChanged("AWBZoneType");
                }
            }
        }

        /// <summary>
        /// MidPointLocation
        /// </summary>
        public System.Windows.Point MidPointLocation
        {
            get
            {
                System.Windows.Point point = new System.Windows.Point();

                // PointToScreen converts the top-left corner to screen coordinates and throws if
                // the control is not attached to a presentation source. Example: origin (100,50)
                // with size 40x20 gives a midpoint of (120,60).
                System.Windows.Point origin = this.PointToScreen(new System.Windows.Point(0, 0));
                point.X = origin.X + this.ActualWidth/2;
                point.Y = origin.Y + this.ActualHeight/2;
                return point;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// In editing mode the choice goes by child count. One child gives triggerControl2x3 if
        /// that child is vertex data, otherwise triggerControl1. Two children give triggerControl2.
        /// Three give triggerControl2x3 if the Parameter itself is vertex data, otherwise
        /// triggerControl3. Any other count keeps the previous template. Outside editing mode the
        /// method only passes Parameter to TriggerControl.
        /// </summary>
        void DetermineContentControlTemplate()
        {
            if ((object)this.Parameter != null && this.Parameter.Children != null)
            {
                if (TriggerEditingMode)
                {
                    if (1 == this.Parameter.Children.Count())
                    {
                        if (IsVertexTriggerData(this.Parameter.Children[0]))
                        {
                            this.TriggerDataTemplate = this.FindResource("triggerControl2x3") as DataTemplate;
                        }
                        else
                        {
                            this.TriggerDataTemplate = this.FindResource("triggerControl1") as DataTemplate;
                        }

                    }
                    else if (2 == this.Parameter.Children.Count())
                    {
                        this.TriggerDataTemplate = this.FindResource("triggerControl2") as DataTemplate;
                    }
                    else if (3 == this.Parameter.Children.Count())
                    {
                        if (IsVertexTriggerData(this.Parameter))
                        {
                            this.TriggerDataTemplate = this.FindResource("triggerControl2x3") as DataTemplate;
                        }
                        else
                        {
                            this.TriggerDataTemplate = this.FindResource("triggerControl3") as DataTemplate;
                        }
                    }
                }
                else
                {
                    this.TriggerControl.Parameter = this.Parameter;
                }
            }
        }

        /// <summary>
        /// Returns true only for exactly three children that each have exactly two children, for
        /// example three two-value points. A null parameter returns false.
        /// </summary>
        private Boolean IsVertexTriggerData(Parameter parameter)
        {
            Boolean TriggerVertex = false;

            if ((object)parameter != null)
            {
                if (3 == parameter.Children.Count()
                    && 2 == parameter[0].Children.Count()
                    && 2 == parameter[1].Children.Count()
                    && 2 == parameter[2].Children.Count())
                {
                    TriggerVertex = true;
                }
            }
            return TriggerVertex;
        }
        #endregion

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        #region Events

        public delegate void SelectionClickEvent(object sender);
        [Browsable(true)]
        public event SelectionClickEvent ControlSelected;

        /// <summary>
        /// Listeners tell the actions apart by the exact strings "Add above", "Add below", "Edit"
        /// and "Remove" that the handlers below pass in.
        /// </summary>
        public delegate void MouseClickEvent(object sender, string type);
        [Browsable(true)]
        public event MouseClickEvent Click;

        #endregion

        #region Event handlers

        private void MainGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // In editing mode, clicks on the main grid neither select the control nor raise
            // ControlSelected.
            if (!TriggerEditingMode)
            {
                this.Selected = true;
                this.ControlSelected(this);
            }
        }

        private void AddRegionAbove_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The text passed here is the only thing that tells Click listeners which action was
            // requested.
            this.Click(this, "Add above");
        }

        private void AddRegionBelow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Click(this, "Add below");
        }

        private void EditNode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Click(this, "Edit");
        }

        private void RemoveNode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Click(this, "Remove");
        }

        #endregion

    }
}
