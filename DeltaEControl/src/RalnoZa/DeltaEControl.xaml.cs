/*
 * Shows how far 24 measured color-chart patches sit from their reference values, given as rows of
 * CIELab triples. DrawChart rebuilds the plot through SetGrid and turns each reference Lab value
 * into an sRGB byte color to form a palette. It then plots reference and measured points on the
 * a/b plane, and each pair shares the reference patch's palette index. Last, it calls FillGrids,
 * which fills the Data list with per-patch and average differences, binds the list to the grid and
 * writes a saturation ratio. Data and plotModel1 are replaced on each DrawChart call, so FillGrids
 * relies on DrawChart having created the list first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using OxyPlot.Annotations;
using DeltaEControl.Properties;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for DeltaEControl.xaml
    /// </summary>
    public partial class DeltaEControl : UserControl
    {    
        /// <summary>
        /// Replaced by SetGrid on every draw and handed to the plot view, so series and axes from
        /// an earlier call do not carry over.
        /// </summary>
        private PlotModel plotModel1;      
        /// <summary>
        /// Rows shown in the data grid: 24 patch rows followed by one average row, rebuilt by each
        /// DrawChart call.
        /// </summary>
        List<DeltaEDataSet> Data;
        public DeltaEControl()
        {
            
            InitializeComponent();
            
        }

        public class DeltaEData
        {
            /// <summary>
            /// One row per patch, with three columns read as L, a and b. refData holds the
            /// reference values and macbethData the measured ones, matched row by row.
            /// </summary>
            public double[,] refData, macbethData;
            public DeltaEData()
            {
                refData = new double[24, 3];
                macbethData = new double[24, 3];
            }      
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Both axes are fixed to -125..125 so that a and b share one scale. The variable named
        /// xAxis is placed on the left and yAxis on the bottom.
        /// </summary>
        public void SetGrid()
        {
            plotModel1 = new PlotModel { Title = "DeltaE" };
            DeptaEPlot.Model = plotModel1;

       

            // Add left axis
            var xAxis = new LinearAxis();
            xAxis.Maximum = 125;
            xAxis.Minimum = -125;
            xAxis.MajorGridlineStyle = LineStyle.Solid;
            xAxis.MinorGridlineStyle = LineStyle.Dot;
            xAxis.AxislineStyle = LineStyle.Solid;
            xAxis.TickStyle = OxyPlot.Axes.TickStyle.Crossing;
            xAxis.Position = AxisPosition.Left;
            plotModel1.Axes.Add(xAxis);

            // Add bottom axis
            var yAxis = new LinearAxis();
            yAxis.Maximum = 125;
            yAxis.Minimum = -125;
            yAxis.MajorGridlineStyle = LineStyle.Solid;
            yAxis.MinorGridlineStyle = LineStyle.Dot;
            yAxis.AxislineStyle = LineStyle.Solid;
            yAxis.TickStyle = OxyPlot.Axes.TickStyle.Crossing;
            yAxis.Position = AxisPosition.Bottom;
            

            plotModel1.Axes.Add(yAxis);
        }


        public void DrawChart(DeltaEData pData)
        {
            if (pData == null)return;
            // A fresh list on each call keeps rows from an earlier chart out of the grid, and
            // FillGrids appends to it.
            Data = new List<DeltaEDataSet>();
            double[] sRGB = new double[3];
            double[] pLab = new double[3];
            double[] mLab = new double[3];
            SetGrid();
            // Marker size passed to every scatter point.
            int size = 4;
            int colorIndex;
            byte[] rgb = new byte[3];


            //reset chart
            plotModel1.Series.Clear();
            //populate ref values
            double rx, ry, mx, my;
            List<OxyColor> cols = new List<OxyColor>();
            for (int row = 0; row < 24; row++)
            {
                pLab[0] = pData.refData[row,0];
                pLab[1] = pData.refData[row,1];
                pLab[2] = pData.refData[row,2];
                ImageUtilsEx.CIELabTosRGB(sRGB, pLab);

                // Clamping to 0..1 keeps out-of-gamut Lab values in byte range. Adding 0.5 before
                // the truncating cast rounds to nearest: 0.5 gives 127.5 + 0.5 = 128.0, so 128,
                // and 1.0 gives 255.5, so 255.
                rgb[0] = (byte)(255.0 * BOUND(sRGB[0], 0, 1) + 0.5);
                rgb[1] = (byte)(255.0 * BOUND(sRGB[1], 0, 1) + 0.5);
                rgb[2] = (byte)(255.0 * BOUND(sRGB[2], 0, 1) + 0.5);
                

                OxyColor col = OxyColor.FromRgb(rgb[0], rgb[1], rgb[2]);
                cols.Add(col);
            }
            LinearColorAxis colorAxis = new LinearColorAxis();

            colorAxis.Position = AxisPosition.None;
            colorAxis.Palette = new OxyPalette(cols);
            colorAxis.Minimum = 0;
            // With the range running from 0 to the palette size, a point's integer value lands on
            // the matching palette entry: value 5 sits at 5/24 of the range, which is entry 5 of
            // 24.
            colorAxis.Maximum = cols.Count;

            ScatterSeries refSeries = new ScatterSeries();
            refSeries.MarkerStroke = OxyColors.Black;
            refSeries.MarkerType = MarkerType.Circle;
            refSeries.Title = "Ref";

            ScatterSeries measSeries = new ScatterSeries();
            measSeries.MarkerStroke = OxyColors.Black;
            measSeries.MarkerType = MarkerType.Square;
            measSeries.Title = "mcc";
          

            for (int row = 0; row < 24; row++)
            {        
                rx = pData.refData[row,1] ;             
                ry = pData.refData[row,2] ;
              
                mx = pData.macbethData[row, 1];
                my = pData.macbethData[row, 2];

                pLab[0] = pData.refData[row, 0];
                pLab[1] = pData.refData[row, 1];
                pLab[2] = pData.refData[row, 2];
                mLab[0] = pData.macbethData[row, 0];
                mLab[1] = pData.macbethData[row, 1];
                mLab[2] = pData.macbethData[row, 2];

                ImageUtilsEx.CIELabTosRGB(sRGB, pLab);

                rgb[0] = (byte)(255.0 * BOUND(sRGB[0], 0, 1) + 0.5);
                rgb[1] = (byte)(255.0 * BOUND(sRGB[1], 0, 1) + 0.5);
                rgb[2] = (byte)(255.0 * BOUND(sRGB[2], 0, 1) + 0.5);

                // Looking the color up again gives each patch its palette slot. If two patches
                // round to the same bytes, both get the first matching index.
                colorIndex = FindColorIndex(cols, rgb[0], rgb[1], rgb[2]);


                // x is a and y is b, so a runs along the bottom axis and b along the left. Labels
                // are 1-based patch numbers, carried as each point's tag.
                refSeries.Points.Add(new ScatterPoint(rx, ry, size, colorIndex, (row + 1).ToString()));

                ImageUtilsEx.CIELabTosRGB(sRGB, mLab);

                rgb[0] = (byte)(255.0 * BOUND(sRGB[0], 0, 1) + 0.5);
                rgb[1] = (byte)(255.0 * BOUND(sRGB[1], 0, 1) + 0.5);
                rgb[2] = (byte)(255.0 * BOUND(sRGB[2], 0, 1) + 0.5);

                // The measured point reuses the reference patch's palette index and label, so each
                // pair of markers shares a color and differs only in shape.
                measSeries.Points.Add(new ScatterPoint(mx, my, size, colorIndex, (row + 1).ToString()));
            }

            plotModel1.Series.Add(refSeries);
            plotModel1.Series.Add(measSeries);

            plotModel1.Axes.Add(colorAxis);
            FillGrids(pData);
            
            
        }
      
        /// <summary>
        /// Clamps x into min..max. NaN fails both comparisons and is returned unchanged.
        /// </summary>
        public static double BOUND(double x, double min, double max)
       {
       if (x < min)
              return min;
       else if (x > max)
              return max;
       return x;
       }
        // Find the color in a list of OxyColors that matches the given RGB values
        private int FindColorIndex(List<OxyColor> colors, byte r, byte g, byte b)
        {
            // Both colors are built with FromRgb, so a match needs all three byte channels to be
            // equal exactly.
            OxyColor targetColor = OxyColor.FromRgb(r, g, b);
            // Iterate through the list of colors to find the matching index
            for (int i = 0; i < colors.Count; i++)
            {
                if (colors[i].Equals(targetColor))
                {
                    return i; // Return the index of the matching color
                }
            }

            // Color not found
            return -1;
        }


        private void FillGrids(DeltaEData pData)
        {
            double deltaE, avg = 0.0, avgDelta = 0.0, delta = 0.0;
            for (int patchNum = 0; patchNum < 24; patchNum++)
            {
                
                // Euclidean distance over L, a and b (the CIE76 difference). For example, ref (50,
                // 10, 20) against measured (52, 13, 26) gives sqrt(4 + 9 + 36) = 7.00.
                deltaE = Math.Sqrt((pData.refData[patchNum, 0] - pData.macbethData[patchNum, 0]) * (pData.refData[patchNum, 0] - pData.macbethData[patchNum, 0]) + (pData.refData[patchNum, 1] - pData.macbethData[patchNum, 1]) * (pData.refData[patchNum, 1] - pData.macbethData[patchNum, 1]) + (pData.refData[patchNum, 2] - pData.macbethData[patchNum, 2]) * (pData.refData[patchNum, 2] - pData.macbethData[patchNum, 2]));
                avg += deltaE;
                // The same distance with L left out, so only the a/b shift counts. The example
                // above gives sqrt(9 + 36) ≈ 6.71.
                delta = Math.Sqrt((pData.refData[patchNum, 1] - pData.macbethData[patchNum, 1]) * (pData.refData[patchNum, 1] - pData.macbethData[patchNum, 1]) + (pData.refData[patchNum, 2] - pData.macbethData[patchNum, 2]) * (pData.refData[patchNum, 2] - pData.macbethData[patchNum, 2]));
                avgDelta += delta;

                Data.Add(new DeltaEDataSet()
                {
                    ID = (patchNum + 1).ToString(),
                    DeltaE = string.Format("{0:F2}", deltaE),
                    Delta = string.Format("{0:F2}", delta)
                });
            }
            // Plain means over all 24 patches, appended as a final Avg row after the per-patch
            // rows and formatted with two decimals like them.
            avg /= 24.0;
            avgDelta /= 24.0;
            Data.Add(new DeltaEDataSet()
            {
                ID = "Avg",
                DeltaE = string.Format("{0:F2}", avg),
                Delta = string.Format("{0:F2}", avgDelta)
            });
            avg = 0.0;
            avgDelta = 0.0;
            
            // Only the first 18 rows enter the saturation ratio. Each row adds its chroma, sqrt(a²
            // + b²): the measured value goes into avg and the reference value into avgDelta.
            for (int patchNum = 0; patchNum < 18; patchNum++)
            {             
                avg +=      Math.Sqrt(pData.macbethData[patchNum, 1] * pData.macbethData[patchNum, 1] + pData.macbethData[patchNum, 2] * pData.macbethData[patchNum, 2]);
               avgDelta += Math.Sqrt(pData.refData[patchNum, 1] * pData.refData[patchNum, 1] + pData.refData[patchNum, 2] * pData.refData[patchNum, 2]);
            }
            // Measured chroma as a percentage of reference chroma; sums of 450 and 500 give 90. A
            // zero reference sum makes the double division yield infinity or NaN rather than
            // throw.
            avg =  100.0 * avg / avgDelta;
            // f0 rounds the percentage to a whole number.
            textBoxSaturation.Text = " Saturation: " + avg.ToString("f0") + "%";
            // The grid is bound only after every row, including Avg, has been added.
            dataGrid.ItemsSource = Data;
        }
        

    }
}
