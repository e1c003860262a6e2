/*
 * Hosts the CAC tuning UI: a trigger-point editor bound to the model's root parameter, a data grid
 * in a second column that opens once a trigger point is clicked, and buttons for region data,
 * image loading and simulation. Load binds everything and runs on creation, on session change and
 * whenever the root's array count changes. It detaches each handler before attaching it, so
 * repeated calls leave one subscription each. Selecting a trigger point makes the model's CACData
 * switch its current region, which the buttons then read.
 */
namespace CAC
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using RalnoZa;
    using ChromatixFramework;
    using System.Windows.Threading;
    using System.Reflection;

    /// <summary>
    /// Contract for objects that expose a bit depth, a table parameter and a region parameter;
    /// RegionData keeps a reference of this type.
    /// </summary>
    public interface ParameterBase
    {
        int GetBpp();
        Parameter GetTable();
        Parameter GetRegionParameter();
    }

    public partial class CACView : ChromatixView
    {
        private CACModel m_model = null;

        private List<Window> m_RegionDataWindowList = null;

        public CACView()
        {
            m_RegionDataWindowList = new List<Window>();
            InitializeComponent();
        }

        ~CACView()
        {
        }

        /// <summary>
        /// Removes the handlers Load attached and unbinds the editor.
        /// </summary>
        public override void OnDestroy()
        {
            if (m_model != null && m_model.TriggerParameterRoot != null)
            {
                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
            }

            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }
        }

        private void Load()
        {
            m_model = Model as CACModel;
            m_model.Init();

            // Column2 stays collapsed until a trigger point is clicked.
            GridLength g = new GridLength(0);
            this.Column2.Width = g;

            if (m_model.TriggerParameterRoot != null)
            {
                this.TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                this.TriggerPointsEditor.IsTuningMode = true;
                this.TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                this.TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;


                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }
        }

        void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Load touches WPF controls, so it runs synchronously on the application's dispatcher.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Load();
            }));
        }

        /// <summary>
        /// Clicking a trigger point expands Column2, selects or creates its region in the model and
        /// shows p in the grid.
        /// </summary>
        void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                this.Column2.Width = GridLength.Auto;

                m_model.SetCurrentTriggerParameter(p);

                this.DataGrid.Parameter = p;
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
        /// Reads the window's non-public IsDisposed property through reflection. A new 300 by 600
        /// window showing the current region's parameter tree opens only when no window exists or
        /// the old one reports true, so an open window is neither duplicated nor brought forward.
        /// </summary>
        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool bClosed = true;
            if (m_model.Data.RegionData.DataWindow != null)
            {
                bClosed = (bool)m_model.Data.RegionData.DataWindow.GetType().GetProperty("IsDisposed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(m_model.Data.RegionData.DataWindow);
            }

            if (m_model.Data.RegionData.DataWindow == null || bClosed)
            {
                Window nWindow = new Window();
                m_model.Data.RegionData.DataWindow = nWindow;
                var dataGrid = new ParameterTreeDataGrid();
                dataGrid.Parameters = new Parameter[] { m_model.Data.RegionData.RegionParameter };
                nWindow.Content = dataGrid;
                nWindow.Width = 300;
                nWindow.Height = 600;
                nWindow.Show();
            }
        }

        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // The null-coalescing fallback keeps the previously loaded image when loadImage
            // returns null.
            m_model.Data.Image = Service.ISP.loadImage(this.Module, ImageFileFormat.Raw, ImageType.Layer, m_model.Data.RegionData.RegionParameter, true, false, true, ImageDataFormat.YUV) ?? m_model.Data.Image;
        }

        /// <summary>
        /// Needs an image first, then runs the block's simulation on it with the current region's
        /// parameter.
        /// </summary>
        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            if (m_model.Data.Image == null)
            {
                MessageBox.Show("Load image for simulation");
                return;
            }

            (m_model.Module as CACBlock).SetupAndRunSimulation(m_model.Data.Image, m_model.Data.RegionData.RegionParameter, true);
        }
    }
}
