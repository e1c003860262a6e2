/*
 * Tuning view for the block. OnCreate binds the trigger-point editor to the model's trigger root
 * and listens for clicks and for trigger points being added or removed. It then runs Load, which
 * collapses the detail column and re-links stored regions to the current trigger parameters.
 * Clicking a trigger point selects its region, shows the detail column and points the tree grid
 * and three boost sliders at that region's parameters. Restore points go through the data's
 * session methods, and buttons load an image, run the simulation or open a separate parameter
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using ChromatixFramework;

namespace CSMCE
{
    public partial class CSMCEView : ChromatixView
    {
        private CSMCEModel m_model;

        public CSMCEView()
        {
            InitializeComponent();
        }

        ~CSMCEView()
        {

        }

        public override void OnCreate()
        {
            m_model = this.Model as CSMCEModel;
            // Removing before adding keeps a repeated OnCreate from attaching a handler twice; the
            // editor and trigger-root events below follow the same pattern.
            ButtonLoadImage.ButtonClick -= new RoutedEventHandler(buttonLoadImage_Click);
            ButtonLoadImage.ButtonClick += new RoutedEventHandler(buttonLoadImage_Click);
            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;


                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
            Load();
        }

        public override void OnDestroy()
        {
            if (TriggerPointsEditor != null)
            {
                // Detaches the handlers added in OnCreate, so the editor and trigger root no
                // longer call into this view after it is destroyed.
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.Parameter = null;
            }
            if (m_model != null && m_model.TriggerParameterRoot != null)
            {
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
            base.OnDestroy();
        }

        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            (Model as CSMCEModel).Data.SaveSession(createPoint, this.Module.ModuleName);
        }

        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            (this.Model as CSMCEModel).Data.RestoreSession(loadPoint, this.Module.ModuleName);
            // Restored regions carry the IDs they had when saved, so they are matched again by
            // trigger index and given the live IDs. The column width is changed through the
            // dispatcher so that it runs on the UI thread.
            ReMapModuleDataID();
            System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                Column2.Width = new GridLength(0);
            }));
        }

        public void ReFreshUI()
        {

        }

        private void Load( )
        {
            Column2.Width = new GridLength(0);
            ReMapModuleDataID();          
        }

        public void ReMapModuleDataID()
        {
            // Matches by trigger index and overwrites the stored ID with the parameter's current
            // one. A trigger point with no region gets one through SetCurrentTriggerParameter,
            // which also makes it current.
            Parameter[] params1 = this.Module.ModuleParameter.TriggerRegions;
            RegionData regionData;
            CSMCEModel dataModel = this.Model as CSMCEModel;
            foreach( Parameter p in params1)
            {
                regionData = dataModel.Data.GetRegionData((uint)p.TriggerIndex);
                if (regionData != null)
                {
                    regionData.ID = p.ID;
                }
                else
                {
                    dataModel.SetCurrentTriggerParameter(p);
                }
            }
        }

        /// <summary>
        /// Works the other way from ReMapModuleDataID: regions are found by ID and take the
        /// parameter's current trigger index, which keeps indices right after points are added or
        /// removed.
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            //Make sure regiondatalist is synced with parameter list
            Parameter[] trigParams = this.Module.ModuleParameter.TriggerRegions;
            RegionData regionData;
            CSMCEModel dataModel = this.Model as CSMCEModel;
            foreach (Parameter p in trigParams)
            {
                regionData = dataModel.Data.GetRegionData(p);
                if (regionData != null)
                {
                    regionData.RegionIdx = p.TriggerIndex;
                }
                else
                {
                    dataModel.SetCurrentTriggerParameter(p);
                }
            }

            //Remove deleted parameter from RegionDataList
            System.Collections.Generic.List<RegionData> regionDataList = dataModel.Data.RegionDataList;
            // Walks backwards so that RemoveAt does not shift entries not yet visited. Example:
            // region IDs [5, 7, 9] with trigger IDs [5, 9]: i = 2 keeps 9, i = 1 removes 7, and i
            // = 0 keeps 5.
            for (int i = regionDataList.Count - 1; i >= 0; --i)
            {
                bool bFound = false;
                bFound = Array.Exists(trigParams, element => element.ID == regionDataList[i].ID);
               if (bFound == false)
                {
                    regionDataList.RemoveAt(i);
                }
            }
            ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            m_model.Data.DebugRegionDataList();
        }


        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                // The detail column opens only on a click; Load hides it again.
                Column2.Width = GridLength.Auto;
                // The region must be selected before BindingControls, which reads the current
                // region's parameter and wrapper.
                m_model.SetCurrentTriggerParameter(p);
                BindingControls();
                ReFreshUI();
            }
        }

        public void BindingControls( )
        {
            // The tree grid and sliders read the current region's RegionParameter and
            // ParameterBase, both set by the preceding selection.
            this.DataContext = m_model.Data;

            //parameter tree grid
            this.DataTreeGrid.Parameters = new Parameter[] { m_model.Data.RegionData.RegionParameter};

            this.sliderRedBoostFactor.Parameter = m_model.Data.RegionData.ParameterBase.GetRedBoostFactorParameter();
            this.sliderGreenBoostFactor.Parameter = m_model.Data.RegionData.ParameterBase.GetGreenBoostFactorParameter();
            this.sliderBlueBoostFactor.Parameter = m_model.Data.RegionData.ParameterBase.GetBlueBoostFactorParameter();
        }

        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Fires when a trigger point is added or removed. The data is synced first, then Load
            // runs on the UI thread to collapse the column and re-link IDs.
            SyncModuleDataToParameter();
            System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                Load();
            }));
        }

        public override void OnSessionChanged(ISessionService session)
        {
            
        }


        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // Loads a Bayer image as ARGB11 for the current region's parameter; a null result
            // keeps the region's previous image.
            ChromatixImage image = Service.ISP.loadImage(this.Module, ImageFileFormat.Bayer, ImageType.ImageB, m_model.Data.RegionData.RegionParameter, true, false, true, ImageDataFormat.ARGB11);
            if(image != null)
            {
                m_model.Data.RegionData.Image = image;
            }
        }

        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            // Simulation needs a loaded image for the current region; without one the user is only
            // prompted.
            if(m_model.Data.RegionData.Image == null)
            {
                MessageBox.Show("Load image for simulation");
            }
            else
            {
                CSMCEBlock block = this.m_model.Module as CSMCEBlock;
                block.SetupAndRunSimulation(m_model.Data.RegionData.Image, m_model.Data.RegionData.RegionParameter, true);
            }
        }

        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            //Check whether window is disposed by reflection
            bool bIsDispose = true;
            if( m_model.Data.RegionData.DataWindow != null)
            {
                // Window has no public disposed flag, so the non-public IsDisposed property is
                // read through reflection. A new window is built only when none is stored or the
                // stored one reports disposed; otherwise the open one is left as is.
                System.Reflection.PropertyInfo methodInfo = typeof(System.Windows.Window).GetProperty("IsDisposed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                bIsDispose = (bool)methodInfo.GetValue( m_model.Data.RegionData.DataWindow);
            }
            if ((m_model.Data.RegionData.DataWindow == null)||bIsDispose)
            {
                // Each new 300 by 600 window shows a tree grid over the current region's parameter
                // and is stored on that region, so a later click for the same region reuses it
                // while it is open.
                System.Windows.Window window = new System.Windows.Window();
                this.m_model.Data.RegionData.DataWindow = window;
                ParameterTreeDataGrid grid = new ParameterTreeDataGrid();
                grid.Parameters = new Parameter[] { m_model.Data.RegionData.RegionParameter };
                window.Content = grid;
                window.Width = 300;
                window.Height = 600;
                window.Show();
            }

        }


    }

}
