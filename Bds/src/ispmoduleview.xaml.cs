/*
 * WPF view that lets the user pick a trigger region in the trigger-points editor, then view, load
 * an image for and simulate that region's parameters. It subscribes to editor clicks and to
 * changes in the trigger-region count, and keeps the model's region list in step with the
 * framework's regions. ReMapModuleDataID matches entries by trigger index and runs after load or
 * restore. SyncModuleDataToParameter matches by ID and drops entries for removed regions. Column2
 * holds the region details: it is hidden on load and shown once a region is clicked.
 */
using RalnoZa;
using ChromatixFramework;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Bds
{
    public partial class BdsView : ChromatixView
    {
        /// <summary>
        /// Set in OnCreate, and used by the handlers, which assume OnCreate has run.
        /// </summary>
        BdsModel m_model;
        // Constructor
        public BdsView()
        {
            InitializeComponent();
        }

        ~BdsView() { }

        public override void OnCreate()
        {
            m_model = Model as BdsModel;

            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;

                // Removing before adding keeps a repeated OnCreate from registering the handler
                // twice.
                TriggerPointsEditor.ButtonClicked -= this.TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += this.TriggerPointsEditor_ButtonClicked;

                m_model.TriggerParameterRoot.ArrayCountChanged -= this.TriggerParameterRoot_ArrayCountChanged;
                m_model.TriggerParameterRoot.ArrayCountChanged += this.TriggerParameterRoot_ArrayCountChanged;
            }
            Load();
        }

        public override void OnDestroy()
        {
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= this.TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }

            if (m_model != null)
            {
                if (m_model.TriggerParameterRoot != null)
                {
                    m_model.TriggerParameterRoot.ArrayCountChanged -= this.TriggerParameterRoot_ArrayCountChanged;
                }
            }
            
            base.OnDestroy();
        }
        
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            (Model as BdsModel).Data.SaveSession(createPoint, Module.ModuleName);
        }

        /// <summary>
        /// Restored entries carry only saved indices and IDs, so IDs are remapped to the live
        /// regions before the details column is hidden again.
        /// </summary>
        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            (Model as BdsModel).Data.RestoreSession(loadPoint, Module.ModuleName);
            ReMapModuleDataID();
            // Dispatcher.Invoke runs the width change on the application's UI thread and waits for
            // it to finish.
            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                GridLength g2 = new GridLength(0);
                this.Column2.Width = g2;
            }));
        }

        public void ReFreshUI()
        {
        }


        void Load()
        {
            GridLength g2 = new GridLength(0);
            this.Column2.Width = g2;
            ReMapModuleDataID();
        }

        /// <summary>
        /// Looks each live region up by trigger index and rewrites the stored ID to the region's
        /// current ID. A region with no entry gets one created, which also makes it the model's
        /// current region.
        /// </summary>
        public void ReMapModuleDataID()
        {
            Parameter[] regions = Module.ModuleParameter.TriggerRegions;

            RegionData foundRegionData = null;

            var model = Model as BdsModel;
            foreach (Parameter region in regions)
            {
                foundRegionData = model.Data.GetRegionData((uint)region.TriggerIndex);
                if (foundRegionData != null)
                {
                    foundRegionData.ID = region.ID;
                }
                else
                {
                    model.SetCurrentTriggerParameter(region);
                }
            }
        }

        /// <summary>
        /// Runs after regions are added or removed. Entries found by ID take the region's new
        /// trigger index, missing ones are created, and entries whose ID no longer exists are
        /// removed.
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            Parameter[] regions = Module.ModuleParameter.TriggerRegions;
            RegionData foundRegionData = null;
            var model = Model as BdsModel;
            foreach (Parameter region in regions)
            {
                foundRegionData = model.Data.GetRegionData(region);
                if (foundRegionData != null)
                {
                    foundRegionData.RegionIdx = region.TriggerIndex;
                }
                else
                {
                    model.SetCurrentTriggerParameter(region);
                }
            }

            //Remove deleted parameter.
            System.Collections.Generic.List<RegionData> RegionDataList = model.Data.RegionDataList;
            {
                // Walking backwards keeps RemoveAt from shifting unvisited items. For example,
                // with IDs [5, 7, 9] and live regions [5, 9], i=2 keeps 9, i=1 removes 7, and i=0
                // keeps 5.
                for (int i = RegionDataList.Count - 1; i >= 0; i--)
                {
                    bool bFound = false;
                    bFound = Array.Exists(regions, (Parameter element) =>
                    {
                        return element.ID == RegionDataList[i].ID;
                    });

                    if (!bFound)
                    {
                        RegionDataList.RemoveAt(i);
                    }
                }
            }

            ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            m_model.Data.DebugRegionDataList();
        }

        /// <summary>
        /// Selecting a region makes it current in the model, reveals the details column and rebinds
        /// the grid to that region's parameter.
        /// </summary>
        void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                this.Column2.Width = GridLength.Auto;
                m_model.SetCurrentTriggerParameter(p);
                BindingControls();
                ReFreshUI();
            }
        }

        public void BindingControls()
        {
            this.DataContext = (m_model).Data;
            DataTreeGrid.Parameters = new Parameter[]
            {
                (this.m_model).Data.RegionData.RegionParameter
            };
        }

        /// <summary>
        /// Sync runs first so that the remap inside Load sees the list with deleted regions already
        /// removed.
        /// </summary>
        void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            SyncModuleDataToParameter();

            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                Load();
            }));
        }

        public override void OnSessionChanged(ISessionService session)
        {
        }

        void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // The raw image is loaded as Bayer10 against the current region's parameter, and the
            // current image is only replaced when loading returns an image.
            ChromatixImage img = Service.ISP.loadImage(Module, ImageFileFormat.Raw, ImageType.Standard, m_model.Data.RegionData.RegionParameter, true, false, true, ImageDataFormat.Bayer10);
            if (img != null)
            {
                m_model.Data.RegionData.Image = img;
            }
        }

        void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            // Simulation needs an image loaded for the current region, and it uses that region's
            // parameter.
            if (m_model.Data.RegionData.Image == null)
            {
                MessageBox.Show("Load image for simulation");
            }
            else
            {
                BdsBlock instance = m_model.Module as BdsBlock;
                instance.SetupAndRunSimulation(m_model.Data.RegionData.Image, m_model.Data.RegionData.RegionParameter, true);
            }
        }


        void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool isDisposed = true;

            if (m_model.Data.RegionData.DataWindow != null)
            {
                // Reads Window's non-public IsDisposed property through reflection to tell whether
                // a previously opened window has been closed.
                System.Reflection.PropertyInfo pi = typeof(Window).GetProperty("IsDisposed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                isDisposed = (bool)pi.GetValue(m_model.Data.RegionData.DataWindow);
            }

            // Opens at most one live 300×600 window per region, showing that region's parameter
            // tree. It is recreated only after the earlier one is disposed.
            if (m_model.Data.RegionData.DataWindow == null || isDisposed)
            {
                var newWindow = new Window();
                m_model.Data.RegionData.DataWindow = newWindow;
                var newTreeGrid = new ParameterTreeDataGrid();
                newTreeGrid.Parameters = new Parameter[]
                {
                    this.m_model.Data.RegionData.RegionParameter
                };
                newWindow.Content = newTreeGrid;
                newWindow.Width = 300;
                newWindow.Height = 600;
                newWindow.Show();
            }
        }
    }
}
