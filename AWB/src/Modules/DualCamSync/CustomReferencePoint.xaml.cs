/*
 * A WPF user control that edits a list of custom reference points held in a Parameter tree. The
 * constructor binds child editors to sub-parameters and fills the list view with one numbered
 * label per element of the "refPt" array. Selecting a row rebinds the condition,
 * calibration-factor and rg/bg point editors to that element. When the array's element count
 * changes, the list is rebuilt and the selection cleared, so the editors are rebound only by a new
 * selection.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using RalnoZa;

namespace ChromatixExtension.Modules.DualCamSync
{
    /// <summary>
    /// Interaction logic for CustomReferencePoint.xaml
    /// </summary>
    public partial class CustomReferencePoint : UserControl, INotifyPropertyChanged
    {
        private Parameter m_ReferencePoints;
        /// <summary>
        /// -1 means no row is selected, and the selection handler skips rebinding while it is
        /// negative.
        /// </summary>
        private int m_CustomRefPtsListViewIndex = -1;

        public CustomReferencePoint(Parameter parameter)
        {
            InitializeComponent();
            this.DataContext = this;

            // With a null parameter nothing is bound and the list stays empty.
            if (parameter != null)
            {
                CustomReferencePointParameter = parameter["customRefPt"];
                // Assigning through the property also subscribes to the array's count-change
                // event.
                ReferencePointsParameter = CustomReferencePointParameter["refPt"];
                refPtSelection.Parameter = parameter["refPtSelection"];
                luxThreshold.Parameter = CustomReferencePointParameter["luxThreshold"];
                luxRange.Parameter = CustomReferencePointParameter["luxRange"];
                PopulateCustomReferencePointListView();
            }
        }

        private Parameter CustomReferencePointParameter { get; set; }

        public Parameter ReferencePointsParameter
        {
            get
            {
                return m_ReferencePoints;
            }

            set
            {
                m_ReferencePoints = value;
                if (m_ReferencePoints != null)
                {
                    // Removing before adding keeps the handler attached once if the same Parameter
                    // is assigned again.
                    m_ReferencePoints.ArrayCountChanged -= ReferencePoints_ArrayCountChanged;
                    m_ReferencePoints.ArrayCountChanged += ReferencePoints_ArrayCountChanged;
                }
                OnPropertyChanged("ReferencePointsParameter");
            }
        }

        public int CustomRefPtsListViewIndex
        {
            get
            {
                return m_CustomRefPtsListViewIndex;
            }

            set
            {
                m_CustomRefPtsListViewIndex = value;
                OnPropertyChanged("CustomRefPtsListViewIndex");
            }
        }

        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        private void listviewCustomRefPts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CustomRefPtsListViewIndex = listviewCustomRefPts.SelectedIndex;
            // SelectedIndex is -1 after UnselectAll or a cleared list, and in that case the
            // editors keep their previous bindings.
            if (CustomRefPtsListViewIndex >= 0)
            {
                condition.Parameter = ReferencePointsParameter[CustomRefPtsListViewIndex]["condition"];
                illumunant.Parameter = ReferencePointsParameter[CustomRefPtsListViewIndex]["calFactor"];
                rg.Parameter = ReferencePointsParameter[CustomRefPtsListViewIndex]["point"]["rg"];
                bg.Parameter = ReferencePointsParameter[CustomRefPtsListViewIndex]["point"]["bg"];
            }
        }

        /// <summary>
        /// The index and add flag are ignored, and the whole list is relabelled. For example,
        /// removing the second of three elements leaves "Reference Point 1" and "Reference Point
        /// 2".
        /// </summary>
        private void ReferencePoints_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            PopulateCustomReferencePointListView();
            listviewCustomRefPts.UnselectAll();
            CustomRefPtsListViewIndex = -1;
        }

        private void PopulateCustomReferencePointListView()
        {
            listviewCustomRefPts.Items.Clear();
            // Labels are 1-based, so list index 2, which is also the array index used on
            // selection, shows as "Reference Point 3".
            int i = 1;
            foreach (Parameter param in ReferencePointsParameter)
            {
                string s = "Reference Point " + i.ToString();
                listviewCustomRefPts.Items.Add(s);
                i++;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
