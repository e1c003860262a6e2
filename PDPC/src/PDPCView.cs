/*
 * Shows the PDPC tuning UI: a trigger editor, a filter combo with enable checkboxes, a parameter
 * grid and a noise-profile chart. Load runs on create, on session change and when the trigger list
 * changes size; it takes the model, lets it read the version and trigger root, hides the chart
 * column and hooks up the trigger editor. Clicking a trigger selects its region in the model and
 * then builds the filter UI from that region's filter sets, and picking a filter fills the
 * checkboxes and grid. OnDestroy detaches the handlers that Load attached.
 */
using RalnoZa;
using ChromatixFramework;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;

namespace PDPC
{
    /// <summary>
    /// PDPCView class in order to show the UI
    /// </summary>
    public partial class PDPCView : ChromatixView, INotifyPropertyChanged
    {
        /// <summary>
        /// Set in Load and cleared in OnDestroy. The event handlers read it, so they assume Load
        /// has already run.
        /// </summary>
        PDPCModel m_model;
        int m_filterIndex;
        Parameter m_currentTrigger;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PDPCView()
        {
            // Initialize Child User Control Components
            InitializeComponent();
        }

        /// <summary>
        /// To cleanup any resources (i.e. UserControls etc.) not explici ly stated in initial callbacks
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            // Any exception while detaching is swallowed, so m_model is still cleared below.
            try
            {
                if (TriggerPointsEditor != null)
                {
                    TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                    TriggerPointsEditor.Parameter = null;
                }
                if (m_model != null && m_model.TriggerParameterRoot != null)
                {
                    m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                }

            }
            catch
            {

            }
            m_model = null;
        }

        void Load()
        {
            // Creating handle for the module View
            m_model= Model as PDPCModel;
            // Init must run first, because it fills TriggerParameterRoot and the version numbers
            // that region selection uses later.
            m_model.Init();

            // Hide charts
            Column2.Width = new System.Windows.GridLength(0);

            // Set Triggers
            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                // Removing before adding keeps exactly one subscription, since Load runs again on
                // every session change and every trigger count change.
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;
                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }
        }

        void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Load touches controls, so it is run through the application dispatcher, and Invoke
            // waits until it finishes.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    Load();
                }));
        }

        void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                Column2.Width = System.Windows.GridLength.Auto;
                // Must come before BuildFilterUI, which reads FilterSet and NoiseProfileParameter
                // from the region selected here.
                m_model.SetCurrentTriggerParameter(p);
                m_currentTrigger = p;

                // Build the UI 
                BuildFilterUI(m_filterIndex, p);
            }
        }

        private void BuildFilterUI(int m_FilterIndex, Parameter p)
        {
            // Filter Set may be null for a version which do not support Filter semantics
            if (m_model.FilterSet != null && m_model.FilterSet.Count >= 1)
            {
                // The handler is detached while the source changes and reattached before
                // SelectedIndex is set, so selecting index 0 fills the checkboxes and grid once.
                // For version 3.0.0 there are four sets, and index 0 lists three enables, so its
                // Name is All Region Data.
                comboBoxFilter.SelectionChanged -= ComboBoxFilterSelection_SelectionChanged;
                comboBoxFilter.ItemsSource = m_model.FilterSet;
                comboBoxFilter.DisplayMemberPath = "Name";
                comboBoxFilter.SelectedValuePath = "Data";
                comboBoxFilter.SelectionChanged += ComboBoxFilterSelection_SelectionChanged;
                comboBoxFilter.SelectedIndex = 0;
                comboBoxFilter.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Versions 1.1.0 and 2.0.0 return no filters, so the grid shows the whole trigger
                // parameter instead.
                comboBoxFilter.Visibility = System.Windows.Visibility.Collapsed;
                ParameterDataGrid.Parameter = p;
            }

            //  Noise profile.
            if (m_model.NoiseProfileParameter != null)
            {
                DrawGraph();
                graphExpander.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Hidden, unlike Collapsed, keeps the expander's layout space.
                graphExpander.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        void ComboBoxFilterSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBoxFilter != null && comboBoxFilter.SelectedValue != null)
            {
                EnableParamFilterData p = comboBoxFilter.SelectedValue as EnableParamFilterData;
                // Rebuilt on each selection, with one checkbox bound to each enable parameter of
                // the chosen filter.
                EnableStackPanel.Children.Clear();
                foreach (Parameter p2 in p.EnableParameters)
                {
                    ParameterCheckbox pb = new ParameterCheckbox();
                    pb.Parameter = p2;
                    pb.Content = p2.DisplayName;
                    EnableStackPanel.Children.Add(pb);
                }

                // For version 3.0.0, the bpc and gic sets include the noise-profile parameter
                // among these.
                ParameterDataGrid.Parameters = p.CoreParameters.ToArray();
            }
        }

        void parameterDataGrid_ButtonClicked(object sender, Parameter parameter)
        {
            ParameterDataGrid.Parameter = parameter;
        }

        /// <summary>
        /// Gets or sets the FilterIndex
        /// </summary>
        public int FilterIndex
        {
            set
            {
                m_filterIndex = value;
                OnPropertyChanged("FilterIndex");
            }
            get
            {
                return m_filterIndex;
            }
        }

        #region Graph
        /// <summary>
        /// Rewrite NP chart line from chromatix data
        /// </summary>
        void DrawGraph()
        {
            chartNoiseProfile.ClearLines();
            //Noise Profile
            chartNoiseProfile.AddLine(LineType.Line, QCColors.Blue, QCColors.Transparent, "Noise Profile", MarkerType.None, 0).AddPoints("Noise Profile", null, m_model.NoiseProfileParameter, null, null,false, 0, true);

            chartNoiseProfile.Zoom100();
        }
        #endregion

        void buttonLoadSimulateImage_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The image is loaded for the current trigger's region parameter and kept on that
            // region only if loading returned one.
            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.RAW, ImageType.CHROMATIX_RAW_IMAGE, m_model.SelectedTriggerParameter, true, false,true);
            if (image != null)
            {
                m_model.Image = image;
            }
        }

        #region IChromatixUI Members

        public override void OnCreate()
        {
            Load();
        }

        /// <summary>
        /// Re-reads the version and trigger root for the new session. PDPCBlock requests only the
        /// session callback once this view exists.
        /// </summary>
        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }

        #endregion

        #region INotifyPropertyChanged Members

        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
