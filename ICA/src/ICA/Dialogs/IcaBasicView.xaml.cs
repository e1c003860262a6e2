/*
 * Dialog that blends a calibration grid toward a regular lattice and draws the result over a
 * loaded image. The constructor allocates three grids of the model's LDC size and fills the
 * lattice. Load with parameter arrays fills the calibration grid, and CalcNewGrid mixes the two
 * grids by the slider percentage into the adjusted grid. SetGrid shows the adjusted grid only
 * while the checkbox is checked. The slider and checkbox handlers recompute or toggle that
 * display.
 */
using RalnoZa;
using DataViewModel.Controls;
using LdcBaseCore;
using System;
using System.Windows;

namespace ICA.Dialogs
{
  /// <summary>
  /// Interaction logic for IcaBasicView.xaml
  /// </summary>
  public partial class IcaBasicView : SingletonDialog
  {
    /// <summary>
    /// Spacing of the regular lattice stored in m_basicGrid.
    /// </summary>
    public const int VIRTUAL_DOMAIN_CELL_WIDTH = 256;
    public const int VIRTUAL_DOMAIN_CELL_HEIGHT = 256;

    private readonly System.Windows.Point[,] m_calibGrid;
    private readonly System.Windows.Point[,] m_adjustedGrid;
    private readonly System.Windows.Point[,] m_basicGrid;
    private readonly LDCISPModel m_model;

    public IcaBasicView(ICAModel model) : base(System.Windows.SizeToContent.Manual)
    {
      InitializeComponent();

      m_model = model.LdcCore;
      // Setting the value can raise StrengthSlider_ValueChanged before the grids exist, so that
      // handler checks for a null adjusted grid.
      StrengthSlider.Value = 100;

      m_calibGrid = new Point[m_model.LdcGrid.GridWidth, m_model.LdcGrid.GridHeight];
      m_adjustedGrid = new Point[m_model.LdcGrid.GridWidth, m_model.LdcGrid.GridHeight];
      m_basicGrid = new Point[m_model.LdcGrid.GridWidth, m_model.LdcGrid.GridHeight];
      for (int y = 0; y < m_model.LdcGrid.GridHeight; ++y)
      {
        for (int x = 0; x < m_model.LdcGrid.GridWidth; ++x)
        {
          m_basicGrid[x, y] = new Point(x * VIRTUAL_DOMAIN_CELL_WIDTH, y * VIRTUAL_DOMAIN_CELL_HEIGHT);
        }
      }

      ImageView.GridPointSelected += ImageView_GridPointSelected;

      Load();
    }

    private void Load(DataModel.Xml.XmlWrapperArrFix xUnDistortedParam, DataModel.Xml.XmlWrapperArrFix yUnDistortedParams)
    {
      for (int i = 0; i < (m_model.LdcGrid.GridWidth * m_model.LdcGrid.GridHeight); ++i)
      {
        // Parameters are stored row by row, so with width 35, i = 36 lands at (1, 1).
        m_calibGrid[i % m_model.LdcGrid.GridWidth, i / m_model.LdcGrid.GridWidth] = new System.Windows.Point(xUnDistortedParam.GetValue(i), yUnDistortedParams.GetValue(i));
      }
      CalcNewGrid(Convert.ToInt32(Math.Floor(StrengthSlider.Value)));
      ImageView.SetGrid(ShowGridCheckBox.IsChecked == true ? m_adjustedGrid : null);
    }

    private void Load()
    {

    }

    private void Save()
    {

    }

    private void CalcNewGrid(int strength)
    {
      for (int y = 0; y < m_model.LdcGrid.GridHeight; ++y)
      {
        for (int x = 0; x < m_model.LdcGrid.GridWidth; ++x)
        {
          // Point is a struct, but array elements are modified in place. Strength 25 with
          // calibration X 1000 and lattice X 512 gives (25000 + 38400) / 100 = 634.
          m_adjustedGrid[x, y].X = (m_calibGrid[x, y].X * strength + (100 - strength) * m_basicGrid[x, y].X) / 100.0;
          m_adjustedGrid[x, y].Y = (m_calibGrid[x, y].Y * strength + (100 - strength) * m_basicGrid[x, y].Y) / 100.0;
        }
      }
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
      Save();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }

    private void StrengthSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
      StrengthLabel.Content = string.Format("Current Strength: {0}%", Convert.ToInt32(Math.Floor(StrengthSlider.Value)));
      if (m_adjustedGrid == null)
      {
        return;
      }
      CalcNewGrid(Convert.ToInt32(Math.Floor(StrengthSlider.Value)));
      // IsChecked is a nullable bool, so only an explicit true shows the grid.
      ImageView.SetGrid(ShowGridCheckBox.IsChecked == true ? m_adjustedGrid : null);
    }

    private void LoadImageButton_Click(object sender, RoutedEventArgs e)
    {
      var image = ChromatixImage.Load("Load ICA image", null, ImageFileFormat.DNG, false, out var _, out var _);
      // A null result from Load clears the view's image data.
      ImageView.ImageData = image?.First;
    }

    private void ImageView_GridPointSelected(object sender, IcaImageView.GridPointSelectedEventArgs args)
    {
    }

    private void ShowGridCheckBox_Checked(object sender, RoutedEventArgs e)
    {
      ImageView.SetGrid(m_adjustedGrid);
    }

    private void ShowGridCheckBox_Unchecked(object sender, RoutedEventArgs e)
    {
      ImageView.SetGrid(null);
    }
  }
}
