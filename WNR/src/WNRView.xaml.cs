/*
 * Drives the WPF panel for tuning a module's per-trigger-region denoise data. OnCreate hooks up
 * the trigger editor and calls Load, which hides the detail column and matches stored region data
 * to the module's trigger parameters by trigger index. Clicking a trigger point makes it the
 * model's current trigger and points each named control at one element of that region's parameter
 * arrays. When triggers are added or removed, SyncModuleDataToParameter realigns region data with
 * the trigger list, and then Load runs again on the UI thread. Buttons load an image, run a
 * simulation, open a region data window and check the image's ROI.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Collections.Generic;
using System.Windows.Input;


using RalnoZa;

namespace WNR
{
    /// <summary>
    /// Interaction logic for ISPModuleView.xaml
    /// </summary>
    public partial class WNRView : ChromatixFramework.ChromatixView
    {
        #region ChromatixFramework

        /// <summary>
        /// Set once in OnCreate and null until then. The click and event handlers use it directly,
        /// so they depend on OnCreate having run with a WNRModel.
        /// </summary>
        WNRModel m_WNRModel;

        /// <summary>
        /// InitializeComponent loads the XAML and creates the named elements used below, such as
        /// Column2, TriggerPointsEditor and the parameter controls.
        /// </summary>
        public WNRView()
        {
            InitializeComponent();
        }

        ~WNRView()
        {

        }
        #region overrider_member
        /// <summary>
        /// If Model is not a WNRModel, the cast gives null and the next line throws. Without a
        /// trigger root, the editor stays unbound but Load still runs.
        /// </summary>
        public override void OnCreate()
        {
            m_WNRModel = Model as WNRModel;

            if (m_WNRModel.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_WNRModel.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;

                // Each handler is removed before it is added, so a repeated OnCreate does not
                // subscribe it twice. Removing a handler that was never added has no effect.
                TriggerPointsEditor.ButtonClicked -= new RalnoZa.TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;
                m_WNRModel.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_WNRModel.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }

            Load();
        }

        /// <summary>
        /// Undoes the subscriptions made in OnCreate and unbinds the editor. The null checks cover
        /// the case where OnCreate skipped the root.
        /// </summary>
        public override void OnDestroy()
        {
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }

            if (m_WNRModel != null && m_WNRModel.TriggerParameterRoot != null)
            {
                m_WNRModel.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Saves under the module name, which is the same key OnLoadRestorePoint reads back.
        /// </summary>
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            (Model as WNRModel).Data.SaveSession(createPoint, Module.ModuleName);
        }

        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            (Model as WNRModel).Data.RestoreSession(loadPoint, Module.ModuleName);

            // Restored region data gets the IDs of the current trigger parameters, matched by
            // trigger index.
            ReMapModuleDataID();

            // WPF elements may only be touched on their owning thread, so Invoke runs the width
            // change on the UI dispatcher synchronously.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Column2.Width = new System.Windows.GridLength(0);
            });
        }
        #endregion overrider_member

        #region ISPModuleView
        /// <summary>
        /// Has no body. TriggerPointsEditor_ButtonClicked calls it after each rebinding.
        /// </summary>
        public void ReFreshUI()
        {
   
        }

        private void Load()
        {
            // A width of zero hides the detail column. Only a trigger click sets it back to Auto.
            Column2.Width = new System.Windows.GridLength(0);           
            ReMapModuleDataID();
        }

        /// <summary>
        /// For each trigger parameter, looks up region data by the parameter's trigger index and
        /// copies the parameter's ID onto it. For example, a trigger with index 2 and ID 7 gives ID
        /// 7 to the region data at index 2. When no region data exists, SetCurrentTriggerParameter
        /// is called with that parameter instead.
        /// </summary>
        public void ReMapModuleDataID()
        {
            Parameter[] TriggerParameters = Module.ModuleParameter.TriggerRegions;
            RegionData pRegionData = null;
            WNRModel pmodel = (this.Model as WNRModel);

            foreach (RalnoZa.Parameter para in TriggerParameters)
            {
                pRegionData = pmodel.Data.GetRegionData((uint)para.TriggerIndex);
                if (pRegionData != null)
                {
                    pRegionData.ID = para.ID;
                }
                else
                {
                    pmodel.SetCurrentTriggerParameter(para);
                }
            }
        }

        /// <summary>
        /// Works in the opposite direction to ReMapModuleDataID. It finds region data through the
        /// parameter itself and stores the parameter's current trigger index in RegionIdx, so
        /// indices follow insertions and deletions. It then removes region data whose ID matches no
        /// trigger.
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            Parameter[] TriggerParameters = Module.ModuleParameter.TriggerRegions;
            RegionData pRegionData = null;
            WNRModel pmodel = (this.Model as WNRModel);

            foreach (RalnoZa.Parameter para in TriggerParameters)
            {
                pRegionData = pmodel.Data.GetRegionData(para);
                if (pRegionData != null)
                {
                    pRegionData.RegionIdx = para.TriggerIndex;
                }
                else
                {
                    pmodel.SetCurrentTriggerParameter(para);
                }
            }

            List<RegionData> RegionDataList = pmodel.Data.RegionDataList;
            // Iterating backwards means RemoveAt never shifts an entry still to be visited. For
            // example, removing index 3 of 5 leaves indices 0 to 2 as they were.
            for (int i = RegionDataList.Count - 1; i >= 0; i--)
            {
                bool bFound = false;
                // Only IDs are compared. Region data whose ID was never given to any trigger is
                // removed as well.
                bFound = Array.Exists(TriggerParameters, element => element.ID == RegionDataList[i].ID);
                if (!bFound)
                {
                    RegionDataList.RemoveAt(i);
                }
            }

            ChromatixFramework.ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            m_WNRModel.Data.DebugRegionDataList();
        }
        #endregion ISPModuleView

        #region EventHandler

        /// <summary>
        /// A null parameter is ignored. BindingControls reads Data.RegionData, so the current
        /// trigger must be switched to p before rebinding.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, RalnoZa.Parameter p)
        {
            if (p != null)
            {
                Column2.Width = System.Windows.GridLength.Auto;

                m_WNRModel.SetCurrentTriggerParameter(p);

                BindingControls();
                ReFreshUI();
            }
        }

        #region UIelement DataContext binding
        /// <summary>
        /// Sets DataContext to the model data, then points each control at one element of the
        /// current region's arrays. The number in a control's name is the element index, so Cb3
        /// gets element 3 of the Cb noise profile. Luma arrays are read at 0 to 2, and Cb, Cr and
        /// chroma arrays at 0 to 3.
        /// </summary>
        public void BindingControls()
        {
            DataContext = m_WNRModel.Data;
            RalnoZa.Parameter[] paras = new RalnoZa.Parameter[1] { m_WNRModel.Data.RegionData.RegionParameter };

            #region Noise Profile
            Y0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYNoiseProfile()[0];
            Y1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYNoiseProfile()[1];
            Y2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYNoiseProfile()[2];

            Cb0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCbNoiseProfile()[0];
            Cb1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCbNoiseProfile()[1];
            Cb2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCbNoiseProfile()[2];
            Cb3.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCbNoiseProfile()[3];

            //Chroma_Cr
            Cr0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCrNoiseProfile()[0];
            Cr1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCrNoiseProfile()[1];
            Cr2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCrNoiseProfile()[2];
            Cr3.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetCrNoiseProfile()[3];
            #endregion Noise Profile

            #region Denoise Scale
            //Luma
            DenoiseScaleY0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseScale()[0];
            DenoiseScaleY1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseScale()[1];
            DenoiseScaleY2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseScale()[2];

            //Chroma
            DenoiseScaleChroma0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseScale()[0];
            DenoiseScaleChroma1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseScale()[1];
            DenoiseScaleChroma2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseScale()[2];
            DenoiseScaleChroma3.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseScale()[3];
            #endregion Denoise Scale

            #region Edge Softness
            EdgeSoftnessY0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseEdgeSoftness()[0];
            EdgeSoftnessY1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseEdgeSoftness()[1];
            EdgeSoftnessY2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseEdgeSoftness()[2];

            EdgeSoftnessChroma0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseEdgeSoftness()[0];
            EdgeSoftnessChroma1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseEdgeSoftness()[1];
            EdgeSoftnessChroma2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseEdgeSoftness()[2];
            EdgeSoftnessChroma3.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseEdgeSoftness()[3];
            #endregion Edge Softness

            #region  Denoise Weight
            DenoiseWeightY0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseWeight()[0];
            DenoiseWeightY1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseWeight()[1];
            DenoiseWeightY2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetYDenoiseWeight()[2];

            DenoiseWeightChroma0.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseWeight()[0];
            DenoiseWeightChroma1.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseWeight()[1];
            DenoiseWeightChroma2.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseWeight()[2];
            DenoiseWeightChroma3.Parameter = m_WNRModel.Data.RegionData.ParameterBase.GetChromaDenoiseWeight()[3];
            #endregion Denoise Weight
        }
        #endregion UIelement DataContext binding

        /// <summary>
        /// Runs on every change to the trigger root's array count, whether an add or a remove. The
        /// sender, index and flag are not used, because the whole list is realigned.
        /// </summary>
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            SyncModuleDataToParameter();
            // Sync runs on the thread that raised the event. Load then runs through the
            // dispatcher, which collapses the detail column and remaps IDs against the updated
            // list.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Load();
            });
        }
        #endregion EventHandler

        #region Session Change
        public override void OnSessionChanged(ChromatixFramework.ISessionService session)
        {
        }
        #endregion Session Change

        #region ButtonEvent
        /// <summary>
        /// Shows a wait cursor while loading. The request asks for a raw file as an 8x8 ROI image
        /// in Bayer format, tied to the current region's parameter.
        /// </summary>
        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            RalnoZa.ChromatixImage chromatixImage = Service.ISP.loadImage(Module, ImageFileFormat.SO_RAW, ImageType.ROI_8x8, m_WNRModel.Data.RegionData.RegionParameter, true, false, true, ImageDataFormat.Bayer);
            // A null result keeps the region's previous image. Setting Cursor back to null
            // restores the inherited cursor.
            if (chromatixImage != null)
            {
                m_WNRModel.Data.RegionData.Image = chromatixImage;
                Service.ShowImage(Module, chromatixImage, ImageMarkerType.Rectangle, true, true);
            }

            this.Cursor = null;
        }

        /// <summary>
        /// Needs an image from Load Image first; without one, it shows an error and returns. The
        /// module is cast to WNRBlock to run the simulation on the region's image and parameter.
        /// </summary>
        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            if (m_WNRModel.Data.RegionData.Image == null)
            {
                System.Windows.MessageBox.Show("Click 'Load Image' first to select the image for simulation", "Error");
                return;
            }

            WNRBlock pWNRBlock = m_WNRModel.Module as WNRBlock;
            pWNRBlock.SetupAndRunSimulation(m_WNRModel.Data.RegionData.Image, m_WNRModel.Data.RegionData.RegionParameter, true);
        }

        /// <summary>
        /// Reuses the region's data window while it is still open. Window has no public disposed
        /// flag, so the non-public IsDisposed property is read through reflection.
        /// </summary>
        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool bIsDisposed = true;
            if (m_WNRModel.Data.RegionData.DataWindow != null)
            {
                System.Reflection.PropertyInfo isDisposed = typeof(Window).GetProperty("IsDisposed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                bIsDisposed = (bool)isDisposed.GetValue(m_WNRModel.Data.RegionData.DataWindow);
            }

            // A live window is left as it is and is not brought to the front. A new window is
            // built only when none exists or the stored one is disposed.
            if (m_WNRModel.Data.RegionData.DataWindow == null || bIsDisposed == true)
            {
                RALNOZA.WPF.Controls.QWindow window = new RALNOZA.WPF.Controls.QWindow();
                window.Title = "WNR Region Data";
                // The window is stored on the current region data, so each region keeps its own
                // window.
                m_WNRModel.Data.RegionData.DataWindow = window;

                ParameterTreeDataGrid p = new ParameterTreeDataGrid();
                p.Parameters = new Parameter[1] { m_WNRModel.Data.RegionData.RegionParameter };
                window.Content = p;

                window.Width = 600;
                window.Height = 800;

                window.Show();
            }
        }
        #endregion ButtonEvent

        /// <summary>
        /// Checks for a loaded image and then for a non-empty first rectangle, showing an error and
        /// returning at the first failure.
        /// </summary>
        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            if (m_WNRModel.Data.RegionData.Image == null)
            {
                System.Windows.MessageBox.Show("Click 'Load Image' first to select the image for calculating the noise profile", "Error");
                return;
            }

            // Only the first image entry's Rectangle is taken as the ROI.
            System.Windows.Rect rect = m_WNRModel.Data.RegionData.Image.First.Rectangle;
            if (!IsRectangleValid(rect))
            {
                System.Windows.MessageBox.Show("No valid ROI (single rectangle) was detected in the image", "Error");
                return;
            }
        }
        #region Cal_NoiseProfile
        /// <summary>
        /// Only an all-zero rectangle is invalid. For example, Left 0, Top 0, Right 10, Bottom 10
        /// passes, and so does a zero-size rectangle at (5,5), because its Left and Right are 5.
        /// </summary>
        bool IsRectangleValid(System.Windows.Rect rect)
        {
            bool bIsValid = true;
            if ((rect.Left == 0) && (rect.Right == 0) && (rect.Top == 0) && (rect.Bottom == 0))
            {
                bIsValid = false;
            }
            return bIsValid;
        }
        #endregion Cal_NoiseProfile
    }
    #endregion ChromatixFramework
}
