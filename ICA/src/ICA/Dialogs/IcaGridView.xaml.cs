/*
 * Edits a two-dimensional grid of node coordinates in a virtual domain of 8192 by 6144 and shows
 * its effect on a loaded image. Node coordinates are stored centred on the domain and multiplied
 * by 8. The method combo box swaps in one of four panels, and each fills m_Grid its own way:
 * editing the selected node directly, a radial expression, separate x and y expressions, or a
 * 17-entry radial lookup table. Every fill ends in SetGridAdjusted, which blends m_Grid toward
 * m_NoTransformGrid by the strength slider into m_GridAdjusted, then updateGridsView, which
 * redraws the overlays. The expression and table fills do nothing until an image is loaded, and
 * the warped preview is rebuilt only on image load or the run button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System;
using RalnoZa;
using LdcBaseCore;
using MIConvexHull;
using System.Linq;
using System.Data;
using DataModel.Xml;
using System.Globalization;

namespace ICA.Dialogs
{
    public partial class IcaGridView : DataViewModel.Controls.SingletonDialog
    {
        private readonly ICAModel m_model;

        private const int RADIAL_LUT_NUM_ELEMENTS = 17;
        /// <summary>
        /// The domain is centred on its middle, so the half sizes 4096 and 3072 give a
        /// half-diagonal of 5120, which the radial modes use to normalise radius.
        /// </summary>
        private const int ICA_VIRTUAL_DOMAIN_WIDTH = 8192;
        private const int ICA_VIRTUAL_DOMAIN_HEIGHT = 6144;
        /// <summary>
        /// Spacing between grid nodes in the virtual domain: 8192 / 32 = 256, so node 16 in x lies
        /// on the centre column (16 * 256 = 4096) and node 12 in y on the centre row (12 * 256 =
        /// 3072).
        /// </summary>
        private const int GRID_CELL_PIXELS_VIRUTAL_DOMAIN = ICA_VIRTUAL_DOMAIN_WIDTH / 32; 
        /// <summary>
        /// The grid being edited, indexed [column, row], in centred virtual-domain coordinates
        /// multiplied by 8; every fill mode writes here.
        /// </summary>
        private readonly Point[,] m_Grid;
        /// <summary>
        /// What the input overlay and the preview use: m_Grid blended toward m_NoTransformGrid by
        /// the strength percentage.
        /// </summary>
        private readonly Point[,] m_GridAdjusted;

        /// <summary>
        /// Identity lattice in the same centred, times-8 coordinates; Load fills it, and until then
        /// it holds default (0, 0) points.
        /// </summary>
        private readonly Point[,] m_NoTransformGrid;
        /// <summary>
        /// Index of the node the per-node sliders edit; -1 in x is treated as no selection, so the
        /// sliders are disabled or left alone instead of reading m_Grid.
        /// </summary>
        int m_selectedX;
        int m_selectedY;
        
        ParameterUpDownSlider m_GridModeXInslider = new ParameterUpDownSlider();
        ParameterUpDownSlider m_GridModeYInslider = new ParameterUpDownSlider();
    
        Label m_GridModeSelectedLabel = new Label();
        
        TextBox m_RadialFuncTextBox = new TextBox();
        TextBox m_XYFuncTexBoxX = new TextBox();
        TextBox m_XYFuncTexBoxY = new TextBox();

        ChromatixImage m_inputImage = null;
        ChromatixImage m_previewImage = null;

        double[] m_rOutputValues = new double[RADIAL_LUT_NUM_ELEMENTS];
        double[] m_rInputValues = new double[RADIAL_LUT_NUM_ELEMENTS];
        /// <summary>
        /// The values double as indexes into ViewsPanel and as MethodComboBox indexes, so the combo
        /// box item order must match this order.
        /// </summary>
        enum VIEWS
        {
            GRID = 0,
            RADIAL_FUNC = 1,
            XY_FUNC = 2,
            RADIAL_LUT = 3
        }
        StackPanel[] ViewsPanel = new StackPanel[4];

        #region Constructor
        /// <summary>
        /// Order matters: the grid arrays and selection are set before ConstructGridPanel reads
        /// m_Grid at the selected node, and the node slider handlers are attached before that panel
        /// assigns slider values.
        /// </summary>
        public IcaGridView(ICAModel model)
            : base(SizeToContent.Manual)
        {
            m_model = model;

            InitializeComponent();

            GridData next_grid = model.LdcCore.LdcGrid;

            m_Grid = new Point[next_grid.GridWidth, next_grid.GridHeight];
            m_GridAdjusted = new Point[next_grid.GridWidth, next_grid.GridHeight];
            m_NoTransformGrid = new Point[next_grid.GridWidth, next_grid.GridHeight];
            // Integer halves pick the middle node; for example a 33 by 25 grid selects node (16,
            // 12).
            m_selectedX = next_grid.GridWidth / 2;
            m_selectedY = next_grid.GridHeight / 2;

            StrengthSlider.Minimum = 0;
            StrengthSlider.Maximum = 100;
            StrengthSlider.SmallChange = 1;
            StrengthSlider.LargeChange = 5;
            // Strength is a percentage; at 100 m_GridAdjusted equals m_Grid, at 0 it equals the
            // identity lattice.
            StrengthSlider.Value = 100;

            m_GridModeXInslider.ShowSlider = false;
            m_GridModeXInslider.Width = 200;
            m_GridModeXInslider.DecimalPlaces = 3;
            m_GridModeXInslider.ValueChanged += new EventHandler(GridMode_ValueChanged_X);
            // The node sliders span -65536 to 65535, which covers the lattice range of -32768 to
            // 32768 in the times-8 coordinates.
            m_GridModeXInslider.Minimum = -65536;
            m_GridModeXInslider.Maximum = 65535;
            m_GridModeXInslider.SmallChange = 1;
            m_GridModeXInslider.LargeChange = 5;
            
            m_GridModeYInslider.ShowSlider = false;
            m_GridModeYInslider.Width = 200;
            m_GridModeYInslider.DecimalPlaces = 3;
            m_GridModeYInslider.ValueChanged += new EventHandler(GridMode_ValueChanged_Y);
            m_GridModeYInslider.Minimum = -65536;
            m_GridModeYInslider.Maximum = 65535;
            m_GridModeYInslider.SmallChange = 1;
            m_GridModeYInslider.LargeChange = 5;

            ViewsPanel[(int)VIEWS.GRID] = ConstructGridPanel();
            ViewsPanel[(int)VIEWS.RADIAL_FUNC] = ConstructRadialFuncPanel();
            ViewsPanel[(int)VIEWS.XY_FUNC] = ConstructXYFuncPanel();
            ViewsPanel[(int)VIEWS.RADIAL_LUT] = ConstructRadialLutPanel();

            // Fills m_GridAdjusted once so it agrees with m_Grid before any handler runs.
            SetGridAdjusted();

            // Selection and hover come from the preview view; the handlers mirror them into both
            // views.
            PreviewImageView.GridPointSelected += InputImageView_GridPointSelected;
            PreviewImageView.GridPointHighlighted += InputImageView_GridPointHighlighted;

            // Deferred until the dispatcher reaches Loaded priority, after the visual tree is
            // built; the two image views are then synced to each other.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded, new Action(delegate {
                ShowGridCheckox.IsChecked = true;
                PreviewShowGridCheckox.IsChecked = true;

                InputImageView.SetSyncedView(PreviewImageView);
                PreviewImageView.SetSyncedView(InputImageView);
            }));
        }
        #endregion
        #region components constructors
        
        /// <summary>
        /// Builds a table with a header row of 1-based indexes, a row of output radii and a row of
        /// input radii, one column per entry after a label column (18 columns for 17 entries).
        /// RadialLUTSlider_ValueChanged finds the controls by row and column, so this layout, and
        /// the Grid being the panel's first child, must be kept.
        /// </summary>
        private StackPanel ConstructRadialLutPanel()
        {
            StackPanel result = new StackPanel();
            result.Orientation = Orientation.Vertical;
            Grid resultGrid = new Grid();
            resultGrid.RowDefinitions.Add(new RowDefinition());
            resultGrid.RowDefinitions.Add(new RowDefinition());
            resultGrid.RowDefinitions.Add(new RowDefinition());
            resultGrid.RowDefinitions[0].Height = new GridLength(0, GridUnitType.Auto);
            resultGrid.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Auto);
            resultGrid.RowDefinitions[2].Height = new GridLength(0, GridUnitType.Auto);
            

            for(int i = 0; i < (RADIAL_LUT_NUM_ELEMENTS + 1); i++)
            {
                resultGrid.ColumnDefinitions.Add(new ColumnDefinition());
                resultGrid.ColumnDefinitions[i].Width = new GridLength(0, GridUnitType.Auto);
            }
            Label r_in_out_label = new Label();
            r_in_out_label.Content = "r in output";
            Grid.SetColumn(r_in_out_label, 0);
            Grid.SetRow(r_in_out_label, 1);
            resultGrid.Children.Add(r_in_out_label);

            Label r_in_label = new Label();
            r_in_label.Content = "r in input";
            Grid.SetColumn(r_in_label, 0);
            Grid.SetRow(r_in_label, 2);
            resultGrid.Children.Add(r_in_label);

            const float LUT_FIRST_VALUE = 0.0f;
            const float LUT_LAST_VALUE = 1.0f;
            for(int i = 0; i < RADIAL_LUT_NUM_ELEMENTS; i++)
            { 
                Label index_label = new Label();
                index_label.Content = (i+1).ToString();
                Grid.SetColumn(index_label, i + 1);
                Grid.SetRow(index_label, 0);
                resultGrid.Children.Add(index_label);

                ParameterUpDownSlider r_out_control = new ParameterUpDownSlider();
                r_out_control.Minimum = LUT_FIRST_VALUE;
                r_out_control.Maximum = LUT_LAST_VALUE;
                r_out_control.DecimalPlaces = 3;
                r_out_control.SmallChange = 0.05;
                r_out_control.LargeChange = 0.05;
                r_out_control.Width = 60;
                r_out_control.ShowSlider = false;
                // Both rows start at i / 16, from 0 to 1 in steps of 0.0625, an identity table;
                // the value is set before the handler is attached, so building the panel does not
                // run the fill.
                r_out_control.Value = i / (double)(RADIAL_LUT_NUM_ELEMENTS-1);
                r_out_control.ValueChanged += RadialLUTSlider_ValueChanged;
                Grid.SetColumn(r_out_control, i+1);
                Grid.SetRow(r_out_control, 1);
                resultGrid.Children.Add(r_out_control);

                ParameterUpDownSlider r_in_control = new ParameterUpDownSlider();
                r_in_control.Minimum = LUT_FIRST_VALUE;
                r_in_control.Maximum = LUT_LAST_VALUE;
                r_in_control.DecimalPlaces = 3;
                r_in_control.SmallChange = 0.05;
                r_in_control.LargeChange = 0.05;
                r_in_control.Width = 60;
                r_in_control.ShowSlider = false;
                r_in_control.Value = i / (double)(RADIAL_LUT_NUM_ELEMENTS-1);
                r_in_control.ValueChanged += RadialLUTSlider_ValueChanged;
                Grid.SetColumn(r_in_control, i+1);
                Grid.SetRow(r_in_control, 2);
                resultGrid.Children.Add(r_in_control);
            }
            result.Children.Add(resultGrid);
            result.VerticalAlignment = VerticalAlignment.Stretch;
            result.HorizontalAlignment = HorizontalAlignment.Stretch;
            return result;
        }

        /// <summary>
        /// The default texts are set before TextChanged is attached, so building the panel does not
        /// run the fill.
        /// </summary>
        private StackPanel ConstructXYFuncPanel()
        {
            StackPanel result = new StackPanel();
            result.Orientation = Orientation.Vertical;
            Label label = new Label();
            label.Content = "xy func:";
            result.Children.Add(label);
            Label helpLabel = new Label();
            helpLabel.Content = "predefined: r,x,y,x_center,y_center";
            result.Children.Add(helpLabel);

            // parse_math_expression replaces the tokens x_c and y_c, and the X and Y handlers pass
            // 0 for both, so this default evaluates to 2 * x - 12.
            m_XYFuncTexBoxX.Text = "(x-x_c)*2 + x_c-12";
            m_XYFuncTexBoxX.TextChanged += XYFunc_TextChanged_X;
            m_XYFuncTexBoxX.HorizontalAlignment = HorizontalAlignment.Stretch;
            result.Children.Add(m_XYFuncTexBoxX);
            m_XYFuncTexBoxY.Text = "(y-y_c)*2 + y_c";
            m_XYFuncTexBoxY.TextChanged += XYFunc_TextChanged_Y;
            m_XYFuncTexBoxY.HorizontalAlignment = HorizontalAlignment.Stretch;
            result.Children.Add(m_XYFuncTexBoxY);
            
            
            return result;
        }

        private StackPanel ConstructRadialFuncPanel()
        {
            StackPanel result = new StackPanel();
            result.Orientation = Orientation.Vertical;
            Label label = new Label();
            label.Content = "Radial func:";
            result.Children.Add(label);
            Label helpLabel = new Label();
            helpLabel.Content = "predefined: r,x,y";
            result.Children.Add(helpLabel);
            // TextChanged is attached before Text is set, so setting the default runs
            // RadialFunctionMethod_TextChanged, which returns at once while no image is loaded.
            m_RadialFuncTextBox.TextChanged += RadialFunctionMethod_TextChanged;
            m_RadialFuncTextBox.Text = "r+0.02*r**2";
            m_RadialFuncTextBox.HorizontalAlignment = HorizontalAlignment.Stretch;
            result.Children.Add(m_RadialFuncTextBox);

            return result;
        }

        /// <summary>
        /// Shows the selected node and two sliders bound to its x and y in m_Grid; at construction
        /// the selection is the middle node and the sliders take its current m_Grid values.
        /// </summary>
        private StackPanel ConstructGridPanel()
        {
            StackPanel result = new StackPanel();
            result.Orientation = Orientation.Vertical;

            m_GridModeSelectedLabel.Content = String.Format("Selected coord: x={0}; y={1};", m_selectedX, m_selectedY);
            result.Children.Add(m_GridModeSelectedLabel);

            StackPanel m_GridModeXPanel = new StackPanel();
            m_GridModeXPanel.Orientation = Orientation.Horizontal;
            Label xlabel = new Label();
            xlabel.Content = "x_in";
            xlabel.Width = 100;
            m_GridModeXPanel.Children.Add(xlabel);
            if (m_selectedX != -1)
            {
                m_GridModeXInslider.Value = m_Grid[m_selectedX, m_selectedY].X;
            }
            else
            {
                m_GridModeXInslider.IsEnabled = false;
            }
            m_GridModeXPanel.Children.Add(m_GridModeXInslider);
            result.Children.Add(m_GridModeXPanel);

            StackPanel m_GridModeYPanel = new StackPanel();
            m_GridModeYPanel.Orientation = Orientation.Horizontal;
            Label ylabel = new Label();
            ylabel.Content = "y_in";
            ylabel.Width = 100;
            m_GridModeYPanel.Children.Add(ylabel);
            ParameterUpDownSlider GridModeSlider = new ParameterUpDownSlider();
            GridModeSlider.ShowSlider = false;
            GridModeSlider.Width = 200;
            GridModeSlider.DecimalPlaces = 6;
            if (m_selectedX != -1)
            {
                m_GridModeYInslider.Value = m_Grid[m_selectedX, m_selectedY].Y;
            }
            else
            {
                m_GridModeYInslider.IsEnabled = false;
            }
            m_GridModeYPanel.Children.Add(m_GridModeYInslider);
            result.Children.Add(m_GridModeYPanel);

            return result;
        }
        #endregion

        /// <summary>
        /// Fills the identity lattice from the node indexes and m_Grid from two flat arrays of long
        /// values in row-major order, then blends and hands m_GridAdjusted to the input view. Both
        /// arrays need at least GridWidth * GridHeight entries.
        /// </summary>
        private void Load(XmlWrapperArrFix undistorted_to_lens_distorted_output_ld_grid_x, XmlWrapperArrFix undistorted_to_lens_distorted_output_ld_grid_y)
        {
            GridData next_grid = m_model.LdcCore.LdcGrid;
            for (int i = 0; i < next_grid.GridWidth * next_grid.GridHeight; i++)
            {
                // Row-major unpacking: with a width of 33, i = 40 gives column 7, row 1.
                int ix = i % next_grid.GridWidth;
                int iy = i / next_grid.GridWidth;
                // Node index to centred, times-8 coordinates: column 0 gives (0 - 4096) * 8 =
                // -32768, column 16 gives 0, column 32 gives 32768; row 12 gives 0 in y.
                m_NoTransformGrid[ix, iy] = new Point((ix * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - (ICA_VIRTUAL_DOMAIN_WIDTH / 2)) * 8,
                                                      (iy * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - (ICA_VIRTUAL_DOMAIN_HEIGHT / 2)) * 8);

                m_Grid[ix, iy] = new Point(((XmlWrapperArrT<long>)undistorted_to_lens_distorted_output_ld_grid_x).GetValue(i), ((XmlWrapperArrT<long>)undistorted_to_lens_distorted_output_ld_grid_y).GetValue(i));
            }
            SetGridAdjusted();
            InputImageView.SetGrid(m_GridAdjusted);
        }

        /// <summary>
        /// Recomputes every adjusted node as (grid * s + (100 - s) * identity) / 100, with s the
        /// strength rounded to a whole percent; s = 25, grid x 1000 and identity x 200 give (25000
        /// + 15000) / 100 = 400. Point is a struct, so assigning X through the array element
        /// changes the stored node in place.
        /// </summary>
        private void SetGridAdjusted()
        {
            for (int iy = 0; iy < m_Grid.GetLength(1); iy++)
            {
                for (int ix = 0; ix < m_Grid.GetLength(0); ix++)
                {
                    // round for matching m_model.LdcCore.LdcGrid.UndistortedUpscaledToLensDistortedValues[i]; values
                    int strengthRounded = (int)Math.Round((double)StrengthSlider.Value);
                    m_GridAdjusted[ix, iy].X = ((m_Grid[ix, iy].X) * strengthRounded + (100 - strengthRounded) * m_NoTransformGrid[ix, iy].X) / 100;
                    m_GridAdjusted[ix, iy].Y = ((m_Grid[ix, iy].Y) * strengthRounded + (100 - strengthRounded) * m_NoTransformGrid[ix, iy].Y) / 100;
                }
            }
        }

        /// <summary>
        /// Single-node form of the same blend, used after a slider edit so only the changed node is
        /// recomputed.
        /// </summary>
        private void SetGridAdjusted(int x, int y)
        {
            // round for matching m_model.LdcCore.LdcGrid.UndistortedUpscaledToLensDistortedValues[i]; values
            int strengthRounded = (int)Math.Round((double)StrengthSlider.Value);
            m_GridAdjusted[x, y].X = ((m_Grid[x, y].X) * strengthRounded + (100 - strengthRounded) * m_NoTransformGrid[x, y].X) / 100;
            m_GridAdjusted[x, y].Y = ((m_Grid[x, y].Y) * strengthRounded + (100 - strengthRounded) * m_NoTransformGrid[x, y].Y) / 100;
        }

        /// <summary>
        /// Activates per-node editing: refreshes the label and sliders from the selection, or
        /// disables the sliders when none is selected, then shows the grid panel and re-blends the
        /// whole grid, since another mode may have rewritten m_Grid.
        /// </summary>
        private void SetGridMethod()
        {
            m_GridModeSelectedLabel.Content = "Selected coord: x=" + m_selectedX.ToString() + "; y=" + m_selectedY.ToString() + ";";
            if (m_selectedX != -1)
            {
                m_GridModeXInslider.Value = m_Grid[m_selectedX, m_selectedY].X;
                m_GridModeYInslider.Value = m_Grid[m_selectedX, m_selectedY].Y;
            }
            else
            {
                m_GridModeXInslider.IsEnabled = false;
                m_GridModeYInslider.IsEnabled = false;
            }

            CoefSettingsBorder.Child = ViewsPanel[(int)VIEWS.GRID];
            SetGridAdjusted();
            updateGridsView();
        }

        /// <summary>
        /// This writes into the currently selected point. The selection is moved by clicks, not
        /// by hover highlighting.
        /// </summary>
        private void GridMode_ValueChanged_Y(object sender, EventArgs e)
        {
            m_Grid[m_selectedX, m_selectedY].Y = Convert.ToDouble(((ParameterUpDownSlider)sender).Value);
            SetGridAdjusted(m_selectedX, m_selectedY);
            updateGridsView();
        }
        /// <summary>
        /// X counterpart of the Y handler: writes the slider value into the selected node,
        /// re-blends only that node and redraws the overlays.
        /// </summary>
        private void GridMode_ValueChanged_X(object sender, EventArgs e)
        {
            m_Grid[m_selectedX, m_selectedY].X = Convert.ToDouble(((ParameterUpDownSlider)sender).Value);
            SetGridAdjusted(m_selectedX, m_selectedY);
            updateGridsView();
        }
        
        /// <summary>
        /// Shows the radial panel and reruns its handler with null arguments, so m_Grid is rebuilt
        /// from the text already in the box.
        /// </summary>
        private void SetRadialFunctionMethod()
        {
            CoefSettingsBorder.Child = ViewsPanel[(int)VIEWS.RADIAL_FUNC];
            RadialFunctionMethod_TextChanged(null, null);
        }

        /// <summary>
        /// Moves every node along its radius. r is the node's distance from the centre over the
        /// half-diagonal 5120, the expression gives the new radius, and x and y are multiplied by
        /// new radius / r. A parse exception stops the loop with m_Grid partly rewritten and skips
        /// the re-blend.
        /// </summary>
        private void RadialFunctionMethod_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_inputImage == null)
                return;
            try
            {
                string function = m_RadialFuncTextBox.Text;
                double width = ICA_VIRTUAL_DOMAIN_WIDTH / 2;
                double height = ICA_VIRTUAL_DOMAIN_HEIGHT / 2;
                
                for (int iy = 0; iy < m_Grid.GetLength(1); iy++)
                {
                    for (int ix = 0; ix < m_Grid.GetLength(0); ix++)
                    {
                        
                        // Corner node (0, 0) is 5120 from the centre, giving r = 1; the centre
                        // node gives 0.
                        double r = (new Point(width, height) - new Point(ix * GRID_CELL_PIXELS_VIRUTAL_DOMAIN, iy * GRID_CELL_PIXELS_VIRUTAL_DOMAIN)).Length /
                               (new Point(width, height) - new Point(0, 0)).Length;
                        // Avoids dividing by zero at the centre node; its x and y are 0, so it
                        // stays at the centre as long as the expression gives a finite value.
                        if (r == 0) r = 1e-5;
                        double x = ix * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - width;
                        double y = iy * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - height;
                        // Unlike the X/Y mode, x and y here are unscaled centred offsets, and x_c
                        // and y_c are 0.
                        double sourceR = parse_math_expression(function, x, y, 0, 0, r);
                        
                        // A value of 1.02 at the corner turns x = -4096 into -4177.92, stored
                        // below as -33423.36.
                        double outputX = x * (sourceR / r);
                        double outputY = y * (sourceR / r);
                        
                        m_Grid[ix, iy].X = outputX * 8;
                        m_Grid[ix, iy].Y = outputY * 8;
                    }
                }

                SetGridAdjusted();
                updateGridsView();
            }
            catch
            {
                setErrorMessage("bad string");
            }
        }



        /// <summary>
        /// Shows the X/Y panel and reruns both handlers, so each component is rebuilt from its
        /// current text.
        /// </summary>
        private void SetXYFuncMethod()
        {
            CoefSettingsBorder.Child = ViewsPanel[(int)VIEWS.XY_FUNC];
            XYFunc_TextChanged_Y(null, null);
            XYFunc_TextChanged_X(null, null);
        }
        /// <summary>
        /// Rewrites only the x component of every node from the X expression. x and y are the
        /// node's centred, times-8 coordinates and r their length, and the result is stored without
        /// further scaling. With the default text, column 0 (x = -32768) becomes -65548.
        /// </summary>
        private void XYFunc_TextChanged_X(object sender, TextChangedEventArgs e)
        {
            if (m_inputImage == null)
                return;
            try
            {
                string functionX = m_XYFuncTexBoxX.Text;
                double width = ICA_VIRTUAL_DOMAIN_WIDTH / 2;
                double height = ICA_VIRTUAL_DOMAIN_HEIGHT / 2;

                for (int iy = 0; iy < m_Grid.GetLength(1); iy++)
                {
                    for (int ix = 0; ix < m_Grid.GetLength(0); ix++)
                    {
                        double x = (ix * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - width) * 8;
                        double y = (iy * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - height) * 8;
                        double r = new Vector(x, y).Length;
                        double outputX = parse_math_expression(functionX, x, y, 0, 0, r);

                        m_Grid[ix, iy].X = outputX;
                    }
                }

                SetGridAdjusted();
                updateGridsView();
            }
            catch
            {
                setErrorMessage("bad string in X");
            }
        }
        /// <summary>
        /// Y counterpart: rewrites only the y component from the Y expression, with the same
        /// inputs.
        /// </summary>
        private void XYFunc_TextChanged_Y(object sender, TextChangedEventArgs e)
        {
            if (m_inputImage == null)
                return;
            try
            {
                string functionY = m_XYFuncTexBoxY.Text;

                double width = ICA_VIRTUAL_DOMAIN_WIDTH / 2;
                double height = ICA_VIRTUAL_DOMAIN_HEIGHT / 2;

                for (int iy = 0; iy < m_Grid.GetLength(1); iy++)
                {
                    for (int ix = 0; ix < m_Grid.GetLength(0); ix++)
                    {
                        double x = (ix * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - width) * 8;
                        double y = (iy * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - height) * 8;
                        double r = new Vector(x, y).Length;
                        double outputY = parse_math_expression(functionY, x, y, 0, 0, r);

                        m_Grid[ix, iy].Y = outputY;
                    }
                }

                SetGridAdjusted();
                updateGridsView();
            }
            catch
            {
                setErrorMessage("bad string in Y");
            }
        }

        private void SetRadialLUTMethod()
        {
            CoefSettingsBorder.Child = ViewsPanel[(int)VIEWS.RADIAL_LUT];
            RadialLUTSlider_ValueChanged(null, null);

        }

        /// <summary>
        /// Linear interpolation between (x0, y0) and (x1, y1), extrapolating outside the interval;
        /// a zero-width interval returns the mean of y0 and y1 instead of dividing by zero.
        /// Example: x = 0.3 on (0.25, 0.2)-(0.3125, 0.3) gives 0.2 + 0.05 * 0.1 / 0.0625 = 0.28.
        /// </summary>
        private double interpolate(double x, double x0, double x1, double y0, double y1)
        {
            if (x1 - x0 == 0)
            {
                return (y0 + y1) / 2;
            }
            return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
        }

        /// <summary>
        /// Piecewise-linear lookup: walks to the first segment whose right end is at least x,
        /// stopping at the last segment, so x beyond either end is extrapolated from the end
        /// segment. The walk assumes xs is ascending. With xs = i / 16 and x = 0.3 it stops at ptr
        /// 4, the segment 0.25 to 0.3125.
        /// </summary>
        private double interpolate(double x, double[] xs, double[] ys)
        {
            int ptr = 0;
            while(ptr < xs.Length - 2 && x > xs[ptr + 1])
            {
                ptr++;
            }
            return interpolate(x, xs[ptr], xs[ptr + 1], ys[ptr], ys[ptr + 1]);
        }

        /// <summary>
        /// Reads the table from the LUT panel, then moves every node radially. r is the node's
        /// distance from the centre over the half-diagonal, the table maps it to a new radius, and
        /// x and y are scaled by new / old radius and multiplied by 8. With the initial identity
        /// table every node lands on its identity lattice position.
        /// </summary>
        public void RadialLUTSlider_ValueChanged(object sender, EventArgs e)
        {
            if (m_inputImage == null)
                return;

            // Relies on the layout from ConstructRadialLutPanel: the Grid is the panel's first
            // child, row 1 holds output radii, row 2 input radii, and entry i sits in column i +
            // 1.
            Grid sliders_grid = (Grid)ViewsPanel[(int)VIEWS.RADIAL_LUT].Children[0];

            double[] r_output_values = new double[RADIAL_LUT_NUM_ELEMENTS];
            double[] r_input_values = new double[RADIAL_LUT_NUM_ELEMENTS];

            for(int i = 0; i < RADIAL_LUT_NUM_ELEMENTS; i++)
            {
                r_output_values[i] = ((ParameterUpDownSlider)GridExtension.GetChild(sliders_grid, 1, i + 1)).Value;
                r_input_values[i] = ((ParameterUpDownSlider)GridExtension.GetChild(sliders_grid, 2, i + 1)).Value;
            }
            // Half-diagonal: sqrt(4096^2 + 3072^2) = 5120.
            double max_r = Math.Sqrt(Math.Pow(ICA_VIRTUAL_DOMAIN_WIDTH / 2, 2d) + Math.Pow(ICA_VIRTUAL_DOMAIN_HEIGHT / 2, 2));
            for (int iy = 0; iy < m_Grid.GetLength(1); iy++)
            {
                for (int ix = 0; ix < m_Grid.GetLength(0); ix++)
                {
                    double x = ix * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - (ICA_VIRTUAL_DOMAIN_WIDTH/2);
                    double y = iy * GRID_CELL_PIXELS_VIRUTAL_DOMAIN - (ICA_VIRTUAL_DOMAIN_HEIGHT/2);
                    double r = new Vector(x, y).Length / max_r;
                    // The centre node has no direction to scale along, so it is pinned to the
                    // origin.
                    if(r == 0)
                    {
                        m_Grid[ix, iy].X = 0;
                        m_Grid[ix, iy].Y = 0;
                        continue;
                    }

                    // The output-radius row supplies the sample positions and the input-radius row
                    // supplies the values.
                    double newR = interpolate(r, r_output_values, r_input_values);

                    double coeff = newR / r;
                    m_Grid[ix, iy].X = x * coeff * 8;
                    m_Grid[ix, iy].Y = y * coeff * 8;
                }
            }
            SetGridAdjusted();
            updateGridsView();
        }

        /// <summary>
        /// Clears the settings area, then activates the mode whose VIEWS value equals the selected
        /// index; any other index, such as -1, leaves the area empty.
        /// </summary>
        private void MethodComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CoefSettingsBorder.Child = null;

            if (MethodComboBox.SelectedIndex == (int)VIEWS.GRID)
            {
                SetGridMethod();
            }
            else if (MethodComboBox.SelectedIndex == (int)VIEWS.RADIAL_FUNC)
            {
                SetRadialFunctionMethod();
            }
            else if (MethodComboBox.SelectedIndex == (int)VIEWS.XY_FUNC)
            {
                SetXYFuncMethod();
            }
            else if(MethodComboBox.SelectedIndex == (int)VIEWS.RADIAL_LUT)
            {
                SetRadialLUTMethod();
            }
        }

        /// <summary>
        /// Updates the strength label, then re-blends all nodes and redraws the overlays; the
        /// preview image is not rebuilt here.
        /// </summary>
        private void StrenghSlider_ValueChanged(object sender, EventArgs e)
        {
            CurrentStrenghLabel.HorizontalAlignment = HorizontalAlignment.Stretch;
            StrengthSlider.Height = 22;
            // Convert.ToInt32 and the Math.Round in SetGridAdjusted both round halves to even, so
            // the label matches the strength used: 12.5 shows and uses 12.
            CurrentStrenghLabel.Content = "Current strength value: " + Convert.ToInt32(StrengthSlider.Value) + "%";
            
            SetGridAdjusted();
            updateGridsView();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Handles a click on the preview view: stores the node, marks it in both views, and loads
        /// its coordinates into the per-node sliders. A -1 index leaves the sliders unchanged but
        /// still updates the label.
        /// </summary>
        private void InputImageView_GridPointSelected(object sender, IcaImageView.GridPointSelectedEventArgs args)
        {

            m_selectedX = args.ix;
            m_selectedY = args.iy;
            
            InputImageView.SetSelectedGridIndex(m_selectedX, m_selectedY);
            PreviewImageView.SetSelectedGridIndex(m_selectedX, m_selectedY);
            
            if (m_selectedX != -1)
            { 
                m_GridModeXInslider.IsEnabled = true;
                m_GridModeYInslider.IsEnabled = true;
                m_GridModeYInslider.Value = m_Grid[m_selectedX, m_selectedY].Y;
                m_GridModeXInslider.Value = m_Grid[m_selectedX, m_selectedY].X;
            }
            
            m_GridModeSelectedLabel.Content = String.Format("Selected coord: x={0}; y={1};", m_selectedX, m_selectedY);
            updateGridsView();
        }

        /// <summary>
        /// Hover only marks the node in both views; it never changes m_selectedX or m_selectedY, so
        /// the sliders keep editing the clicked node.
        /// </summary>
        private void InputImageView_GridPointHighlighted(object sender, IcaImageView.GridPointSelectedEventArgs args)
        {

            int highlightedX = args.ix;
            int highlightedY = args.iy;
            
            InputImageView.SetHighlightedGridIndex(highlightedX, highlightedY);
            PreviewImageView.SetHighlightedGridIndex(highlightedX, highlightedY);

            updateGridsView();
        }

        /// <summary>
        /// Builds a warped copy of the origin image. Each output pixel bilinearly interpolates the
        /// four surrounding grid nodes to get a source position and copies the nearest source
        /// sample. Luma is sampled per pixel and the two chroma planes at half resolution in both
        /// directions.
        /// </summary>
        private static ChromatixImageData createGridManipulatedImageData(ChromatixImageData origin, Point[,] grid_in_virtual_domain, ChromatixImage parent)
        {
            Point[,] gridCoordinates = new Point[grid_in_virtual_domain.GetLength(0), grid_in_virtual_domain.GetLength(1)];
            for (int iy = 0; iy < grid_in_virtual_domain.GetLength(1); iy++)
            {
                for (int ix = 0; ix < grid_in_virtual_domain.GetLength(0); ix++)
                {
                    // Centred times-8 coordinates to crop pixels: x = -32768 gives -0.5 * width +
                    // 0.5 * width = 0, x = 0 the middle column, and x = 32768 the full width.
                    gridCoordinates[ix, iy] = new Point(grid_in_virtual_domain[ix, iy].X / (ICA_VIRTUAL_DOMAIN_WIDTH*8) * origin.ChannelCropWidth + (0.5 * origin.ChannelCropWidth),
                                                        grid_in_virtual_domain[ix, iy].Y / (ICA_VIRTUAL_DOMAIN_HEIGHT*8) * origin.ChannelCropHeight + (0.5 * origin.ChannelCropHeight));

                }
            }

            // create image version with applied grids
            ImageDataFormat newFormat = origin.Format;
            int newWidth = origin.ChannelCropWidth;
            int newHeight = origin.ChannelCropHeight;
            // Pixels per grid cell; with a crop width of 4000 and 33 columns it is 3999 / 32 =
            // 124.96875.
            double xScaleFactor = ((double)newWidth - 1) / (gridCoordinates.GetLength(0) - 1);
            double yScaleFactor = ((double)newHeight - 1) / (gridCoordinates.GetLength(1) - 1);
            ushort[] newCh0 = new ushort[newWidth * newHeight * 2];
            ushort[] newCh1 = new ushort[(newWidth * newHeight)/4];
            ushort[] newCh2 = new ushort[(newWidth * newHeight) / 4];
            // The last row and column of output pixels are not visited and keep their zero values.
            for (int iy = 0; iy < newHeight - 1; iy++)
            {
                for (int ix = 0; ix < newWidth - 1; ix++)
                {
                    int idx = iy * newWidth + ix;
                    Point currentPoint = new Point(ix, iy);

                    // Cell containing the pixel, clamped so its right and bottom nodes exist; with
                    // the scale above, pixel x 200 falls in cell 1.
                    int sectionNumberX = (int)Math.Min(Math.Floor(ix / xScaleFactor), gridCoordinates.GetLength(0) - 2);
                    int sectionNumberY = (int)Math.Min(Math.Floor(iy / yScaleFactor), gridCoordinates.GetLength(1) - 2);

                    Point p00 = gridCoordinates[sectionNumberX, sectionNumberY];
                    Point p01 = gridCoordinates[sectionNumberX + 1, sectionNumberY];
                    Point p10 = gridCoordinates[sectionNumberX, sectionNumberY + 1];
                    Point p11 = gridCoordinates[sectionNumberX + 1, sectionNumberY + 1];

                    // Position inside the cell from 0 to 1; pixel 200 gives (200 - 124.97) /
                    // 124.97 ≈ 0.60.
                    double horizontalAlpha = (ix - sectionNumberX * xScaleFactor) / xScaleFactor;
                    double verticalAlpha = (iy - sectionNumberY * yScaleFactor) / yScaleFactor;

                    double horisontalBetweenTopVal = WEIGHTED_AVG(p00.X, p01.X, horizontalAlpha);
                    double horisontalBetweenBottomVal = WEIGHTED_AVG(p10.X, p11.X, horizontalAlpha);

                    double pointResultX = WEIGHTED_AVG(horisontalBetweenTopVal, horisontalBetweenBottomVal, verticalAlpha);

                    horisontalBetweenTopVal = WEIGHTED_AVG(p00.Y, p01.Y, horizontalAlpha);
                    horisontalBetweenBottomVal = WEIGHTED_AVG(p10.Y, p11.Y, horizontalAlpha);

                    double pointResultY = WEIGHTED_AVG(horisontalBetweenTopVal, horisontalBetweenBottomVal, verticalAlpha);

                    // The interpolated source position is rounded and clamped into the crop, so
                    // sampling is nearest-neighbour.
                    int resultX = (int)Math.Max(0, Math.Min(newWidth - 1, Math.Round(pointResultX)));
                    int resultY = (int)Math.Max(0, Math.Min(newHeight - 1, Math.Round(pointResultY)));
                    int index = resultY * newWidth + resultX;
                    if(index > origin.Ch0Data.Length || index < 0)
                    {
                        continue;
                    }
                    newCh0[idx] = origin.Ch0Data[index];
                    // Chroma index in the half-width plane, one sample per 2 by 2 block; if it
                    // fails its range test, the chroma write is skipped while the luma write above
                    // stays.
                    index = (resultY / 2) * (newWidth / 2) + resultX / 2;
                    if(index > origin.Ch1Data.Length || index < 0)
                    {
                        continue;
                    }
                    // idx is reused for the output chroma plane, so the pixels of one 2 by 2 block
                    // write the same chroma entry and the last one visited wins.
                    idx = (iy / 2) * newWidth / 2 + ix / 2;
                    newCh1[idx] = origin.Ch1Data[index];
                    newCh2[idx] = origin.Ch2Data[index];
                }
            }

            return new ChromatixImageData(parent, newWidth, newHeight, 10, newFormat, newCh0, newCh1, newCh2);
        }

        /// <summary>
        /// Builds a fresh preview image from the first frame of the loaded image, warped through
        /// m_GridAdjusted, and shows it; without a loaded image it does nothing.
        /// </summary>
        private void updatePreview()
        {
            if (m_inputImage != null)
            {
                m_previewImage = new ChromatixImage(ImageFileFormat.SSTP, ColorTemperature.X5400);
                var previewData = createGridManipulatedImageData(m_inputImage.First, m_GridAdjusted, m_previewImage);
                m_previewImage.AddImage(previewData, -1);
                
                PreviewImageView.ImageData = m_previewImage?.First;
                updateGridsView();
            }
        }

        /// <summary>
        /// Redraws the overlays: the input view shows the adjusted grid and the preview view the
        /// identity lattice. The preview is already warped so the adjusted nodes land on lattice
        /// positions. Grid edits call this rather than updatePreview, so the preview image itself
        /// can lag behind.
        /// </summary>
        private void updateGridsView()
        {
            // Guards against calls made before InitializeComponent has assigned the named
            // elements.
            if (ShowGridCheckox == null)
                return;
            // IsChecked is a nullable bool; only an explicit false hides the input overlay, while
            // the preview overlay needs an explicit true.
            if (ShowGridCheckox.IsChecked == false)
            {
                InputImageView.SetGrid(null);
            }
            else
            {
                InputImageView.SetGrid(m_GridAdjusted);
            }
            if (PreviewShowGridCheckox.IsChecked == true)
            {
                PreviewImageView.SetGrid(m_NoTransformGrid);
            }
            else
            {
                PreviewImageView.SetGrid(null);
            }
        }

        private void setErrorMessage(string v)
        {
        }

        /// <summary>
        /// Linear blend: A = 0 gives v1, A = 1 gives v2, and A = 0.25 between 10 and 20 gives 12.5.
        /// </summary>
        private static double WEIGHTED_AVG(double v1, double v2, double A)
        { return v1 + A * (v2 - v1); }


        /// <summary>
        /// Evaluates an expression by text substitution. It pastes x_c, y_c, x, y and r as
        /// fixed-point invariant-culture numbers, folds double minus signs, evaluates the bracketed
        /// part, expands a ** b with Math.Pow, and passes the rest to DataTable.Compute. Any
        /// failure goes to setErrorMessage and is rethrown to the caller.
        /// </summary>
        private double parse_math_expression(string expression, double x, double y, double x_c, double y_c, double r)
        {
            string originExpression = expression;
            string afterVarSub = "";
            string afterBracketsSub = "";
            string afterParseExpression = "";
            try
            {
                // x_c and y_c must be replaced before the bare x and y, because those patterns
                // match every x or y character, including the one in x_c.
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"(?<var>x_c)", match => x_c.ToString("F8", CultureInfo.InvariantCulture));
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"(?<var>y_c)", match => y_c.ToString("F8", CultureInfo.InvariantCulture));
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"(?<var>x)", match => x.ToString("F8", CultureInfo.InvariantCulture));
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"(?<var>y)", match => y.ToString("F8", CultureInfo.InvariantCulture));
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"(?<var>r)", match => r.ToString("F8", CultureInfo.InvariantCulture));
                afterVarSub = expression;
                // A negative value pasted after a minus gives text such as 2--5.00000000, which
                // becomes 2+5.00000000.
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"-\s*-", match => "+"); // "--" => "+"
                // The greedy pattern spans from the first ( to the last ), so all brackets form
                // one match, which DataTable.Compute evaluates and its value replaces. Example:
                // (-32768.00000000-0.00000000)*2 + 0.00000000-12 becomes the computed value of the
                // bracket followed by *2 + 0.00000000-12.
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"(?<arg>\(.*\))", match => Convert.ToString(new DataTable().Compute(match.Groups["arg"].Value, null), CultureInfo.InvariantCulture));
                afterBracketsSub = expression;
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"-\s*-", match => "+"); // "--" => "+"
                // The DataTable expression syntax has no power operator, so a ** b is expanded
                // here. Both sides must already be plain numbers, which is why brackets are
                // collapsed first, and the result is pasted with a leading + sign.
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"(?<left_arg>[+-]*[0-9]*\.[0-9]+|[0-9]+)\*\*(?<right_arg>[+-]*[0-9]*\.[0-9]+|[0-9]+)", match => "+" + Math.Pow(Convert.ToDouble(match.Groups["left_arg"].Value, CultureInfo.InvariantCulture), Convert.ToDouble(match.Groups["right_arg"].Value, CultureInfo.InvariantCulture)).ToString("F8", CultureInfo.InvariantCulture));
                expression = System.Text.RegularExpressions.Regex.Replace(expression, @"-\s*-", match => "+"); // "--" => "+"
                afterParseExpression = expression;
                // What is left must be plain arithmetic for DataTable.Compute.
                return Convert.ToDouble(new DataTable().Compute(expression, null));

            }
            catch(Exception e)
            {
                setErrorMessage("ErrorParsing expression: " + originExpression);
                throw e;
            }
        }

        /// <summary>
        /// Loads an image through the ChromatixImage dialog, and a null result leaves the state
        /// unchanged. The grid is not recomputed on load, so the preview uses whatever
        /// m_GridAdjusted holds. The function modes refill only when their text or sliders change
        /// or the mode is reselected.
        /// </summary>
        private void DebugLoadImageButton_Click(object sender, RoutedEventArgs e)
        {
            ColorTemperature colorTemperature;
            string filepath;

            var image = ChromatixImage.Load("Load ICA image", (SensorData)null, ImageFileFormat.SSTP, false, out colorTemperature, out filepath);

            if (image == null)
                return;
            m_inputImage = image;

            InputImageView.ImageData = image.First;

            updatePreview();

            updateGridsView();
        }

        /// <summary>
        /// Rebuilds the preview from the current m_GridAdjusted, picking up grid edits made since
        /// the last build.
        /// </summary>
        private void DebugRunGrid_Click(object sender, RoutedEventArgs e)
        {
            updatePreview();
        }

        private void PreviewShowGridCheckox_Checked(object sender, RoutedEventArgs e)
        {
            updateGridsView();
        }

        /// <summary>
        /// InputImageView may still be unassigned when this fires during initialisation; the choice
        /// matches updateGridsView for the input view, with a null IsChecked counting as shown.
        /// </summary>
        private void ShowGridCheckox_Checked(object sender, RoutedEventArgs e)
        {
            if (InputImageView == null)
                return;
            InputImageView.SetGrid( ShowGridCheckox.IsChecked == false ? null : m_GridAdjusted);
        }
    }
}
