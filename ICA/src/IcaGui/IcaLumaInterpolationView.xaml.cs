/*
 * Edits a 48-slot luma interpolation table, where 4096 means 1.0, and writes it back to the
 * model's three interpolation LUTs. Load unpacks the LUTs into m_Transform. The method combo then
 * picks custom (per-slot editors), bilinear (a fixed ramp) or bicubic (a B/C formula), and each of
 * these rewrites m_Transform. UpdateGui extends m_Transform into the 64-entry m_interpFunc and
 * plots it mirrored. Save packs m_Transform plus m_interpFunc[48] back into the LUTs, so it
 * depends on UpdateGui having run first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using DataViewModel.Controls;
using DataModel.ISPCode;
using IcaCore;
using Rainbow;

namespace IcaGui
{
    /// <summary>
    /// Interaction logic for IcaLumaInterpolationView.xaml
    /// </summary>
    public partial class IcaLumaInterpolationView : SingletonDialog
    {
        /// <summary>
        /// Slot i sits at offset i/32, so the 48 slots span offsets 0 to 47/32.
        /// </summary>
        private const int TRANSFORM_NUM_COEF = 48;
        /// <summary>
        /// Sixteen slots per LUT and per row of the custom editor; three rows cover all 48 slots.
        /// </summary>
        private const int VIEW_COEF_PER_LINE = 16;
        private readonly ICAISPModel m_model;

        /// <summary>
        /// Editable slots in 4096-per-unit fixed point; every mode writes here and Save reads it.
        /// </summary>
        double[] m_Transform = new double[TRANSFORM_NUM_COEF];
        /// <summary>
        /// Holds m_Transform plus the derived slots 48..63 built by UpdateGui; used for the graph
        /// and for LUT 2 entry 0.
        /// </summary>
        double[] m_interpFunc = new double[64];

        public IcaLumaInterpolationView(ICAISPModel model)
            : base(SizeToContent.Manual)
        {
            // InitializeComponent must come first because Load sets MethodComboBox, which exists
            // only once the XAML is built.
            this.InitializeComponent();
            this.m_model = model;
            this.Load();
        }

        private void Load()
        {
            ICACore icaCore = m_model.ICARegionData;

            // With no region data the arrays stay all zero.
            if (icaCore == null)
                return;

            // Slot 0 is derived rather than read: lut0[0] = 1024 gives 4096 - 2048 = 2048.
            m_Transform[0] = (4096 - icaCore.opg_interpolation_lut_0_tab_0_opg_interpolation_lut_0.GetValue(0) * 2);
            for (int i = 1; i < VIEW_COEF_PER_LINE; i++)
            {
                m_Transform[i] = icaCore.opg_interpolation_lut_1_tab_0_opg_interpolation_lut_1.GetValue(i);
            }
            // Slots 1..15 come from lut1[1..15], and slot 16 comes from lut1[0].
            m_Transform[VIEW_COEF_PER_LINE] = icaCore.opg_interpolation_lut_1_tab_0_opg_interpolation_lut_1.GetValue(0);
            
            for (int i = 0; i < VIEW_COEF_PER_LINE - 1; i++)
            {
                // Slots 17..31 take LUT 2 in reverse: i = 0 reads lut2[15] into slot 17, and i =
                // 14 reads lut2[1] into slot 31.
                m_Transform[(VIEW_COEF_PER_LINE + 1) + i] = icaCore.opg_interpolation_lut_2_tab_0_opg_interpolation_lut_2.GetValue(VIEW_COEF_PER_LINE - i - 1);
            }
            for (int i = 0; i < VIEW_COEF_PER_LINE; i++)
            {
              m_Transform[(2 * VIEW_COEF_PER_LINE) + i] = icaCore.opg_interpolation_lut_0_tab_0_opg_interpolation_lut_0.GetValue(i);
            }
            // Type 1 shows as bilinear and every other value as custom, so index 2 (bicubic) is
            // never restored from the model.
            if (icaCore.y_interpolation_type.Value == 1)
            {
                MethodComboBox.SelectedIndex = 1;
            }
            else // custom
            {
                MethodComboBox.SelectedIndex = 0;
            }
        }

        private void Save()
        {
            ICACore icaCore = m_model.ICARegionData;
            if (icaCore == null)
                return;

            // Any index other than 1, bicubic included, is stored as type 0 together with its
            // computed slots.
            if (MethodComboBox.SelectedIndex == 1) // bilinear
            {
                icaCore.y_interpolation_type.Value = 1;
            }
            else //custom
            {
                icaCore.y_interpolation_type.Value = 0;
            }

            for (int i = 0; i < VIEW_COEF_PER_LINE; i++)
            {
                // Convert.ToInt32 rounds to nearest with halves to even, so 2662.4 stores 2662 and
                // 2048.5 stores 2048.
                icaCore.opg_interpolation_lut_0_tab_0_opg_interpolation_lut_0[i] = Convert.ToInt32(m_Transform[2 * VIEW_COEF_PER_LINE + i]).ToString();
            }
            // Slot 0 is not written back; Load rebuilds it from lut0[0].
            icaCore.opg_interpolation_lut_1_tab_0_opg_interpolation_lut_1[0] = Convert.ToInt32(m_Transform[VIEW_COEF_PER_LINE]).ToString();
            for (int i = 1; i < VIEW_COEF_PER_LINE; i++)
            {
                icaCore.opg_interpolation_lut_1_tab_0_opg_interpolation_lut_1[i] = Convert.ToInt32(m_Transform[i]).ToString();
            }
            // This entry comes from the derived m_interpFunc[48], which is set only in UpdateGui.
            icaCore.opg_interpolation_lut_2_tab_0_opg_interpolation_lut_2[0] = Convert.ToInt32(m_interpFunc[TRANSFORM_NUM_COEF]).ToString();
            for (int i = 0; i < VIEW_COEF_PER_LINE - 1; i++)
            {
                // Mirrors the reversed read in Load, so slot 17 goes to lut2[15] and slot 31 to
                // lut2[1].
                icaCore.opg_interpolation_lut_2_tab_0_opg_interpolation_lut_2[VIEW_COEF_PER_LINE - i - 1] = Convert.ToInt32(m_Transform[(VIEW_COEF_PER_LINE + 1) + i]).ToString();
            }
        }

        private void SetCustomMode()
        {
            //slider
            Grid grid = new Grid();

            // Column 0 holds the row caption and columns 1..16 hold one slot each; every slot row
            // uses three grid rows: offsets, editors, then a 10-pixel spacer.
            int lines = 3;
            for (int i = 0; i <= VIEW_COEF_PER_LINE; i++)
            {
                ColumnDefinition column = new ColumnDefinition();
                column.Width = new GridLength(0, GridUnitType.Auto);
                grid.ColumnDefinitions.Add(column);
            }
            for (int i = 0; i < lines; i++)
            {
                RowDefinition row = new RowDefinition();
                row.Height = new GridLength(0, GridUnitType.Auto);
                grid.RowDefinitions.Add(row);

                row = new RowDefinition();
                row.Height = new GridLength(0, GridUnitType.Auto);
                grid.RowDefinitions.Add(row);

                row = new RowDefinition();
                row.Height = new GridLength(10);
                grid.RowDefinitions.Add(row);

                Label label1 = new Label();
                label1.Content = "coeff";
                label1.Margin = new System.Windows.Thickness(5);
                Grid.SetRow(label1, i * 3 + 1);
                Grid.SetColumn(label1, 0);
                grid.Children.Add(label1);

                //create 16 for one list
                for (int y = 0; y < VIEW_COEF_PER_LINE; y++)
                {
                    // x is the slot index; for example, row 1, column 5 gives 16·1 + 5 = 21.
                    int x = VIEW_COEF_PER_LINE * i + y;

                    Label label = new Label();
                    label.Width = 60;
                    // Shows the slot's offset x/32, so slot 16 reads 0.5.
                    label.Content = (x * 1.5) / TRANSFORM_NUM_COEF;
                    label.Margin = new System.Windows.Thickness(5);
                    Grid.SetRow(label, i * 3);
                    Grid.SetColumn(label, y + 1);
                    grid.Children.Add(label);

                    ParameterUpDownSlider p = new ParameterUpDownSlider();
                    p.ShowSlider = false;
                    p.Width = 75;
                    // These limits are in display units of 1.0, not raw table values.
                    p.Minimum = -8192; 
                    p.Maximum = 8192; 
                    p.DecimalPlaces = 3;
                    p.Margin = new System.Windows.Thickness(5);
                    if (m_Transform[x] != 0)
                    {
                        // Editors show slots divided by 4096, so a stored 2048 appears as 0.5.
                        p.Value = m_Transform[x] / 4096;
                    }
                    else
                    {
                        p.Value = 0;
                    }
                    p.SmallChange = 0.1;
                    p.LargeChange = 0.1;
                    // The handler parses the slot index back out of this name, so the prefix and
                    // the number must stay.
                    p.Name = "COEF_" + x;
                    p.ValueChanged += new EventHandler(Coef_slider_ValueChanged);                                      
                    Grid.SetRow(p, i * 3 + 1);
                    Grid.SetColumn(p, y + 1);
                    grid.Children.Add(p);
                }
            }

            CoefSettingsBorder.Child = grid;
        }

        /// <summary>
        /// Sets a linear ramp from 1 at slot 0 down to 1/31·32 at slot 31, with zeros after. These
        /// values are scaled by 4096, like bicubic and custom.
        /// </summary>
        private void SetBilinearMode()
        {
            // Removes any editor. Slot 16 gets 2048, slot 31 gets 128, and slots 32..47 are zero.
            CoefSettingsBorder.Child = null;
            for (int i = 0; i < TRANSFORM_NUM_COEF; i++)
            {
                if (i < 32)
                    m_Transform[i] = (1 - (i * 1d) / 32d) * 4096;
                else
                    m_Transform[i] = 0;
            }
        }

        private void SetBicubicMode()
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Vertical;

            System.Drawing.Bitmap bitmap = RainbowImage.CopyResourceToImage("ICA.Resources.BicubicFormula.bmp", this.GetType().Assembly);
            Image image = new Image();
            image.Source = RainbowImage.SourceFromBitmap(bitmap);
            image.Margin = new Thickness(5);
            panel.Children.Add(image);

            StackPanel panel1 = new StackPanel();
            panel1.Orientation = Orientation.Horizontal;

            Label label1 = new Label();
            label1.Content = "B = ";
            label1.Margin = new Thickness(5);
            label1.VerticalAlignment = VerticalAlignment.Center;
            panel1.Children.Add(label1);

            RalnoZa.ParameterUpDownSlider p1 = new RalnoZa.ParameterUpDownSlider();
            p1.ShowSlider = false;
            p1.Width = 150;
            p1.Margin = new Thickness(0, 5, 5, 5);
            p1.DecimalPlaces = 3;
            // Value is assigned before ValueChanged is hooked, so setting the initial value does
            // not start a recalculation.
            p1.Value = m_B;
            p1.Name = "B";
            p1.ValueChanged += new EventHandler(Coef_slider_ValueChanged);
            p1.Minimum = -99.99;
            p1.Maximum = 99.99;
            panel1.Children.Add(p1);

            panel.Children.Add(panel1);

            
            StackPanel panel2 = new StackPanel();
            panel2.Orientation = Orientation.Horizontal;

            Label label2 = new Label();
            label2.Content = "C = ";
            label2.Margin = new Thickness(5);
            label2.VerticalAlignment = VerticalAlignment.Center;
            panel2.Children.Add(label2);

            RalnoZa.ParameterUpDownSlider p2 = new RalnoZa.ParameterUpDownSlider();
            p2.ShowSlider = false;
            p2.Width = 150;
            p2.Margin = new Thickness(0, 5, 5, 5);
            p2.DecimalPlaces = 3;
            p2.Value = m_C;
            p2.Name = "C";
            p2.ValueChanged += new EventHandler(Coef_slider_ValueChanged);
            p2.Minimum = -99.99;
            p2.Maximum = 99.99;
            panel2.Children.Add(p2);

            panel.Children.Add(panel2);

            CoefSettingsBorder.Child = panel;

            // Uses the retained m_B and m_C, which persist across mode switches while the dialog
            // is open but are never written to the model.
            CalcBicubic();
        }

        double m_B = 0;
        double m_C = 1.2;

        /// <summary>
        /// Fills all 48 slots from the Mitchell–Netravali cubic at x = i/32, using the inner piece
        /// below 1 and the outer piece from 1 on, and scales by 4096. With B = 0 and C = 1.2, slot
        /// 0 gives 6/6 → 4096, slot 16 gives 3.9/6 → 2662.4, and slot 32 gives 0.
        /// </summary>
        private void CalcBicubic()
        {
            double B = m_B;
            double C = m_C;

            for (int i = 0; i < TRANSFORM_NUM_COEF; i++)
            {
                double x = i / 32d;

                double f1 = (12 - 9 * B - 6 * C) * System.Math.Pow(x, 3) + (-18 + 12 * B + 6 * C) * System.Math.Pow(x, 2) + (6 - 2 * B);
                double f2 = (-B - 6 * C) * System.Math.Pow(x, 3) + (6 * B + 30 * C) * System.Math.Pow(x, 2) + (-12 * B - 48 * C) * x + (8 * B + 24 * C);

                if (x < 1)
                {
                    m_Transform[i] = f1 / 6;
                }
                else
                {
                    m_Transform[i] = f2 / 6;
                }
                m_Transform[i] = m_Transform[i] * (1 << 12);
            }
        }

        private void Coef_slider_ValueChanged(object sender, EventArgs e)
        {
            ParameterUpDownSlider s = (ParameterUpDownSlider)sender;

            // COEF must be tested before C, because COEF names also start with C.
            if (s.Name.StartsWith("COEF"))
            {
                // Splitting COEF_21 on the underscore yields 21; the display value is scaled back
                // by 4096.
                m_Transform[Convert.ToInt32(s.Name.Split("_".ToCharArray())[1])] = s.Value * 4096;
            }
            else if(s.Name.StartsWith("B"))
            {
                m_B = s.Value;
                CalcBicubic();
            }
            else if (s.Name.StartsWith("C"))
            {
                m_C = s.Value;
                CalcBicubic();
            }
            // Each change redraws the graph and refreshes the derived slots that Save needs.
            UpdateGui();                   
        }

        /// <summary>
        /// While set, a further UpdateGui call returns at once.
        /// </summary>
        bool mIsUpdatingGUI = false;
        private void MethodComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is custom, 1 is bilinear and anything else is bicubic; custom builds its
            // editors from the current table, so switching from bilinear seeds them with the ramp.
            if (MethodComboBox.SelectedIndex == 0) //custom
            {
                SetCustomMode();
            }
            else if (MethodComboBox.SelectedIndex == 1) //bilinear
            {
                SetBilinearMode();
            }
            else
            {
                SetBicubicMode();
            }
            UpdateGui();
        }

        private void UpdateGui()
        {
            if (mIsUpdatingGUI) return;
            mIsUpdatingGUI = true;

            for (int i = 0; i < TRANSFORM_NUM_COEF; i++)
            {
                m_interpFunc[i] = m_Transform[i];
            }

            // Slot 48 is 2048 minus slot 16; a slot 16 of 2048 gives 0.
            m_interpFunc[TRANSFORM_NUM_COEF] = (4096 - m_interpFunc[VIEW_COEF_PER_LINE] * 2) / 2;

            for (int i = 0; i < 15; i++)
            {
                // Each derived slot 49+i makes slots 15-i, 17+i, 47-i and itself sum to 4096; with
                // the bilinear ramp, slot 49 = 4096 - (2176 + 1920 + 0) = 0.
                m_interpFunc[49 + i] = 4096 - (m_interpFunc[15 - i] + m_interpFunc[17 + i] + m_interpFunc[47 - i]);
            }

            DrawGraph();
            mIsUpdatingGUI = false;
        }

        private void DrawGraph()
        {
            // The first 64 points run m_interpFunc backwards from slot 63 and the next 64 run
            // forwards from slot 0, which mirrors the curve about its centre; x spans 0 to about
            // 4.23, and y is back in units of 1.0.
            float[] x = new float[128];
            float[] y = new float[128];

            for (int i = 0; i < 128; ++i)
            {
                x[i] = i / 30.03125f;
                if (i < 64)
                    y[i] = (float)m_interpFunc[63 - i] / 4096;
                else
                    y[i] = (float)m_interpFunc[i - 64] / 4096;
            }

            TransformChart.ClearLines();
            ChartLine line = TransformChart.AddLine(LineType.Line, QCColors.LightBlue, QCColors.LightBlue, "", MarkerType.None, 2, null, false);
            line.AddPoints("", x, y, "", "", false, true);
            TransformChart.Zoom100();
        }

        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            // Copies the table into the model's region data only; no model save call is made here.
            Save();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
