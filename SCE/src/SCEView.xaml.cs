/*
 * Code-behind for a Chromatix tuning view that keeps the SCE model's list of RegionData entries in
 * step with the module's trigger-region parameters and lets the user tune one region at a time.
 * OnCreate and OnSessionChanged fetch and initialise the model, connect the trigger points editor
 * and the parameter array's count-change event, then call Load. Load remaps region IDs and hides
 * the detail column. Clicking a trigger point shows that column and binds the luma slider to the
 * model data. Restore points save and reload the region data by module name and then remap IDs.
 * OnDestroy removes the event handlers again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using RalnoZa;
using ChromatixFramework;
using Microsoft.Win32;
using static RalnoZa.ParameterConfig;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.TextFormatting;
using System.Windows.Automation.Peers;
using System.Security.Cryptography;

namespace SCE
{
    /// <summary>
    /// Interaction logic for SCEView.xaml
    /// </summary>
    public partial class SCEView : ChromatixView
    {
        /// <summary>
        /// Assigned in OnCreate and OnSessionChanged; the restore-point, sync and click handlers
        /// dereference it, so one of those must have run first.
        /// </summary>
        private SCEModel m_model;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SCEView()
        {
            InitializeComponent();

            // The view is its own binding source until BindingControls swaps in the model's
            // sce_data.
            this.DataContext = this;
        }

        ///<Summary>
        /// Load UI
        ///</Summary>
        private void Load()
        {
            // A zero width collapses the second column, hiding the detail panel until a trigger
            // point is clicked and sets it to Auto.
            GridLength width = new GridLength(0);
            Column2.Width = width;     

            ReMapModuleDataID();

            // Convert.ToByte throws unless the slider value lies within 0..255, so the slider
            // range must stay within a byte.
            ColorRectangleCBCR.Luma = Convert.ToByte(sliderLuma.CurrentValue);
        }

        #region mudole parameter - moduledata sync

        /// <Summary>
        /// remap module data id = parameter object id
        /// </Summary>
        public void ReMapModuleDataID()
        {
            // Matches region data to parameters by TriggerIndex and copies each parameter's ID
            // onto the match, so later lookups can match by ID. When no region exists for an
            // index, the parameter is handed to SetCurrentTriggerParameter instead.
            Parameter[] triggerParameters = Module.ModuleParameter.TriggerRegions;
            RegionData data = null;

            SCEModel model = (Model as SCEModel);

            foreach (var p in triggerParameters)
            {
                data = model.sce_data.GetRegionData(p.TriggerIndex);
                if (data != null)
                {
                    data.ID = p.ID;
                }
                else
                {
                    model.SetCurrentTriggerParameter(p);
                }
            }
        }

        /// <summary>
        ///  Synchronises Module Data TriggerData to Parameter TriggerData
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            // Runs in the opposite direction from ReMapModuleDataID: it looks up region data by
            // parameter and rewrites RegionIdx to the parameter's current TriggerIndex. It then
            // deletes every region whose ID matches no trigger parameter.
            ChromatixMain.Log($"received SyncModuleDataToParameter.");
            m_model.sce_data.DebugRegionDataList();

            Parameter[] triggerParameters = Module.ModuleParameter.TriggerRegions;
            RegionData data = null;

            SCEModel model = (Model as SCEModel);
            ChromatixMain.Log($"sync regions: sync regions with parameter and moduleData");
            foreach (var p in triggerParameters)
            {
                data = model.sce_data.GetRegionData(p);
                if (data != null)
                {
                    // After an array insert or delete, trigger indices can shift, so the stored
                    // index is refreshed from the parameter.
                    data.RegionIdx = p.TriggerIndex;
                    ChromatixMain.Log($"sync regions: update moduleData, ID=" + data.RegionIdx);
                }
                else
                {
                    model.SetCurrentTriggerParameter(p);
                    ChromatixMain.Log($"sync regions: add moduleData, ID=" + p.TriggerIndex);
                }
            }

            List<RegionData> RegionDataList = model.sce_data.RegionDataList;
            int count = RegionDataList.Count;
            ChromatixMain.Log($"sync regions: validate " + count + " regions with parameter and moduleData");
            // Iterates from the end so RemoveAt never shifts an entry that has not been visited
            // yet. Example: IDs A, B, C with parameters A and C gives i=2 keeping C, i=1 removing
            // B, and i=0 keeping A.
            for (int i = RegionDataList.Count - 1; i >= 0; i--)
            {
                bool found = false;
                found = Array.Exists(triggerParameters, element => element.ID == RegionDataList[i].ID);
                if (!found)
                {
                    ChromatixMain.Log($"sync regions: remove moduleData, idx=" + i + ", id=" + RegionDataList[i].ID);
                    RegionDataList.RemoveAt(i);
                }
            }

            ChromatixMain.Log($"Ended SyncModuleDataToParameter.");
            m_model.sce_data.DebugRegionDataList();
        }
        #endregion

        #region OnDestroy, OnCreateRestorePoint, OnLoadRestorePoint

        /// <summary>
        /// Called when this tree node is de-selected. Should un-hook events and clean up resources.
        /// </summary>
        public override void OnDestroy()
        {
            ChromatixMain.Log($"received OnDestroy.");

            // Mirrors the subscriptions made in OnCreate and OnSessionChanged, so a destroyed view
            // no longer receives editor clicks or array-count changes.
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }
            if (m_model != null)
            {
                if (m_model.TriggerParameterRoot != null)
                {
                    m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                }              
            }

            base.OnDestroy();
        }

        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
           ChromatixMain.Log($"received OnCreateRestorePoint.");
            m_model.sce_data.DebugRegionDataList();
            // The session store is keyed by module name; OnLoadRestorePoint must use the same name
            // to read the data back.
            m_model.sce_data.SaveSession(createPoint, Module.ModuleName);
            ChromatixMain.Log($"received OnCreateRestorePoint.");
            m_model.sce_data.DebugRegionDataList();
        }

        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            ChromatixMain.Log($"received OnLoadRestorePoint.");
            m_model.sce_data.RestoreSession(loadPoint, Module.ModuleName);
            
            
            // The restored regions are given the IDs of the current trigger parameters, because
            // SyncModuleDataToParameter keeps or removes regions by ID.
            ReMapModuleDataID();

            ChromatixMain.Log($"received OnCreateRestorePoint.");
            m_model.sce_data.DebugRegionDataList();

            // Dispatcher.Invoke runs the UI updates on the application's dispatcher thread and
            // blocks until they finish.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                ReFreshUI();
                GridLength width = new GridLength(0);
                Column2.Width = width;

            }));
        }
        /// <summary>
        /// Refreshes the UI content
        /// </summary>
        public void ReFreshUI()
        {
        }      
        #endregion

        #region NotifyPropertyChanged INotifyPropertyChanged
        /// <summary>
        /// Raised only through OnPropertyChanged.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify a property value has changed for refereshing UI
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region trigger Point Editor and mapping with RegionData

       private void ButtonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            SCEBlock module = (Module as SCEBlock);
            SCEModel model = (Model as SCEModel);

            ChromatixImage inputImage = model.InputImage;
            // With no input image loaded the button does nothing.
            if (inputImage == null)
            {
                return;
            }

            Service.ShowImage(module, inputImage, ImageMarkerType.None, true, true);
        }     

        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            ChromatixMain.Log($"received TriggerParameterRoot_ArrayCountChanged.");

            // The regions are synced before Load is called, so Load's ID remap works on the pruned
            // list. Load also collapses the detail column again after a trigger is added or
            // removed.
            SyncModuleDataToParameter();

            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                Load();
            }));
        }

        /// <summary>
        /// TriggerPointsEditor_ButtonClicked
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="p">in sce , it is parameter (p)</param>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            // A null parameter skips the selection and binding, but the UI refresh below still
            // runs.
            if (p != null)
            {
                ChromatixMain.Log($"received TriggerPointsEditor_ButtonClicked.");
                m_model.sce_data.DebugRegionDataList();
                GridLength width = GridLength.Auto;
                Column2.Width = width;

                // Selected before BindingControls, so the slider is bound only after the model has
                // switched to this trigger parameter.
                m_model.SetCurrentTriggerParameter(p);


                //bingding controls
                BindingControls();
            }

            ReFreshUI();
        }

        public void BindingControls()
        {
            // Replaces the view as DataContext, so XAML bindings from here on resolve against the
            // model data.
            this.DataContext = m_model.sce_data;

            Binding CurrentValueBinding2 = new Binding("Luma");
            CurrentValueBinding2.Source = m_model.sce_data;
            // TwoWay means slider moves write sce_data.Luma and changes to Luma move the slider.
            // The slider's ValueChanged handler then repaints the colour rectangle.
            CurrentValueBinding2.Mode = BindingMode.TwoWay;
            sliderLuma.SetBinding(ParameterUpDownSlider.CurrentValueProperty, CurrentValueBinding2);
        }

        #endregion

        #region OnCreate, OnSessionChanged
        public override void OnCreate()
        {
            // The cast result is used without a check, so Model must be an SCEModel here.
            m_model = (Model as SCEModel);
            m_model.Init();

            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;

                // Removing before adding keeps exactly one handler attached even if OnCreate and
                // OnSessionChanged both run on the same view.
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;

                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }

            Load();
        }


        public override void OnSessionChanged(ISessionService session)
        {
            m_model = (Model as SCEModel);
            // On a session change the model is re-read and re-initialised, and the editor is
            // re-pointed at its trigger root, in the same sequence as OnCreate.
            m_model.Init();

            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;

                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;

                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }

            Load();
        }
        #endregion      

        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            SCEModel model = (Model as SCEModel);
            SCEBlock module = (m_model.Module as SCEBlock);
            ChromatixImage inputImage = model.InputImage;

            // Runs the module simulation on the model's input image for the currently selected
            // region; the returned image is not used further here.
            ChromatixImage outputImage = module.SetupAndRunSimulation(inputImage, m_model.CurrentRegion, true);
        }

        private void radiobuttonBasicTuning_Checked(object sender, RoutedEventArgs e)
        {
        }

      
        private void radiobuttonOriginalTrangles_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void radiobuttonDestinationTrangles_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void checkBoxLockPoints_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void checkBoxLockPoints_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void checkBoxsRGBGamut_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void checkBoxsRGBGamut_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void radiobuttonAdvanceTuning_Checked(object sender, RoutedEventArgs e)
        {
        }          

        private void sliderLuma_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the CbCr colour rectangle's luma in step with the slider, using the same byte
            // conversion as Load.
            UpdateColorRectangle();          
        }
        private void UpdateColorRectangle()
        {
            ColorRectangleCBCR.Luma = Convert.ToByte(sliderLuma.CurrentValue);
        }
    }
}
