/*
 * Edits per-region gamma lookup tables for the R, G, B and combined RGB channels and shows them as
 * editable curves on a chart. Region data is kept in line with the module's trigger regions: Load
 * wires up the trigger editor and the parameter root, and adding or removing a region re-syncs the
 * data and reloads. Clicking a trigger point opens the curve column, selects that region and calls
 * PlotCurve, which rebuilds the chart lines from the region's tables. Tables can be regenerated
 * from an HDR10, HLG or default curve, or imported from and exported to text files. Selecting
 * points marks control points and sets flags that the next mouse-up uses to copy one channel's
 * table into others.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalnoZa;
using ChromatixFramework;
using CPPWrapper;
using Microsoft.Win32;

namespace Gamma
{
    public partial class GammaView : ChromatixView
    {
        /// <summary>
        /// Set by Load from the view's Model; methods that use it directly expect Load to have run
        /// first.
        /// </summary>
        private GammaModel m_model;
        /// <summary>
        /// Chart line drawn for the R table, or null when PlotCurve did not draw it; PlotCurve
        /// removes and recreates it on every call.
        /// </summary>
        private ChartLine m_splineR;
        private ChartLine m_splineG;
        private ChartLine m_splineB;
        /// <summary>
        /// Chart line for the combined RGB table; PlotCurve draws it only when that table exists,
        /// and then draws none of the single-channel lines.
        /// </summary>
        private ChartLine m_splineRGB;
        /// <summary>
        /// Set when a B point is selected while R, G and B are all shown; the next mouse-up copies
        /// B into both R and G and then clears it.
        /// </summary>
        private bool m_allMoved;
        /// <summary>
        /// Set when a B point is selected while B and G are shown but R is not; the next mouse-up
        /// copies B into G.
        /// </summary>
        private bool m_BGMoved;
        /// <summary>
        /// Set when a G point is selected with R shown, or a B point is redirected to G; the next
        /// mouse-up copies G into R.
        /// </summary>
        private bool m_RGMoved;
        /// <summary>
        /// Set when a B point is selected with R shown; the next mouse-up copies B into R.
        /// </summary>
        private bool m_RBMoved;
        /// <summary>
        /// Table parameter last fetched by PlotCurve for the R channel; null when the region has no
        /// such table.
        /// </summary>
        private Parameter m_pCurveR;
        private Parameter m_pCurveG;
        private Parameter m_pCurveB;
        private Parameter m_pCurveRGB;
        /// <summary>
        /// Index of the last single selected chart point, used by the Delete key; -1 means no point
        /// has been selected yet.
        /// </summary>
        private int clickPtIdx;

        public GammaView()
        {
            // Every reference starts null and is filled later by Load and PlotCurve, so handlers
            // that run first must cope with null.
            m_model = null;
            m_splineR = null;
            m_splineG = null;
            m_splineB = null;
            m_splineRGB = null;
            m_pCurveR = null;
            m_pCurveG = null;
            m_pCurveB = null;
            m_pCurveRGB = null;
            // -1 marks that no point is selected, which makes the Delete key handler do nothing.
            clickPtIdx = -1;
            m_allMoved = false;
            m_RBMoved = false;
            m_RGMoved = false;
            m_BGMoved = false;

            // The XAML controls only exist after InitializeComponent, so the visibility changes
            // below must follow it.
            InitializeComponent();
            // Bindings in the XAML resolve against this view, which is how CurveType can be
            // reached from markup.
            DataContext = this;

            // These three controls are hidden from the start and nothing in this class shows them
            // again.
            LoadPresetButton.Visibility = System.Windows.Visibility.Hidden;
            checkBoxShowRefCurve.Visibility = System.Windows.Visibility.Hidden;
            buttonLoadImage.Visibility = System.Windows.Visibility.Hidden;

            // The order here fixes the index of each curve type: 0 HDR10, 1 HLG, 2 Default, which
            // the selection handler, OnCreate and GetGammaCurve all rely on.
            CurveType = new ObservableCollection<string>();
            CurveType.Add("HDR10");
            CurveType.Add("HLG");
            CurveType.Add("Default");
        }

        ~GammaView()
        {
        }

        /// <summary>
        /// Detaches the handlers that Load attached so the parameter root and the trigger editor
        /// stop calling into a destroyed view.
        /// </summary>
        public override void OnDestroy()
        {
            if (m_model != null && m_model.TriggerParameterRoot != null)
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }

            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                // Clearing the editor's parameter drops its link to the model's trigger root.
                TriggerPointsEditor.Parameter = null;
            }
        }


        /// <summary>
        /// Stores the session data under this module's name so a later restore can find it.
        /// </summary>
        public override void OnCreateRestorePoint(IValueStore createPoint)
        {
            (this.Model as GammaModel).Data.SaveSession(createPoint, this.Module.ModuleName);
        }

        /// <summary>
        /// Restores session data, then rebinds region IDs to the current trigger parameters, since
        /// the restored region data may carry IDs that no longer match them.
        /// </summary>
        public override void OnLoadRestorePoint(IValueStore loadPoint)
        {
            (this.Model as GammaModel).Data.RestoreSession(loadPoint, this.Module.ModuleName);
            ReMapModuleDataID();
            // Dispatcher.Invoke runs the width change on the application's UI thread, as WPF
            // controls require.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                GridLength gridLength = new GridLength(0);
                // A zero width collapses the curve column until a trigger point is clicked again.
                Column2.Width = gridLength;
            }));
        }

        /// <summary>
        /// Binds the view to its model and to the trigger editor; it is run on create and again
        /// whenever the number of trigger regions changes.
        /// </summary>
        private void Load()
        {
            m_model = this.Model as GammaModel;
            // Init runs before anything reads the model's trigger root or region data.
            m_model.Init();
            GridLength length = new GridLength(0);
            // The curve column stays collapsed until TriggerPointsEditor_ButtonClicked widens it.
            Column2.Width = length;

            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;

                // Unsubscribing before subscribing keeps exactly one handler attached even though
                // Load runs again after each region count change.
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);

                // Same remove-then-add pattern, so repeated Load calls do not stack
                // ArrayCountChanged handlers and run the sync several times.
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
            }
        }

        /// <summary>
        /// Walks the module's trigger regions and, for each one whose region data is found by
        /// trigger index, copies the parameter's ID onto that data; a region with no data is passed
        /// to the model's SetCurrentTriggerParameter instead.
        /// </summary>
        public void ReMapModuleDataID()
        {
            Parameter[] newParameters = Module.ModuleParameter.TriggerRegions;
            RegionData regionData = null;
            GammaModel filter = this.Model as GammaModel;

            foreach (Parameter param in newParameters)
            {
                // Region data is looked up here by trigger index, whereas
                // SyncModuleDataToParameter looks it up by parameter.
                regionData = filter.Data.GetRegionData((uint)param.TriggerIndex);

                if (regionData != null)
                {
                    regionData.ID = param.ID;
                }
                else
                {
                    filter.SetCurrentTriggerParameter(param);
                }
            }
        }

        /// <summary>
        /// Brings the region data list in line with the module's trigger regions: each matching
        /// entry takes the parameter's current trigger index, unmatched parameters go to
        /// SetCurrentTriggerParameter, and data whose ID matches no parameter is removed.
        /// </summary>
        public void SyncModuleDataToParameter()
        {
            Parameter[] newParameters = Module.ModuleParameter.TriggerRegions;
            RegionData data = null;
            GammaModel filter = this.Model as GammaModel;

            foreach (Parameter param in newParameters)
            {
                data = filter.Data.GetRegionData(param);

                if (data != null)
                {
                    // Keeps the stored index in step after regions are inserted or removed; for
                    // example a region that moved from slot 2 to slot 1 has its RegionIdx
                    // rewritten to 1.
                    data.RegionIdx = param.TriggerIndex;
                }
                else
                {
                    filter.SetCurrentTriggerParameter(param);
                }
            }

            List<RegionData> RegionDataList = filter.Data.RegionDataList;
            // Walking backward means RemoveAt shifts only entries that have already been checked,
            // so no entry is skipped.
            for (int idx = RegionDataList.Count - 1; idx >= 0; --idx)
            {
                bool exists = false;
                // A data entry survives only if some current trigger parameter has the same ID.
                exists = Array.Exists<Parameter>(newParameters, element => element.ID == RegionDataList[idx].ID);

                if (!exists)
                {
                    RegionDataList.RemoveAt(idx);
                }
            }

            ChromatixMain.Log("Ended SyncModuleDataToParameter.");
            // Writes the resulting region list to the log after the sync.
            m_model.Data.DebugRegionDataList();
        }

        /// <summary>
        /// Hands each trigger region parameter of the module to the model in array order; it does
        /// nothing when Load has not yet set the model or the module has no parameter.
        /// </summary>
        public void SyncRegions()
        {
            if (m_model != null)
            {
                // This local variable hides the view's own Module property inside this method.
                GammaBlock Module = m_model.Module as GammaBlock;
                Parameter moduleParam = Module.ModuleParameter;

                if (moduleParam != null)
                {
                    Parameter[] params_ = moduleParam.TriggerRegions;

                    foreach (Parameter param in params_)
                    {
                        m_model.SetCurrentTriggerParameter(param);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when trigger regions are added or removed: the data is synced first so that Load
        /// then sees the updated region list.
        /// </summary>
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            SyncModuleDataToParameter();

            // Load touches WPF controls, so it is marshalled onto the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Load();
            }));
        }

        /// <summary>
        /// Opens the curve column for the clicked trigger point, makes its region current, shows
        /// that region's gamma type and redraws its curves.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                // The width is widened from zero to show the curve column.
                GridLength gridLength = new GridLength(1000);
                Column2.Width = gridLength;

                // Must come before reading RegionData below, so the combo box and plot reflect the
                // clicked region.
                m_model.SetCurrentTriggerParameter(p);
                // Setting the index raises SelectionChanged, which updates the HDR10 max value box
                // and the stored gamma type.
                GammaCurveNameComboBox.SelectedIndex = m_model.Data.RegionData.Gamma_Selected;
                PlotCurve();
            }
        }

        /// <summary>
        /// Rebuilds the chart from the current region's tables. If the region has a combined RGB
        /// table only that line is drawn; otherwise each existing R, G and B table gets its own
        /// line, and interior points at every 30th index are offered as starting control points.
        /// </summary>
        public void PlotCurve()
        {
            if (null == m_model)
            {
                return;
            }

            // Old lines are removed first so repeated calls do not pile up duplicate lines on the
            // chart.
            if (m_splineR != null)
            {
                ChartQCGuideline.RemoveLine(m_splineR);
                m_splineR = null;
            }

            if (m_splineG != null)
            {
                ChartQCGuideline.RemoveLine(m_splineG);
                m_splineG = null;
            }

            if (m_splineB != null)
            {
                ChartQCGuideline.RemoveLine(m_splineB);
                m_splineB = null;
            }

            if (m_splineRGB != null)
            {
                ChartQCGuideline.RemoveLine(m_splineRGB);
                m_splineRGB = null;
            }

            m_pCurveR = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_R);
            m_pCurveG = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_G);
            m_pCurveB = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_B);
            m_pCurveRGB = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);

            // A present RGB array table selects combined mode; everything below branches on this
            // checkbox.
            checkboxRGB.IsChecked = (m_pCurveRGB != null && m_pCurveRGB.IsArray) ? true : false;

            if (checkboxRGB.IsChecked != true)
            {
                // In per-channel mode the RGB box is disabled so the user cannot switch modes
                // here.
                checkboxRGB.IsEnabled = false;

                // These preset states are read by the control point loops below: R gets control
                // points only when G and B are both unchecked, and G only when B is unchecked.
                checkboxR.IsChecked = (m_pCurveR != null && m_pCurveR.IsArray) ? true : false;
                checkboxG.IsChecked = (m_pCurveG != null && m_pCurveG.IsArray) ? true : false;
                checkboxB.IsChecked = (m_pCurveB != null && m_pCurveB.IsArray) ? true : false;

                if (m_pCurveR != null && m_pCurveR.IsArray)
                {
                    checkboxR.IsEnabled = true;
                    checkboxR.IsChecked = true;
                    // X is fixed and only Y is editable, so dragging a point changes a table value
                    // but never its position.
                    m_splineR = ChartQCGuideline.AddLine(LineType.Curve, QCColors.LightPink, QCColors.LightPink, "R", MarkerType.Circle, 2);
                    m_splineR.XEditable = false;
                    m_splineR.YEditable = true;
					// Each drawn line overwrites the chart's decimal setting, so the last line
					// drawn (B when present) decides it.
					ChartQCGuideline.YDecimals = YDecimals(m_pCurveR);

                    // One chart point is added per table entry, so point indexes match table
                    // indexes.
                    m_splineR.AddPoints(null, null, m_pCurveR, null, null, false, m_pCurveR.Count);
                    // Index 0 and the last index are never touched. For example with 257 points, R
                    // control points end up at 30, 60, 90 and 120 when G and B are absent, and
                    // none otherwise.
                    for (int idx = 1, count = m_splineR.Points.Length; idx < count - 1; idx++)
                    {
                        if (idx % 30 == 0 && idx < 150 && checkboxG.IsChecked == false && checkboxB.IsChecked == false)
                        {
                            m_splineR.Points[idx].Control = true;
                        }
                        else
                        {
                            m_splineR.Points[idx].Control = false;
                        }
                    }
                }
                else
                {
                    checkboxR.IsEnabled = false;
                }

                if (m_pCurveG != null && m_pCurveG.IsArray)
                {
                    checkboxG.IsEnabled = true;
                    checkboxG.IsChecked = true;
                    m_splineG = ChartQCGuideline.AddLine(LineType.Curve, QCColors.Green, QCColors.Green, "G", MarkerType.Circle, 2);
                    m_splineG.XEditable = false;
                    m_splineG.YEditable = true;
					ChartQCGuideline.YDecimals = YDecimals(m_pCurveG);
					
                    // Same layout as R; for example with only R and G tables, G gets control
                    // points at 30, 60, 90 and 120 and R gets none.
                    m_splineG.AddPoints(null, null, m_pCurveG, null, null, false, m_pCurveG.Count);
                    for (int idx = 1, count = m_splineG.Points.Length; idx < count - 1; idx++)
                    {
                        if (idx % 30 == 0 && idx < 150 && checkboxB.IsChecked == false)
                        {
                            m_splineG.Points[idx].Control = true;
                        }
                        else
                        {
                            m_splineG.Points[idx].Control = false;
                        }
                    }
                }
                else
                {
                    checkboxG.IsEnabled = false;
                }

                if (m_pCurveB != null && m_pCurveB.IsArray)
                {
                    checkboxB.IsEnabled = true;
                    checkboxB.IsChecked = true;
                    m_splineB = ChartQCGuideline.AddLine(LineType.Curve, QCColors.Blue, QCColors.Blue, "B", MarkerType.Circle, 2);
                    m_splineB.XEditable = false;
                    m_splineB.YEditable = true;
					ChartQCGuideline.YDecimals = YDecimals(m_pCurveB);

                    m_splineB.AddPoints(null, null, m_pCurveB, null, null, false, m_pCurveB.Count);
                    // Points at 30, 60, 90, 120 and 150 keep whatever Control state AddPoints gave
                    // them; all other interior points are cleared.
                    for (int idx = 1, count = m_splineB.Points.Length; idx < count - 1; idx++)
                    {
                        if (idx % 30 != 0 || idx > 150)
                        {
                            m_splineB.Points[idx].Control = false;
                        }
                    }
                }
                else
                {
                    checkboxB.IsEnabled = false;
                }
            }
            else
            {
                // Combined mode unchecks and disables all single-channel boxes, so only the RGB
                // line can be edited.
                checkboxR.IsChecked = false;
                checkboxG.IsChecked = false;
                checkboxB.IsChecked = false;

                checkboxR.IsEnabled = false;
                checkboxG.IsEnabled = false;
                checkboxB.IsEnabled = false;
                checkboxRGB.IsEnabled = true;

                if (m_pCurveRGB != null && m_pCurveRGB.IsArray)
                {
                    m_splineRGB = ChartQCGuideline.AddLine(LineType.Curve, QCColors.Maroon, QCColors.Maroon, "RGB", MarkerType.Circle, 2);
                    m_splineRGB.XEditable = false;
                    m_splineRGB.YEditable = true;
					ChartQCGuideline.YDecimals = YDecimals(m_pCurveRGB);

                    m_splineRGB.AddPoints(null, null, m_pCurveRGB, null, null, false, m_pCurveRGB.Count);
                    for (int idx = 1, count = m_splineRGB.Points.Length; idx < count - 1; idx++)
                    {
                        // Same clearing rule as the B line: only interior points at multiples of
                        // 30 up to 150 keep their Control state.
                        if (idx % 30 != 0 || idx > 150)
                        {
                            m_splineRGB.Points[idx].Control = false;
                        }
                    }
                }
                else
                {
                    checkboxRGB.IsEnabled = false;
                }
            }
        }
		
		/// <summary>
		/// Returns 0 for unsigned long or unsigned int tables and -1 for every other type, null
		/// included; the value is passed unchanged to the chart's YDecimals.
		/// </summary>
		private int YDecimals(Parameter parameter)
		{
			int decimals = -1;
			if (parameter != null)
			{
				if (ParameterData.ObjectType.ULong == parameter.Type || ParameterData.ObjectType.UInt == parameter.Type)
				{
					decimals = 0;
				}
			}
			return decimals;
		}

        /// <summary>
        /// Load must run first because it sets m_model, which the combo box line reads.
        /// </summary>
        public override void OnCreate()
        {
            Load();
            ReMapModuleDataID();

            // The region's stored gamma type is shown first, then a project scenario named HDR10
            // or HLG overrides it with index 0 or 1.
            GammaCurveNameComboBox.SelectedIndex = m_model.Data.RegionData.Gamma_Selected;
            if (null != Service.Session && null != Service.Session.CurrentProjectScenario)
            {
                if ("HDR10" == Service.Session.CurrentProjectScenario.Name)
                {
                    GammaCurveNameComboBox.SelectedIndex = 0;
                }
                else if ("HLG" == Service.Session.CurrentProjectScenario.Name)
                {
                    GammaCurveNameComboBox.SelectedIndex = 1;
                }
            }
        }

        public override void OnSessionChanged(ISessionService session)
        {
        
        }
		
        /// <summary>
        /// Curve type names listed in index order 0 HDR10, 1 HLG, 2 Default; filled by the
        /// constructor.
        /// </summary>
        public ObservableCollection<string> CurveType { get; set; }

        /// <summary>
        /// Button which launches parameter table
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">Routed event arg</param>
        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {

            // True means there is no usable window, so a new one will be opened.
            bool dataWindowClosed = true;
            if (m_model.Data.RegionData.DataWindow != null)
            {
                // Reads the non-public IsDisposed property of Window by reflection to tell whether
                // the region's earlier data window has been closed.
                var prop = typeof(Window).GetProperty("IsDisposed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                dataWindowClosed = (bool)prop.GetValue(m_model.Data.RegionData.DataWindow);

            }
            // Only one data window per region is open at a time; clicking again while it is open
            // does nothing.
            if (m_model.Data.RegionData.DataWindow == null || dataWindowClosed == true)
            {
                Window win_Data = new Window();

                m_model.Data.RegionData.DataWindow = win_Data;
                ParameterTreeDataGrid pmGrid = new ParameterTreeDataGrid();

                // The grid shows the region's parameter as its single root.
                pmGrid.Parameters = new Parameter[1] { m_model.Data.RegionData.RegionParameter };
                 
                win_Data.Content = pmGrid;
                win_Data.Width = 300;
                win_Data.Height = 600;
                win_Data.Show();
            }
        }
        /// <summary>
        /// Enables the max value box for HDR10 and stores the selected gamma curve type.
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">Routed event arg</param>
        private void GammaCurveNameComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Indexes follow CurveType's order; only HDR10 (0) takes a max value, so the box is
            // enabled just for it.
            if (GammaCurveNameComboBox.SelectedValue != null)
            {
                switch (GammaCurveNameComboBox.SelectedIndex)
                {
                    case 2:
                        MaxValueBox.IsEnabled = false;
                        m_model.Data.GammaSelected = 2;
                        break;

                    case 0:
                        MaxValueBox.IsEnabled = true;
                        m_model.Data.GammaSelected = 0;
                        break;

                    case 1:
                        MaxValueBox.IsEnabled = false;
                        m_model.Data.GammaSelected = 1;
                        break;
                }
            }
        }

        private void LoadPresetButton_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Regenerates every table the region has, passing channel codes 0 to 3 for R, G, B and
        /// RGB, all from the region's stored gamma type, then redraws.
        /// </summary>
        private void GenerateCurveButton_Click(object sender, RoutedEventArgs e)
        {
            Parameter gammaTable = null;

            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_R);
            if (gammaTable != null)
            {
                GetGammaCurve(gammaTable, m_model.Data.RegionData.Gamma_Selected, 0);
            }

            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_G);
            if (gammaTable != null)
            {
                GetGammaCurve(gammaTable, m_model.Data.RegionData.Gamma_Selected, 1);
            }

            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_B);
            if (gammaTable != null)
            {
                GetGammaCurve(gammaTable, m_model.Data.RegionData.Gamma_Selected, 2);
            }

            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);
            if (gammaTable != null)
            {
                GetGammaCurve(gammaTable, m_model.Data.RegionData.Gamma_Selected, 3);
            }

            PlotCurve();
            ChromatixMain.Log("[INFO] Gamma Curve is updated.");
        }

        /* import the gamma table of R, G, B and RGB channel which is saved in .txt file*/
        private void buttonImport_Click(object sender, RoutedEventArgs e)
        {
            // One dialog is reused for up to four prompts, one per existing channel table.
            Parameter gammaTable = null;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = @"txt File (*.txt)|*.txt";

            // Each channel is asked for in turn; cancelling a dialog skips only that channel.
            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_R);
            if (gammaTable != null)
            {
                openFileDialog.Title = "Please select gamma R channel data to import.";
                if (true == openFileDialog.ShowDialog())
                {
                    ImportGammaTabe(openFileDialog.FileName, gammaTable);
                }
            }

            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_G);
            if (gammaTable != null)
            {
                openFileDialog.Title = "Please select gamma G channel data to import.";
                // Clearing the file name keeps the previous channel's choice from being
                // preselected.
                openFileDialog.FileName = null;
                if (true == openFileDialog.ShowDialog())
                {
                    ImportGammaTabe(openFileDialog.FileName, gammaTable);
                }
            }

            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_B);
            if (gammaTable != null)
            {
                openFileDialog.Title = "Please select gamma B channel data to import.";
                openFileDialog.FileName = null;
                if (true == openFileDialog.ShowDialog())
                {
                    ImportGammaTabe(openFileDialog.FileName, gammaTable);
                }
            }

            gammaTable = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB);
            if (gammaTable != null)
            {
                openFileDialog.Title = "Please select gamma RGB channel data to import.";
                openFileDialog.FileName = null;
                if (true == openFileDialog.ShowDialog())
                {
                    ImportGammaTabe(openFileDialog.FileName, gammaTable);
                }
            }

            // Redraws once after all imports so the chart shows the new table values.
            PlotCurve();
        }

        /* generate gamma table based on the selection of "Generate" combo box*/
        public void GetGammaCurve(Parameter gammaTable, int GammaCurveType, int channelType)
        {
            // Fills gammaTable from the curve type: 1 HLG, 0 HDR10 using the max value box, 2 the
            // channel table's own default values; any other type only shows a message.
            GammaCurveModel gammaCurve = new GammaCurveModel(true);
            GammaCurve m_gammacurve = null;
            if (GammaCurveType == 1)
            {
                m_gammacurve = gammaCurve.GenerateHLGCurve();
            }
            else if (GammaCurveType == 0)
            {
                int maxIllumine;
                // Text that does not parse as an integer, or is zero or negative, falls back to
                // 1000; for example "abc" or "-5" both give 1000.
                if (!int.TryParse(MaxValueBox.Text, out maxIllumine) || maxIllumine <= 0)
                {
                    maxIllumine = 1000;
                }
                // Values above 10000 abort with a message and leave the table unchanged, for
                // example 20000; 10000 itself is accepted.
                if (maxIllumine > 10000)
                {
                    MessageBox.Show("The HDR10 Max Illumine must be smaller than 10,000. Please modify the value.");
                    return;
                }
                m_gammacurve = gammaCurve.GenerateHDRCurve(maxIllumine);
            }
            else if (GammaCurveType == 2)
            {
                // Default type copies the channel's default values; channelType 0 to 3 selects R,
                // G, B or RGB, and any other code returns without writing.
                object defaultValue = null;

                if (channelType == 0)
                {
                    defaultValue = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_R).Default;
                }
                else if (channelType == 1)
                {
                    defaultValue = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_G).Default;
                }
                else if (channelType == 2)
                {
                    defaultValue = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_B).Default;
                }
                else if (channelType == 3)
                {
                    defaultValue = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_RGB).Default;
                }
                else
                {
                    return;
                }

                // The default is read as space-separated integers, for example "0 4 8" writes 0, 4
                // and 8 into entries 0, 1 and 2.
                string stringValue = defaultValue.ToString();
                int[] Linearize = Array.ConvertAll<string, int>(stringValue.Split(' '), int.Parse);
                if (Linearize != null)
                {
                    for (int i = 0; i < Linearize.Length; i++)
                    {
                        gammaTable[i].Value = Linearize[i];
                    }
                }
                // The default branch returns here and never reaches the curve sampling below.
                return;
            }
            else
            {
                MessageBox.Show("Please select a Gamma Curve type.");
                return;
            }

            try
            {
                if (m_gammacurve != null && gammaTable != null)
                {
                    // The curve (257 entries) is resampled to the table's own Count, so the
                    // 65-entry gamma16 table gets the whole curve too.
                    int[] table = new int[gammaTable.Count];
                    // Every channel is filled from the curve's DataR, so all four tables receive
                    // the same generated values.
                    gammaCurve.MakeGammaTable(m_gammacurve.DataR, table);
                    for (int i = 0; i < table.Length; ++i)
                    {
                        gammaTable[i].Value = table[i];
                    }
                }
                else
                {
                    MessageBox.Show("Wrong gamma table or curve does not exist.");
                }
            }
            catch
            {
                MessageBox.Show("Cannot get the Gamma curve.");
            }
        }

        /// <summary>
        /// Loads one channel table from a text file whose values are separated by commas, spaces,
        /// tabs or line breaks; the table is written only when the number of values equals the
        /// region's table count.
        /// </summary>
        public void ImportGammaTabe(string fileName, Parameter gammaTable)
        {
            StreamReader srFile = null;

            try
            {
                // The wait cursor is reset on both the success and the failure paths.
                this.Cursor = Cursors.Wait;
                string[] columnitems = null;

                srFile = new StreamReader(fileName);
                if (srFile != null && gammaTable != null)
                {
                    string contents = srFile.ReadToEnd();
                    // Empty pieces are dropped, so "10, 20\r\n30" yields exactly the three values
                    // 10, 20 and 30.
                    columnitems = contents.Split(new char[] { ',', ' ', '\r', '\n', '\t' },
                       StringSplitOptions.RemoveEmptyEntries);

                    // The count must match exactly; a file with one value too many or too few
                    // changes nothing and shows a message.
                    if (columnitems.Count() == m_model.Data.RegionData.ParameterBase.GetTableCount())
                    {
                        for (int loop = 0; loop < columnitems.Count(); ++loop)
                        {
                            // A value that is not an integer throws into the catch below, leaving
                            // the entries before it already written.
                            gammaTable[loop].Value = Convert.ToInt32(columnitems[loop]);
                        }
                    }
                    else
                    {
                        MessageBox.Show("incorrect gamma table count.");
                    }

                    srFile.Close();
                    srFile = null;
                }
                else
                {
                    MessageBox.Show("failed to open " + fileName + " or gamma curve type does not exist.");
                }

                this.Cursor = null;
            }
            catch
            {
                this.Cursor = null;
                if (srFile != null)
                    srFile.Close();
                srFile = null;
                MessageBox.Show("failed to open " + fileName + ".");
            }
        }

        /* export the gamma table to .txt file*/
        private void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports all four channel tables from one chosen name by adding a channel suffix
            // before the extension.
            SaveFileDialog dlgFile = new SaveFileDialog();
            dlgFile.Title = "Save gamma curve data";
            dlgFile.Filter = @"txt File (*.txt)|*.txt";

            if (true == dlgFile.ShowDialog())
            {
                string tempPath = GetFilePath(dlgFile.FileName);
                string tempExt = GetExtension(dlgFile.FileName);

                // For example a chosen "gamma.txt" produces gamma_R.txt, gamma_G.txt, gamma_B.txt
                // and gamma_RGB.txt; a channel without a table produces no file.
                ExportGammaTable(tempPath + "_R" + tempExt, ispglobalelements.channel_rgb_typeEnum.channel_R);
                ExportGammaTable(tempPath + "_G" + tempExt, ispglobalelements.channel_rgb_typeEnum.channel_G);
                ExportGammaTable(tempPath + "_B" + tempExt, ispglobalelements.channel_rgb_typeEnum.channel_B);
                ExportGammaTable(tempPath + "_RGB" + tempExt, ispglobalelements.channel_rgb_typeEnum.channel_RGB);
            }
        }

        /// <summary>
        /// Writes one channel table as a single line of space-separated integers, for example "0 4
        /// 8"; a channel with no table writes nothing.
        /// </summary>
        public void ExportGammaTable(string fileName, ispglobalelements.channel_rgb_typeEnum channel)
        {
            StreamWriter sw = null;

            try
            {
                string fileToExport = fileName;
                Int32 data = 0;
                Parameter parameter = m_model.Data.RegionData.ParameterBase.GetTable(channel);

                if (parameter != null)
                {
                    sw = new StreamWriter(fileToExport);

                    if (sw != null)
                    {
                        // The first value is written without a leading space so the line has no
                        // leading or trailing separator.
                        if (m_model.Data.RegionData.ParameterBase.GetTableCount() >= 1)
                        {
                            data = (Int32)(parameter[0].Value);
                            sw.Write(data.ToString());
                        }
                        // The count comes from the region's table count rather than from this
                        // parameter's own Count.
                        for (Int32 i = 1; i < m_model.Data.RegionData.ParameterBase.GetTableCount(); ++i)
                        {
                            data = (Int32)(parameter[i].Value);
                            sw.Write(" " + data.ToString());
                        }

                        sw.Close();
                        sw = null;
                    }
                }
                else
                {
                    // nothing to export!
                }
            }
            catch
            {
                MessageBox.Show("failed to export gamma channel data.");
                if (sw != null)
                    sw.Close();
                sw = null;
            }

        }

        /// <summary>
        /// Removes the extension but keeps the directory, for example "gamma.txt" gives "gamma".
        /// </summary>
        public static string GetFilePath(string path)
        {
            return Path.ChangeExtension(path, null);
        }

        /// <summary>
        /// Returns the extension with its dot, such as ".txt", or an empty string when the name has
        /// none.
        /// </summary>
        public static string GetExtension(string pathFile)
        {
            return Path.GetExtension(pathFile);
        }

        /* based on the file, reset the file name with a specified channel color */
        public string MakeGammaTableNme(string file, string channelName)
        {
            string tempTableName = null;
            string tempPath = GetFilePath(file);
            string tempExt = GetExtension(file);
            int flag = -1;

            // A null or empty name is returned unchanged.
            if (file == null || file == "")
                return file;

            tempTableName = tempPath;

            // Only the first suffix found in this order is stripped. Since "_R" also matches
            // inside "_RGB", "curve_RGB.txt" with "_R" becomes "curve_R.txt".
            if (-1 != (flag = tempPath.LastIndexOf("_R")))
            { }
            else if (-1 != (flag = tempPath.LastIndexOf("_G")))
            { }
            else if (-1 != (flag = tempPath.LastIndexOf("_B")))
            { }
            else if (-1 != (flag = tempPath.LastIndexOf("_RGB")))
            { }

            if (flag != -1)
            {
                // Everything from the suffix onward is dropped from the extension-free base name.
                tempTableName = tempPath.Remove(flag);
            }

            tempTableName = tempTableName + channelName + tempExt;

            return tempTableName;
        }

        /// <summary>
        /// Shows a fixed message when it is raised for the R line.
        /// </summary>
        private void RCurveValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            MessageBox.Show("R Curve moved.");
        }

        /// <summary>
        /// Shows a fixed message when it is raised for the G line.
        /// </summary>
        private void GCurveValue_Changed(object sender, ChartPoint.ValueChangeEventData e)
        {
            MessageBox.Show("G Curve moved.");
        }

        /// <summary>
        /// Turns the first set move flag into a table copy: all moved copies B into R and G, RG
        /// copies G into R, RB copies B into R, BG copies B into G.
        /// </summary>
        private void CurveValue_Changed()
        {
            if (m_allMoved)
            {
                SyncLines("B");
            }
            else if (m_RGMoved)
            {
                SyncLines("RG");
            }
            else if (m_RBMoved)
            {
                SyncLines("RB");
            }
            else if (m_BGMoved)
            {
                SyncLines("BG");
            }
        }

        /// <summary>
        /// Handles a point selection: remembers its index for Delete, highlights it, and marks a
        /// control point on the line that will be edited, clearing control points on the other
        /// lines. Some selections also set a move flag so the next mouse-up copies the edited table
        /// into the others.
        /// </summary>
        private void ChartQCGuideline_PointsSelected(object sender, ChartPoint[] points)
        {
            if (points == null)
            {
                return;
            }
            // Multi-point selections are ignored.
            if (points.Length != 1)
            {
                // only one selected point is handled at a time
            }
            else
            {
                int ptIdx = points[0].Index1;
                // Remembered so the Delete key can later clear the control point at this index.
                clickPtIdx = ptIdx;
                points[0].Highlight = true;
                string line = points[0].Line.Title;

                bool allCurve = false;
                // All three single-channel lines must exist and all three boxes be checked for the
                // linked mode, in which only the B line is edited.
                if (m_splineR != null && m_splineB != null && m_splineG != null)
                {
                    bool is_R_checked = checkboxR.IsChecked ?? false;
                    bool is_G_checked = checkboxG.IsChecked ?? false;
                    bool is_B_checked = checkboxB.IsChecked ?? false;
                    allCurve = is_R_checked && is_G_checked && is_B_checked;
                }

                if (allCurve == true)
                {
                    // In linked mode clicks on R or G lines do nothing; only B gets the control
                    // point.
                    if (line == "B")
                    {
                        ClearControlPoints("R");
                        ClearControlPoints("G");

                        // Checking Control first means a click on an existing control point
                        // neither warns nor changes anything.
                        if (!m_splineB.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineB))
                        {
                            m_splineB.Points[ptIdx].Control = true;
                        }
                        m_allMoved = true;
                    }
                }
                else
                {
                    if (line == "R" && checkboxR.IsChecked == true)
                    {
                        if (!m_splineR.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineR))
                        {
                            m_splineR.Points[ptIdx].Control = true;
                        }
                        ClearControlPoints("G");
                        ClearControlPoints("B");
                    }
                    else if (line == "G" && checkboxG.IsChecked == true)
                    {
                        if (!m_splineG.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineG))
                        {
                            m_splineG.Points[ptIdx].Control = true;
                        }
                        ClearControlPoints("R");
                        ClearControlPoints("B");

                        // With R also shown, G edits are later copied into R on mouse-up.
                        if (checkboxR.IsChecked == true)
                        {
                            m_RGMoved = true;
                        }
                    }
                    else if (line == "G" && checkboxB.IsChecked == false)
                    {
                        if (checkboxR.IsChecked == true)
                        {
                            if (!m_splineR.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineR))
                            {
                                m_splineR.Points[ptIdx].Control = true;
                            }
                            ClearControlPoints("G");
                            ClearControlPoints("B");
                        }
                    }
                    else if (line == "B" && checkboxB.IsChecked == true)
                    {
                        if (!m_splineB.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineB))
                        {
                            m_splineB.Points[ptIdx].Control = true;
                        }
                        ClearControlPoints("R");
                        ClearControlPoints("G");
                        // R takes priority: with both R and G shown only RB is set, and B is
                        // copied into R on mouse-up.
                        if (checkboxR.IsChecked == true)
                        {
                            m_RBMoved = true;
                        }
                        else if (checkboxG.IsChecked == true)
                        {
                            m_BGMoved = true;
                        }
                    }
                    else if (line == "B" && checkboxG.IsChecked == true && checkboxR.IsChecked == true)
                    {
                        if (!m_splineG.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineG))
                        {
                            m_splineG.Points[ptIdx].Control = true;
                        }
                        ClearControlPoints("R");
                        ClearControlPoints("B");
                        m_RGMoved = true;
                    }
                    else if (line == "B" && checkboxG.IsChecked == true)
                    {
                        if (!m_splineG.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineG))
                        {
                            m_splineG.Points[ptIdx].Control = true;
                        }
                        ClearControlPoints("R");
                        ClearControlPoints("B");
                    }
                    else if (line == "B" && checkboxR.IsChecked == true)
                    {
                        if (!m_splineR.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineR))
                        {
                            m_splineR.Points[ptIdx].Control = true;
                        }
                        ClearControlPoints("G");
                        ClearControlPoints("B");
                    }
                    else if (line == "RGB")
                    {
                        ClearControlPoints("R");
                        ClearControlPoints("G");
                        ClearControlPoints("B");
                        if (!m_splineRGB.Points[ptIdx].Control && true == IsValidControlPoint(ptIdx, m_splineRGB))
                        {
                            m_splineRGB.Points[ptIdx].Control = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects a new control point when any point from CtrlIdx-6 up to CtrlIdx+5 is already
        /// one, clamped to the line's ends. For example at index 60 an existing control at 54
        /// blocks it, while one at 53 or 66 does not.
        /// </summary>
        private bool IsValidControlPoint(int CtrlIdx, ChartLine line)
        {
            bool bCtrlPt = true;
            int startIdx = CtrlIdx - 6 >= 0 ? CtrlIdx - 6 : 0;
            int endIdx = CtrlIdx + 6 < line.Points.Length ? CtrlIdx + 6 : line.Points.Length;

            for (int i = startIdx; i < endIdx; ++i)
            {
                if (line.Points[i].Control == true)
                {
                    bCtrlPt = false;
                    break;
                }
            }

            if (false == bCtrlPt)
            {
                MessageBox.Show("Point selected is too close to existing ones.");
            }

            return bCtrlPt;
        }

        /// <summary>
        /// On mouse-up after a selection set a move flag, copies the edited table into the linked
        /// channels, redraws the chart and clears that one flag; only the first set flag is handled
        /// per mouse-up.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            if (m_allMoved)
            {
                CurveValue_Changed();
                ChartQCGuideline.Refresh();
                m_allMoved = false;
            }
            else if (m_RGMoved)
            {
                CurveValue_Changed();
                ChartQCGuideline.Refresh();
                m_RGMoved = false;
            }
            else if (m_RBMoved)
            {
                CurveValue_Changed();
                ChartQCGuideline.Refresh();
                m_RBMoved = false;
            }
            else if (m_BGMoved)
            {
                CurveValue_Changed();
                ChartQCGuideline.Refresh();
                m_BGMoved = false;
            }
        }

        /// <summary>
        /// Clears Control on the interior points of the named line, leaving the first and last
        /// points alone; a name that is not drawn, or is unknown, does nothing.
        /// </summary>
        private void ClearControlPoints(string currLine)
        {
            if (currLine == "R" && m_splineR != null)
            {
                for (int idx = 1, count = m_splineR.Points.Length; idx < count - 1; idx++)
                {
                    m_splineR.Points[idx].Control = false;
                }
            }
            else if (currLine == "G" && m_splineG != null)
            {
                for (int idx = 1, count = m_splineG.Points.Length; idx < count - 1; idx++)
                {
                    m_splineG.Points[idx].Control = false;
                }
            }
            else if (currLine == "B" && m_splineB != null)
            {
                for (int idx = 1, count = m_splineB.Points.Length; idx < count - 1; idx++)
                {
                    m_splineB.Points[idx].Control = false;
                }
            }
            else if (currLine == "RGB" && m_splineRGB != null)
            {
                for (int idx = 1, count = m_splineRGB.Points.Length; idx < count - 1; idx++)
                {
                    m_splineRGB.Points[idx].Control = false;
                }
            }
        }

        /// <summary>
        /// Copies one table into others entry by entry: "RB" copies B into R, "BG" copies B into G,
        /// "RG" copies G into R, and "B" copies B into both R and G.
        /// </summary>
        private void SyncLines(string line)
        {
            Parameter gammaR = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_R);
            Parameter gammaG = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_G);
            Parameter gammaB = m_model.Data.RegionData.ParameterBase.GetTable(ispglobalelements.channel_rgb_typeEnum.channel_B);

            if (line == "RB" && gammaR != null)
            {
                // The loop runs over the destination table's Count, so the source table must have
                // at least as many entries.
                for (int i = 0; i < gammaR.Count; ++i)
                {
                    gammaR[i].Value = gammaB[i].Value;
                }
            }
            else if (line == "BG" && gammaG != null)
            {
                for (int i = 0; i < gammaG.Count; ++i)
                {
                    gammaG[i].Value = gammaB[i].Value;
                }
            }
            else if (line == "RG" && gammaG != null)
            {
                for (int i = 0; i < gammaG.Count; ++i)
                {
                    gammaR[i].Value = gammaG[i].Value;
                }
            }
            else if (line == "B" && gammaB != null)
            {
                for (int i = 0; i < gammaB.Count; ++i)
                {
                    gammaR[i].Value = gammaB[i].Value;
                    gammaG[i].Value = gammaB[i].Value;
                }
            }
        }

        /// <summary>
        /// Delete clears the control point at the last selected index on every checked line.
        /// </summary>
        private void ChartQCGuideline_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // The index is not reset afterwards, so Delete keeps acting on the same index
                // until another point is selected.
                if (clickPtIdx != -1)
                {
                    if (checkboxR.IsChecked == true)
                    {
                        m_splineR.Points[clickPtIdx].Control = false;
                    }
                    if (checkboxG.IsChecked == true)
                    {
                        m_splineG.Points[clickPtIdx].Control = false;
                    }
                    if (checkboxB.IsChecked == true)
                    {
                        m_splineB.Points[clickPtIdx].Control = false;
                    }
                    if (checkboxRGB.IsChecked == true)
                    {
                        m_splineRGB.Points[clickPtIdx].Control = false;
                    }
                }
            }
        }

        private void checkboxR_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void checkboxG_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void checkboxB_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void checkboxRGB_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void checkboxR_Unchecked(object sender, RoutedEventArgs e)
        {
            if (checkboxB.IsChecked == false)
            {
                ClearControlPoints("R");
            }
            ChartQCGuideline.Refresh();
        }

        /// <summary>
        /// Runs after the box has been cleared, so its control points are removed and the chart
        /// redrawn.
        /// </summary>
        private void checkboxG_Unchecked(object sender, RoutedEventArgs e)
        {
            if (checkboxG.IsChecked == false)
            {
                ClearControlPoints("G");
            }
            ChartQCGuideline.Refresh();
        }

        /// <summary>
        /// Same pattern for B: its control points are cleared once the box is unchecked, then the
        /// chart is redrawn.
        /// </summary>
        private void checkboxB_Unchecked(object sender, RoutedEventArgs e)
        {
            if (checkboxB.IsChecked == false)
            {
                ClearControlPoints("B");
            }
            ChartQCGuideline.Refresh();
        }

        /// <summary>
        /// Same pattern for the combined line.
        /// </summary>
        private void checkboxRGB_Unchecked(object sender, RoutedEventArgs e)
        {
            if (checkboxRGB.IsChecked == false)
            {
                ClearControlPoints("RGB");
            }
            ChartQCGuideline.Refresh();
        }
    }
}
