/*
 * Drives the Tintless UI. On creation and on each session change, Load re-initialises the model,
 * hides the second grid column and connects the trigger points editor to the model's trigger tree
 * root. Clicking a trigger level reveals the column, passes the level to the model so TintlessData
 * switches its current region, and shows that parameter in DataGrid. Adding or removing trigger
 * levels reruns Load. The region data button opens a separate grid window for the current region's
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RalnoZa;
using ChromatixFramework;

namespace Tintless
{
    /// Interaction logic: ISPModuleView.xaml
    public partial class TintlessView : ChromatixView
    {
        private TintlessModel m_model; // tintless data model
        private List<Window> m_RegionDataWindowList; // region data window list

        public TintlessView()
        {
            m_RegionDataWindowList = new List<Window>(); // region data window list
            InitializeComponent();
        }

        ~TintlessView()
        {
        }

        private void Load()
        {
            m_model = Model as TintlessModel;
            // Init must run before TriggerParameterRoot is read below, because a session change
            // clears it.
            m_model.Init();

            // resetting region data
            GridLength i = new GridLength(0.0);
            // A zero width hides the region data column until a trigger level is picked.
            Column2.Width = i;

            // setup trigger editor
            if (TriggerPointsEditor.Parameter != null)
                 TriggerPointsEditor.Parameter.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);

            // Unsubscribing first keeps repeated Load calls from stacking duplicate handlers;
            // removing through a new delegate works because delegates compare equal by target and
            // method.
            TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

            // Without a root, the editor is left unwired and keeps whatever parameter it already
            // had.
            if (m_model.TriggerParameterRoot != null)
            {
                // setting top level parameter. This will result in TriggerPointsEditor_ButtonClicked being called with selected trigger level items.
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                // Subscribed on the new root, so a change in the number of levels rebuilds the
                // editor.
                TriggerPointsEditor.Parameter.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
        }

        public override void OnDestroy()
        {
            // Handlers are removed before Parameter is cleared, because afterwards the old
            // parameter can no longer be reached to unsubscribe.
            if (TriggerPointsEditor != null)
            {
                // release trigger editor resources
                if (TriggerPointsEditor.Parameter != null)
                    TriggerPointsEditor.Parameter.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.Parameter = null;
            }

            if (DataGrid != null)
                DataGrid.Parameters = null;

            m_model = null;

        }

        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Load touches WPF controls, so it runs on the application dispatcher; Invoke waits
            // until it completes.
            System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                Load();
            }));
        }

        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                // Auto width reveals the column that Load hid.
                this.Column2.Width = GridLength.Auto;
                // Updating the model first makes this parameter the current RegionData that the
                // region data button reads.
                m_model.SetCurrentTriggerParameter(p);
                Parameter[] pl = new Parameter[1];
                pl[0] = p;
                DataGrid.Parameters = pl;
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
            bool windowisDisposed = true;
            // Before any trigger click, this is the empty RegionData created by TintlessData,
            // whose RegionParameter is null.
            if (m_model.Data.RegionData.DataWindow != null)
            {
                // Window exposes no public disposed flag, so its non-public IsDisposed property is
                // read through reflection to tell whether a closed window can be reused.
                windowisDisposed = (bool)typeof(Window).GetProperty("IsDisposed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_model.Data.RegionData.DataWindow);
            }
            // A window is built only when none exists or the earlier one is gone; an open window
            // is left as it is.
            if ((m_model.Data.RegionData.DataWindow == null) || windowisDisposed)
            {
                Window w = new Window();
                m_model.Data.RegionData.DataWindow = w;

                // This local grid hides the view's DataGrid field and belongs only to the new
                // window.
                ParameterTreeDataGrid DataGrid = new ParameterTreeDataGrid();
                Parameter[] pl = new Parameter[1];
                pl[0] = m_model.Data.RegionData.RegionParameter;
                DataGrid.Parameters = pl;

                w.Content = DataGrid;
                // Fixed size of 300 by 600 device-independent units.
                w.Width = 300;
                w.Height = 600;
                w.Show();
            }

        }
    }
}
