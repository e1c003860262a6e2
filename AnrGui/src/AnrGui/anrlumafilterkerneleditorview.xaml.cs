/*
 * Shows two read-only 9x9 kernels, flat and edge, built from the view model's settings for filter
 * size, center weight and per-ring pixel weights, and shows each kernel's weight sum. The
 * constructor creates all 81 TextBoxes per grid before the first CalculateGrid call, because
 * CalculateGrid locates cells through GridExtension.Get, which needs every cell to exist. The view
 * model calls ViewModel_ItemValueChanged when a value changes, and both grids are then
 * recalculated.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DataModel.Xml;

namespace AnrGui
{
  public partial class AnrLumaFilterKernelEditorView : DataViewModel.Controls.SingletonDialog
  {
    public AnrLumaFilterKernelEditorView(ANR.ANRModel model)
      : base(SizeToContent.Manual)
    {
      InitializeComponent();

      // create grid textboxes
      m_viewModel = new AnrLumaFilterKernelEditorVM(model.AnrVM, ViewModel_ItemValueChanged);

      // Cells start as disabled "0" boxes. CalculateGrid overwrites all 81 of them, so the initial
      // text only shows before its first call.
      for (var r = 0; r < 9; r++)
      {
        for (var c = 0; c < 9; c++)
        {
          // create the flat feature set kernel grid
          var tb1 = new TextBox() { IsReadOnly = true, IsEnabled = false, VerticalContentAlignment = VerticalAlignment.Center, HorizontalContentAlignment = HorizontalAlignment.Center, FontWeight = FontWeights.Bold, Width = 26, Height = 26, FontSize = 16, Text = "0", Foreground = Brushes.White };
          Grid.SetRow(tb1, r); Grid.SetColumn(tb1, c);
          FlatGrid.Children.Add(tb1);

          // create the edge feature set kernel grid
          var tb2 = new TextBox() { IsReadOnly = true, IsEnabled = false, VerticalContentAlignment = VerticalAlignment.Center, HorizontalContentAlignment = HorizontalAlignment.Center, FontWeight = FontWeights.Bold, Width = 26, Height = 26, FontSize = 16, Text = "0", Foreground = Brushes.White };
          Grid.SetRow(tb2, r); Grid.SetColumn(tb2, c);
          EdgeGrid.Children.Add(tb2);
        }
      }

      DataContext = m_viewModel;

      // set the editor grids
      CalculateGrid(GridType.FLAT);
      CalculateGrid(GridType.EDGE);
    }

    // ******************************************************************
    private void ViewModel_ItemValueChanged()
    {
      CalculateGrid(GridType.FLAT);
      CalculateGrid(GridType.EDGE);
    }

    // ******************************************************************
    private void CalculateGrid(GridType type)
    {
      // Every value below comes from either the EDGE set or the FLAT set of view-model properties,
      // so one method serves both grids.
      var grid = type == GridType.EDGE ? EdgeGrid : FlatGrid;
      // For example, size index 2 gives 5, so rings up to 5x5 are filled and the 7x7 and 9x9 rings
      // are blanked.
      var filterSize = (type == GridType.EDGE ? m_viewModel.EdgeFilterSizeIndex : m_viewModel.FlatFilterSizeIndex) * 2 + 1; // filterSize = 1,3,5,7,9
      var centerWeight = type == GridType.EDGE ? m_viewModel.EdgeCenterWeightSlider.Value : m_viewModel.FlatCenterWeightSlider.Value;
      // Each ring weight is held as an exponent, so index 3 gives 1 << 3 = 8.
      var hv3Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeHV3PixelsIndex : m_viewModel.FlatHV3PixelsIndex);
      var d3Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeDiagonals3PixelsIndex : m_viewModel.FlatDiagonals3PixelsIndex);
      var hv5Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeHV5PixelsIndex : m_viewModel.FlatHV5PixelsIndex);
      var d5Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeDiagonals5PixelsIndex : m_viewModel.FlatDiagonals5PixelsIndex);
      var od5Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeOffDiagonals5PixelsIndex : m_viewModel.FlatOffDiagonals5PixelsIndex);
      var hv7Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeHV7PixelsIndex : m_viewModel.FlatHV7PixelsIndex);
      var d7Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeDiagonals7PixelsIndex : m_viewModel.FlatDiagonals7PixelsIndex);
      var od7Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeOffDiagonals7PixelsIndex : m_viewModel.FlatOffDiagonals7PixelsIndex);
      var hv9Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeHV9PixelsIndex : m_viewModel.FlatHV9PixelsIndex);
      var d9Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeDiagonals9PixelsIndex : m_viewModel.FlatDiagonals9PixelsIndex);
      var od9Pixels = 1 << (type == GridType.EDGE ? m_viewModel.EdgeOffDiagonals9PixelsIndex : m_viewModel.FlatOffDiagonals9PixelsIndex);
      var weightSumLabel = type == GridType.EDGE ? EdgeKernelSummaryLabel : FlatKernelSummaryLabel;

      // center
      ((TextBox)grid.Get(4, 4)).Text = centerWeight.ToString();
      // hv 3x3
      foreach (var p in new[] { new System.Windows.Point(3, 4), new System.Windows.Point(5, 4), new System.Windows.Point(4, 3), new System.Windows.Point(4, 5) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 3 ? Convert.ToString(hv3Pixels) : "";
      // diagonal 3x3
      foreach (var p in new[] { new System.Windows.Point(3, 3), new System.Windows.Point(5, 5), new System.Windows.Point(5, 3), new System.Windows.Point(3, 5) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 3 ? Convert.ToString(d3Pixels) : "";

      // hv 5x5
      foreach (var p in new[] { new System.Windows.Point(2, 4), new System.Windows.Point(6, 4), new System.Windows.Point(4, 2), new System.Windows.Point(4, 6) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 5 ? Convert.ToString(hv5Pixels) : "";
      // diagonal 5x5
      foreach (var p in new[] { new System.Windows.Point(2, 2), new System.Windows.Point(6, 6), new System.Windows.Point(6, 2), new System.Windows.Point(2, 6) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 5 ? Convert.ToString(d5Pixels) : "";

      // off-diagonal 5x5
      var pointList = new System.Collections.Generic.List<System.Windows.Point>();
      // The off-diagonal cells of the 5x5 ring are its side cells that are neither the midpoint (i
      // == 4) nor a corner: i = 3 and 5 on each of four sides, giving 8 cells.
      for (var i = 3; i <= 5; i++)
      {
        if (i == 4) continue;
        pointList.Add(new System.Windows.Point(2, i));
        pointList.Add(new System.Windows.Point(6, i));
        pointList.Add(new System.Windows.Point(i, 2));
        pointList.Add(new System.Windows.Point(i, 6));
      }
      foreach (var p in pointList)
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 5 ? Convert.ToString(od5Pixels) : "";

      // hv 7x7
      foreach (var p in new[] { new System.Windows.Point(1, 4), new System.Windows.Point(7, 4), new System.Windows.Point(4, 1), new System.Windows.Point(4, 7) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 7 ? Convert.ToString(hv7Pixels) : "";
      // diagonal 7x7
      foreach (var p in new[] { new System.Windows.Point(1, 1), new System.Windows.Point(7, 7), new System.Windows.Point(7, 1), new System.Windows.Point(1, 7) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 7 ? Convert.ToString(d7Pixels) : "";

      // off-diagonal 7x7
      pointList = new System.Collections.Generic.List<System.Windows.Point>();
      // The 7x7 ring follows the same pattern with i = 2, 3, 5 and 6, giving 16 cells. The 9x9
      // ring below gets 24, so the center plus ring sizes of 8, 16, 24 and 32 cover all 81 cells.
      for (var i = 2; i <= 6; i++)
      {
        if (i == 4) continue;
        pointList.Add(new System.Windows.Point(1, i));
        pointList.Add(new System.Windows.Point(7, i));
        pointList.Add(new System.Windows.Point(i, 1));
        pointList.Add(new System.Windows.Point(i, 7));
      }
      foreach (var p in pointList)
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 7 ? Convert.ToString(od7Pixels) : "";

      // hv 9x9
      foreach (var p in new[] { new System.Windows.Point(0, 4), new System.Windows.Point(8, 4), new System.Windows.Point(4, 0), new System.Windows.Point(4, 8) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 9 ? Convert.ToString(hv9Pixels) : "";
      // diagonal 9x9
      foreach (var p in new[] { new System.Windows.Point(0, 0), new System.Windows.Point(8, 8), new System.Windows.Point(8, 0), new System.Windows.Point(0, 8) })
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 9 ? Convert.ToString(d9Pixels) : "";

      // off-diagonal 9x9
      pointList = new System.Collections.Generic.List<System.Windows.Point>();
      for (var i = 1; i <= 7; i++)
      {
        if (i == 4) continue;
        pointList.Add(new System.Windows.Point(0, i));
        pointList.Add(new System.Windows.Point(8, i));
        pointList.Add(new System.Windows.Point(i, 0));
        pointList.Add(new System.Windows.Point(i, 8));
      }
      foreach (var p in pointList)
        ((TextBox)grid.Get((int)p.X, (int)p.Y)).Text = filterSize >= 9 ? Convert.ToString(od9Pixels) : "";

      // calculate and display kernel weight sum
      int weightSum = 0, num;
      // Blanked cells fail TryParse and count as 0, so only rings inside the filter size add to
      // the sum. For example, size 3 with center 16, hv3 8 and d3 4 gives 16 + 4*8 + 4*4 = 64.
      for (var i = 0; i < 9; i++)
        for (var j = 0; j < 9; j++)
          weightSum += Int32.TryParse(((TextBox)grid.Get(i, j)).Text, out num) ? num : 0;
      weightSumLabel.Content = $"Kernel Weighted Sum: {weightSum} (max = 256)";
      // Any sum above 256 turns the label red.
      weightSumLabel.Foreground = weightSum > 256 ? Brushes.Red : Brushes.White;
    }

    /// <summary>
    /// Created in the constructor before the grids are filled, and CalculateGrid reads every kernel
    /// setting from it.
    /// </summary>
    private readonly AnrLumaFilterKernelEditorVM m_viewModel;
  }

  /// <summary>
  /// Finds a Grid child by its attached row and column.
  /// </summary>
  internal static class GridExtension
  {
    public static UIElement Get(this Grid grid, int row, int column)
    {
      // Each call searches the children linearly, and First throws InvalidOperationException if no
      // child sits at that row and column. Callers pass Point.X as the row, which makes no
      // difference here because every point set stays the same when row and column are swapped.
      return grid.Children.Cast<UIElement>().First(e => Grid.GetRow(e) == row && Grid.GetColumn(e) == column);
    }
  }
}
