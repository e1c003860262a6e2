using System.Windows;
using RalnoZa;
using ChromatixFramework;

namespace HDR
{
    public partial class HDRView : ChromatixView
    {
        private HDRModel m_model;

        public HDRView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Detaches the handlers Load attached and clears the editor's parameter, so the trigger
        /// root and editor drop their references to this view.
        /// </summary>
        public override void OnDestroy()
        {
            if ((m_model != null) && (m_model.TriggerParameterRoot != null))
            {
                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
            }

            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }
        }

        /// <summary>
        /// Runs on create, on session change and when the trigger array count changes. Each handler
        /// is removed before it is added, so repeated loads attach it only once.
        /// </summary>
        private void Load()
        {
            // Get the model
            m_model = Model as HDRModel;

            m_model.Init();

            // Hide the trigger point data
            GridLength length = new GridLength(0);
            // The data column stays hidden until a trigger point is picked. A reload hides it
            // again.
            Column2.Width = length;

            if (m_model.TriggerParameterRoot != null)
            {
                // If there is a tigger, show the editor for it
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;

                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }
        }

        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Load touches controls, so it runs on the application dispatcher. Invoke blocks the
            // caller until Load finishes.
            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                Load();
            }));
        }

        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            // The user has selected a trigger point so display the data

            // Only do this if we have found the parameter
            if (p != null)
            {
                // Show the column
                GridLength length = GridLength.Auto;
                Column2.Width = length;
                m_model.SetCurrentTriggerParameter(p);
                // The grid shows CurrentRegion, which SetCurrentTriggerParameter has just set to
                // p.
                TreeGridRegionData.Parameters = new Parameter[] { m_model.CurrentRegion };
            }
        }

        public override void OnCreate()
        {
            Load();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }

        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            // No window opens until a trigger point has been selected.
            if (m_model.CurrentRegion != null)
            {
                // Create a region data window
                Window win = new Window();

                // Add in a parameter tree for the region data
                ParameterTreeDataGrid TreeGrid = new ParameterTreeDataGrid();
                TreeGrid.Parameters = new Parameter[] { m_model.CurrentRegion };

                // Make the containing window visuals the parameter tree
                win.Content = TreeGrid;
                win.Width = 300;
                win.Height = 600;

                // Show the window
                win.Show();
            }
        }
    }
}
