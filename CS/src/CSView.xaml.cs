/*
 * Tuning view for the block: a trigger-point editor bound to the model's root parameter, a second
 * column that shows the selected trigger parameter, and a button that opens the current region's
 * parameter in its own window. Load wires everything up and runs again on creation, on session
 * change and whenever the root parameter's array count changes. OnDestroy removes the handlers
 * that Load attached.
 */
using System;
using ChromatixFramework;
using RalnoZa;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Reflection;

namespace CS
{
    /// <summary>
    /// Interaction logic for ISPModuleView.xaml
    /// </summary>
    public partial class CSView : ChromatixView
    {
        private CSModel m_model;
        private List<System.Windows.Window> m_RegionDataWindowList = null;


        public CSView()
        {
            m_RegionDataWindowList = new List<Window>();
            InitializeComponent();
        }

        ~CSView()
        {
        }

        /// <summary>
        /// Detaching here stops the root parameter and the editor from calling this view's handlers
        /// after it is destroyed.
        /// </summary>
        public override void OnDestroy()
        {
            if (m_model != null && m_model.TriggerParameterRoot != null)
            {
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }
        }

        /// <summary>
        /// Collapses Column2 to zero width until a trigger point is clicked. Each handler is
        /// removed before it is added, so repeated Load calls leave a single subscription each.
        /// </summary>
        private void Load()
        {
            m_model = this.Model as CSModel;
            m_model.Init();
            GridLength width = new GridLength(0);
            Column2.Width = width;
            if (m_model.TriggerParameterRoot != null)
            {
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
            // Load touches WPF controls, so it is run through the application dispatcher; Invoke
            // waits until it has finished.
            Application.Current.Dispatcher.Invoke(new Action(() => Load()));
        }

        /// <summary>
        /// Makes the clicked parameter the model's current region, then shows the second column
        /// with only that parameter in its grid.
        /// </summary>
        void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                Column2.Width = GridLength.Auto;
                m_model.SetCurrentTriggerParameter(p);
                DataTreeGrid.Parameters = new Parameter[1] { p };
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

        /// <summary>
        /// Opens at most one 300 by 600 window per region. An existing DataWindow is reused unless
        /// its non-public IsDisposed flag, read by reflection, is true; in that case a new window
        /// replaces it.
        /// </summary>
        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool isClosed = true;
            if (m_model.Data.RegionData.DataWindow != null)
            {
                isClosed = (bool)typeof(System.Windows.Window).GetProperty("IsDisposed", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_model.Data.RegionData.DataWindow);
            }
            if (m_model.Data.RegionData.DataWindow == null | isClosed)
            {
                System.Windows.Window win = new System.Windows.Window();
                m_model.Data.RegionData.DataWindow = win;
                ParameterTreeDataGrid dataTreeGrid = new ParameterTreeDataGrid();
                dataTreeGrid.Parameters = new Parameter[1] { m_model.Data.RegionData.RegionParameter };
                win.Content = dataTreeGrid;
                win.Width = 300;
                win.Height = 600;
                win.Show();
            }
        }
    }

}
