/*
 * A tile for one trigger region: a button showing DisplayString, plus icons to add a region above
 * or below, remove the node and show a warning. Each click on these parts is raised again as a
 * public event with the tile as sender, so a container can tell which tile was hit. Highlight
 * swaps the button style and every icon between two variants loaded from embedded resources.
 * TriggerWarning turns the warning icon on or off and sets its tooltip. The control is its own
 * DataContext, and its bindable properties raise PropertyChanged so the XAML can react.
 */
using Microsoft.Win32;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for TriggerPointsControl.xaml
    /// </summary>
    public partial class TriggerPointsControl : INotifyPropertyChanged
    {
        private bool m_bIsTriggerRegion;
        private bool m_bIsOnlyChild;
        private bool m_highlight;
        private bool m_Warning;
        private string m_DisplayString;

        public TriggerPointsControl()
        {
            InitializeComponent();
            DataContext = this; // set DataContext to be this class

            m_DisplayString = null;

            // These setters touch named elements and resources, so they must run after
            // InitializeComponent. Highlight = false loads the QButtonDark style and the _fff icon
            // set.
            IsTriggerRegion = true;
            IsOnlyChild = false;
            Highlight = false;
            TriggerWarning = TriggerWarning.None;
        }

        /// <summary>
        /// Row and Column are only stored here; this class never reads them.
        /// </summary>
        public int Row
        {
            get;
            set;
        }

        public int Column
        {
            get;
            set;
        }

        public bool Highlight
        {
            get
            {
                return m_highlight;
            }
            set
            {
                m_highlight = value;

                // True selects the QButtonLight style and the _2a2b2c icons, false the QButtonDark
                // style and the _fff icons. Both style keys must resolve, or FindResource throws.
                if (true == m_highlight)
                {
                    Button.Style = FindResource("QButtonLight") as Style;
                    AddRegionAbove.Source = GetImage("arrow_up_sm_2a2b2c.png").Source;
                    AddRegionBelow.Source = GetImage("arrow_down_sm_2a2b2c.png").Source;
                    RemoveNode.Source = GetImage("close_win_2a2b2c.png").Source;
                    Warning.Source = GetImage("warning_2a2b2c.png").Source;
                }
                else
                {
                    Button.Style = FindResource("QButtonDark") as Style;
                    AddRegionAbove.Source = GetImage("arrow_up_sm_fff.png").Source;
                    AddRegionBelow.Source = GetImage("arrow_down_sm_fff.png").Source;
                    RemoveNode.Source = GetImage("close_win_fff.png").Source;
                    Warning.Source = GetImage("warning_fff.png").Source;
                }

                // Applied after the style swap on both branches, so these sizes override the
                // chosen style; a NaN height lets the button size to its content.
                Button.Height = double.NaN;
                Button.Margin = new Thickness(0, 1, 0, 1);
                Button.Padding = new Thickness(3, 2, 3, 2);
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

        public bool IsTriggerRegion
        {
            get
            {
                return m_bIsTriggerRegion;
            }
            set
            {
                m_bIsTriggerRegion = value;
                OnPropertyChanged("IsTriggerRegion");
            }
        }

        public bool IsOnlyChild
        {
            get
            {
                return m_bIsOnlyChild;
            }
            set
            {
                m_bIsOnlyChild = value;
                OnPropertyChanged("IsOnlyChild");
            }
        }

        /// <summary>
        /// Changes only through the private setter, which the TriggerWarning setter calls.
        /// </summary>
        public bool IsWarningToBeDisplayed
        {
            get
            {
                return m_Warning;
            }
            private set
            {
                m_Warning = value;
                OnPropertyChanged("IsWarningToBeDisplayed");
            }
        }

        /// <summary>
        /// Write-only with no getter; the current warning can be seen only through
        /// IsWarningToBeDisplayed and the tooltip.
        /// </summary>
        public TriggerWarning TriggerWarning
        {
            set
            {
                switch (value)
                {
                    // None hides the icon but leaves the last tooltip in place.
                    case TriggerWarning.None:
                        IsWarningToBeDisplayed = false;
                        break;

                    case TriggerWarning.Overlap:
                        IsWarningToBeDisplayed = true;
                        Warning.ToolTip = "Warning: An overlap in trigger values is detected" + System.Environment.NewLine + System.Environment.NewLine + "Fix: Manually edit the trigger values";
                        break;

                    case TriggerWarning.StartAndEndMismatch:
                        IsWarningToBeDisplayed = true;
                        Warning.ToolTip = "Warning: The 'start' trigger value is greater than the 'end' value" + System.Environment.NewLine + System.Environment.NewLine + "Fix: Manually edit the trigger values";
                        break;

                    case TriggerWarning.Monotonicity:
                        IsWarningToBeDisplayed = true;
                        Warning.ToolTip = "Warning: Adjacent trigger values are not monotonically increasing" + System.Environment.NewLine + System.Environment.NewLine + "Fix: Manually edit the trigger values";
                        break;

                    case TriggerWarning.Duplicate:
                        IsWarningToBeDisplayed = true;
                        Warning.ToolTip = "Warning: Duplicate entries detected under same parent trigger" + System.Environment.NewLine + System.Environment.NewLine + "Fix: Manually edit the trigger values";
                        break;

                    // Any value not listed above throws.
                    default:
                        throw new System.Exception("Unhandled value of type 'TriggerWarning' specified");
                }
            }
        }

        public delegate void SelectionClickEvent(object sender, RoutedEventArgs e);
        public delegate void MouseClickEvent(object sender, MouseButtonEventArgs e);

        [Browsable(true)]
        public event SelectionClickEvent SelectionClick;
        /// <summary>
        /// This and the handlers below raise their events with the tile as sender instead of the
        /// inner element, so one listener can serve all tiles.
        /// </summary>
        void Button_Click(object sender, RoutedEventArgs e)
        {
            SelectionClick(this, e);
        }

        [Browsable(true)]
        public event MouseClickEvent DoubleClick;
        void Button_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DoubleClick(this, e);
        }

        [Browsable(true)]
        public event MouseClickEvent AddRegionAboveClick;
        void AddRegionAbove_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddRegionAboveClick(this, e);
        }

        [Browsable(true)]
        public event MouseClickEvent AddRegionBelowClick;
        void AddRegionBelow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddRegionBelowClick(this, e);
        }

        [Browsable(true)]
        public event MouseClickEvent RemoveNodeClick;
        void RemoveNode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            RemoveNodeClick(this, e);
        }

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; each bindable property setter
        /// calls it.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// The resource name is "RalnoZa.Resources." followed by the file name, so each
        /// image must be embedded under that name. A missing name gives a null stream, and EndInit
        /// then throws.
        /// </summary>
        private Image GetImage(string name)
        {
            // The executing assembly is the one holding this class, so the images must be embedded
            // in it.
            Assembly assm = Assembly.GetExecutingAssembly();
            BitmapImage image = new BitmapImage();
            Image img = new Image();

            // BitmapImage properties such as StreamSource must be set between BeginInit and
            // EndInit.
            image.BeginInit();
            image.StreamSource = assm.GetManifestResourceStream("RalnoZa.Resources." + name);
            image.EndInit();

            // The Image wrapper only carries the bitmap; callers copy its Source onto their own
            // Image elements.
            img.Source = image;

            return img;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
