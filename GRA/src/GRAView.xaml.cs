/*
 * Builds the GRA tuning screen: a trigger-point editor, a chart and a data grid for the three
 * weight lookup tables, a grain-strength box, a region data window and a split button that loads a
 * raw image and runs the block's simulation. Load wires the editor to the model's trigger root and
 * is rerun on create, on session change and whenever the root's array count changes. Clicking a
 * trigger point makes that region current in the model, reveals the second column and refreshes
 * the grid and chart for the selected table. The two static string tables at the end feed the
 * combo boxes and drive the switch statements by their text.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using RalnoZa;
using ChromatixFramework;
using System.Reflection;
using System.Collections.Generic;

namespace GRA
{
    /// <summary>
    /// Interaction logic for GRAView.xaml
    /// </summary>
    public partial class GRAView : ChromatixView, INotifyPropertyChanged
    {
        private List<Window> m_RegionDataWindowList = null;
        private GRAModel m_GRAModel;
        /// <summary>
        /// Index into ParameterStrings.values; starts at 0, so the Y weight table is shown until
        /// the combo box changes it.
        /// </summary>
        private int m_ParameterSelectionIndex;
        private int m_DisplayTypeSelectionIndex;

        public GRAView()
            : base()
        {
            m_RegionDataWindowList = new List<Window>();
            InitializeComponent();
            // Bindings resolve against this view itself, so the collection and index properties
            // below are the binding sources.
            DataContext = this;

            // Must add items to the splitbutton control.
            buttonSimulate.Remove("Open Dialog...");
            // Removing first keeps exactly one "Open Dialog..." entry even if the list already
            // held it.
            buttonSimulate.Add("Open Dialog...", null);
            // Subscribe to these event handlers after the control has "Open Dialog..." only. Otherwise,
            // it will be called when the button is clicked!
            buttonSimulate.ButtonClick -= new RoutedEventHandler(buttonSimulate_Click);
            buttonSimulate.ButtonClick += new RoutedEventHandler(buttonSimulate_Click);
            // Each handler is removed before it is added so a second subscription never doubles
            // the calls.
            buttonSimulate.DropDownItemSelected -= new SplitButton.DropDownItemSelectedEventHandler(buttonSimulate_DropDownItemSelected);
            buttonSimulate.DropDownItemSelected += new SplitButton.DropDownItemSelectedEventHandler(buttonSimulate_DropDownItemSelected);
        }

/**************************************************************************
 *  Interface with the Chromatix control data
 *************************************************************************/
        public override void OnDestroy()
        {
            // Unhooks the handlers Load attached so the parameter tree and editor no longer call
            // back into a destroyed view.
            if (m_GRAModel != null && m_GRAModel.TriggerParameterRoot != null)
            {
                m_GRAModel.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
            }
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.Parameter = null;
            }
        }

        #region INotifyPropertyChanged Members

        public int DisplayTypeSelectionIndex
        {
            get { return m_DisplayTypeSelectionIndex; }
            set
            {
                m_DisplayTypeSelectionIndex = value;
                OnPropertyChanged("DisplayTypeSelectionIndex");
            }
        }

        public int ParameterSelectionIndex
        {
            get { return m_ParameterSelectionIndex; }
            set
            {
                m_ParameterSelectionIndex = value;
                OnPropertyChanged("ParameterSelectionIndex");
            }
        }

        /// <summary>
        /// Each read builds a fresh collection from the static array, so the binding always sees
        /// the two entries Plot and Grid.
        /// </summary>
        public ObservableCollection<string> DisplayTypeCollection
        {
            get { return new ObservableCollection<string>(DisplayTypeStrings.values); }
        }

        public ObservableCollection<string> ParameterCollection
        {
            get { return new ObservableCollection<string>(ParameterStrings.values); }
        }

        /// <summary>
        /// Event to handle property change
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 decimals for Int or UInt parameters so integer tables chart as whole numbers;
        /// any other type, or a null parameter, yields -1.
        /// </summary>
        private int YDecimals(Parameter parameter)
        {
            int yDecimals = -1;
            if (parameter != null)
            {
                if (ParameterData.ObjectType.Int == parameter.Type || ParameterData.ObjectType.UInt == parameter.Type)
                {
                    yDecimals = 0;
                }
            }
            return yDecimals;
        }

        /// <summary>
        /// Can run many times: it re-reads versions and the trigger root through Init, collapses
        /// Column2 to zero width until a trigger point is clicked again, and re-binds the editor.
        /// </summary>
        private void Load()
        {
            m_GRAModel = Model as GRAModel;
            m_GRAModel.Init();

            GridLength g = new GridLength(0);
            this.Column2.Width = g;

            if (m_GRAModel.TriggerParameterRoot != null)
            {
                this.TriggerPointsEditor.Parameter = m_GRAModel.TriggerParameterRoot;
                this.TriggerPointsEditor.IsTuningMode = true;
                // Detaching before attaching keeps one subscription per handler across repeated
                // loads.
                this.TriggerPointsEditor.ButtonClicked -= this.TriggerPointsEditor_ButtonClicked;
                this.TriggerPointsEditor.ButtonClicked += this.TriggerPointsEditor_ButtonClicked;
                m_GRAModel.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_GRAModel.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }

        }

        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter,
                                                      int index, bool add)
        {
            // Invoke runs Load on the application's dispatcher thread and blocks until it
            // finishes, because Load changes WPF controls.
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                Load();
            }));

        }
        /// <summary>
        /// Order matters: the model must switch to the clicked region before the grid, chart and
        /// grain-strength box read m_GRAModel.Data.Region.
        /// </summary>
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                this.Column2.Width = GridLength.Auto;
                m_GRAModel.SetCurrentTriggerParameter(p);

                UpdateDataGrid(ParameterSelectionIndex);
                UpdateChart(ParameterSelectionIndex);

                // When the region has no layout (its version is not 1.0.0) the box is unbound by
                // passing null.
                textboxGainStrength.Parameter = m_GRAModel.Data.Region != null ? m_GRAModel.Data.Region.GetParameter("grain_strength") : null;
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
        /// Opens one floating grid window per region showing its whole region parameter tree,
        /// reusing an open window and building a new one when the previous one has been closed.
        /// </summary>
        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool tobecreate = true;

            if (this.m_GRAModel.Data.RegionData.DataWindow != null)
            {
                // Window keeps its closed state in a non-public IsDisposed property, read here
                // through reflection; true means the stored window can no longer be shown and must
                // be rebuilt.
                PropertyInfo dynMethod = typeof(System.Windows.Window).GetProperty("IsDisposed",
                                                        System.Reflection.BindingFlags.NonPublic |
                                                        System.Reflection.BindingFlags.Instance);
                tobecreate = (bool)dynMethod.GetValue(this.m_GRAModel.Data.RegionData.DataWindow);
            }
            if ((this.m_GRAModel.Data.RegionData.DataWindow == null) || (tobecreate == true))
            {
                Window DataWindow = new Window();
                this.m_GRAModel.Data.RegionData.DataWindow = DataWindow;
                ParameterTreeDataGrid p = new ParameterTreeDataGrid();

                p.Parameters = new Parameter[] { this.m_GRAModel.Data.RegionData.RegionParameter };
                DataWindow.Content = p;
                DataWindow.Width = 300;
                DataWindow.Height = 600;
                DataWindow.Show();
            }
        }

        // This function will be called when the user clicks the main split button or the first dropdown combo item.
        public void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            // Loads a raw Bayer image against the current region parameter, converts it to the
            // block's 10-bit input depth, keeps it on the region and runs the simulation; nothing
            // happens if loadImage returns null.
            GRABlock blk = m_GRAModel.Module as GRABlock;
            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.Raw, ImageType.BayerBilinear,
                                                       m_GRAModel.Data.RegionData.RegionParameter, true, true, true, ImageDataFormat.Bayer);

            if (image != null && blk != null)
            {
                UInt16 bpp = (UInt16)blk.InputBpp;

                // Ignore embedded BPP, as we use this module's setting.
                image.ConvertToBPP(bpp);
                m_GRAModel.Data.RegionData.Image = image;
                blk.SetupAndRunSimulation(image, m_GRAModel.Data.RegionData.RegionParameter, true);
            }

        }

        public void buttonSimulate_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            GRABlock blk = m_GRAModel.Module as GRABlock;
            // Same steps as the main button click; the only difference is the sixth argument to
            // loadImage, false here instead of true.
            ChromatixImage image = Service.ISP.loadImage(Module, ImageFileFormat.Raw, ImageType.BayerBilinear,
                                                    m_GRAModel.Data.RegionData.RegionParameter, true, false, true, ImageDataFormat.Bayer);
            if (image != null && blk != null)
            {
                // If BPP was embedded in the file, we need to convert the file to bpp specified in Chromatix.
                UInt16 bpp = (UInt16)blk.InputBpp;
                image.ConvertToBPP(bpp);
                m_GRAModel.Data.RegionData.Image = image;
                blk.SetupAndRunSimulation(image, m_GRAModel.Data.RegionData.RegionParameter, true);
            }
        }

        private void ComboBoxParameterSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the new table index, then redraws both grid and chart for that table.
            ParameterSelectionIndex = ComboBoxParameterSelection.SelectedIndex;
            UpdateDataGrid(ParameterSelectionIndex);
            UpdateChart(ParameterSelectionIndex);
        }

        private void ComboBoxDisplayType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The display type is only stored; both views are refreshed for the current table
            // whether Plot or Grid is chosen.
            DisplayTypeSelectionIndex = ComboBoxDisplayType.SelectedIndex;
            UpdateDataGrid(ParameterSelectionIndex);
            UpdateChart(ParameterSelectionIndex);
        }

        /// <summary>
        /// Maps the index to its table name in ParameterStrings and binds that lookup table to the
        /// grid; a table that is not an array leaves the grid on its previous parameter. Nothing
        /// happens until a region with a layout is current.
        /// </summary>
        private void UpdateDataGrid(int nSelection)
        {
            if (m_GRAModel != null && m_GRAModel.Data.Region != null)
            {
                // Example: index 1 gives "CB Weight LUT", so the CB table is fetched; the case
                // labels must match the strings in ParameterStrings exactly.
                switch (ParameterStrings.values[nSelection])
                {
                    case "Y Weight LUT":
                        {
                            Parameter param = m_GRAModel.Data.Region.GetYweightLUT();
                            if (param.IsArray)
                            {
                                PrimaryDataGrid.Parameter = param;
                            }
                            break;
                        }
                    case "CB Weight LUT":
                        {
                            Parameter param = m_GRAModel.Data.Region.GetCBweightLUT();
                            if (param.IsArray)
                            {
                                PrimaryDataGrid.Parameter = param;
                            }
                            break;
                        }
                    case "CR Weight LUT":
                        {
                            Parameter param = m_GRAModel.Data.Region.GetCRweightLUT();
                            if (param.IsArray)
                            {
                                PrimaryDataGrid.Parameter = param;
                            }
                            break;

                        }
                }
            }
        }

        /// <summary>
        /// Clears and resets zoom first, so the chart is empty whenever no region layout is
        /// current; otherwise it draws one editable line for the chosen table.
        /// </summary>
        private void UpdateChart(int nSelection)
        {
            ChartGRA.ClearLines();
            ChartGRA.Zoom100();
            if (m_GRAModel != null && m_GRAModel.Data.Region != null)
            {
                switch (ParameterStrings.values[nSelection])
                {
                    case "Y Weight LUT":
                        {
                            Parameter YweightLUT = m_GRAModel.Data.Region.GetYweightLUT();
                            if (YweightLUT.IsArray)
                            {
                                // YEditable marks the line's Y values as editable; decimals follow
                                // the table's element type.
                                ChartLine YweightLUTLine = ChartGRA.AddLine(LineType.Straight, QCColors.LIME, QCColors.BLACK, ParameterStrings.values[nSelection], MarkerType.Circle, 3, null, false);
                                YweightLUTLine.YEditable = true;
                                ChartGRA.YDecimals = YDecimals(YweightLUT);
                                YweightLUTLine.AddPoints(null, null, YweightLUT, null, null, false, YweightLUT.Count);
                            }

                            break;
                        }
                    case "CB Weight LUT":
                        {
                            Parameter CBweightLUT = m_GRAModel.Data.Region.GetCBweightLUT();
                            if (CBweightLUT.IsArray)
                            {
                                ChartLine CBweightLUTLine = ChartGRA.AddLine(LineType.Straight, QCColors.LIME, QCColors.BLACK, ParameterStrings.values[nSelection], MarkerType.Circle, 3, null, false);
                                CBweightLUTLine.YEditable = true;
                                ChartGRA.YDecimals = YDecimals(CBweightLUT);
                                CBweightLUTLine.AddPoints(null, null, CBweightLUT, null, null, false, CBweightLUT.Count);
                            }

                            break;
                        }
                    case "CR Weight LUT":
                        {
                            Parameter CRweightLUT = m_GRAModel.Data.Region.GetCRweightLUT();
                            if (CRweightLUT.IsArray)
                            {
                                ChartLine CRweightLUTLine = ChartGRA.AddLine(LineType.Straight, QCColors.LIME, QCColors.BLACK, ParameterStrings.values[nSelection], MarkerType.Circle, 3, null, false);
                                CRweightLUTLine.YEditable = true;
                                ChartGRA.YDecimals = YDecimals(CRweightLUT);
                                CRweightLUTLine.AddPoints(null, null, CRweightLUT, null, null, false, CRweightLUT.Count);
                            }
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Display choices for ComboBoxDisplayType; the index is stored in DisplayTypeSelectionIndex.
    /// </summary>
    public static class DisplayTypeStrings
    {
        public static readonly string[] values = new string[] { "Plot",
                                                                "Grid"};

    }
    /// <summary>
    /// Table names in display order; UpdateDataGrid and UpdateChart switch on these exact strings,
    /// so renaming one needs the matching case changed too.
    /// </summary>
    public static class ParameterStrings
    {
        public static readonly string[] values = new string[] { "Y Weight LUT",
                                                                "CB Weight LUT",
                                                                "CR Weight LUT"};

    }
}
