/*
 * Builds a window with one chart holding three areas, R/G, B/G and flux, each plotting every power
 * level as a line of PL_Array values against field 0, the LED1 current.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ChromatixHost
{
    /// <summary>
    /// Graphs of LedTuning's table: R/G, B/G and flux against the LED1 current, one line per
    /// power level 1..tabs, rows 0..tableSize-1 of PL_Array[level, field, row].
    /// </summary>
    public class GraphPlot : Form
    {
        public GraphPlot(int tabs, int tableSize, double[,,] PL_Array)
        {
            Text = "LED Tuning Graphs";
            Width = 900;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;

            Chart chart = new Chart { Dock = DockStyle.Fill };
            chart.Legends.Add(new Legend());
            string[] titles = { "R/G", "B/G", "Flux" };
            // Fields 2, 3 and 4 are plotted; titles[field - 2] maps them to indices 0..2, so field
            // 3 gives the B/G area.
            for (int field = 2; field < 5; field++)
            {
                ChartArea area = new ChartArea(titles[field - 2]);
                area.AxisX.Title = "LED1 (mA)";
                area.AxisY.Title = titles[field - 2];
                area.AxisY.IsStartedFromZero = false;
                chart.ChartAreas.Add(area);
                // Levels start at 1, so PL_Array[0, ...] is never read and its first dimension
                // needs at least tabs + 1 entries.
                for (int level = 1; level <= tabs; level++)
                {
                    Series series = new Series("Power Level " + level + " " + titles[field - 2]);
                    series.ChartType = SeriesChartType.Line;
                    series.MarkerStyle = MarkerStyle.Circle;
                    series.ChartArea = area.Name;
                    for (int row = 0; row < tableSize; row++)
                    {
                        series.Points.AddXY(PL_Array[level, 0, row], PL_Array[level, field, row]);
                    }
                    chart.Series.Add(series);
                }
            }
            Controls.Add(chart);
        }
    }
}
