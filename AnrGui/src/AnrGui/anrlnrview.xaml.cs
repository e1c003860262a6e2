/*
 * Shows and edits the LUT of an ANR model in two ways: a chart of the current slider values, and a
 * canvas that paints those values as concentric elliptical gray bands around a center you can
 * move. The view model is created from the model's AnrVM. It holds the sliders and the current
 * Filter/Threshold selection. View-model events, button clicks and resizes all lead to
 * SetGuiParams, which rebuilds the chart and redraws the canvas. Copy keeps a snapshot of the
 * slider data inside this view; Paste writes that snapshot to the current selection, and Paste All
 * writes it to every filter and threshold pair.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows;

namespace AnrGui
{
  public partial class AnrLnrView : AnrTfGui.PassesDialog
  {
    #region Constructor
    // ******************************************************************
    // Constructors
    // ******************************************************************

    public AnrLnrView(ANR.ANRModel model)
    {
      InitializeComponent();
      // m_loading stays raised while the view model is built and bound, so HW_Params_ValueChanged
      // and YValue_ValueChanged ignore changes fired during that setup; being readonly, it stays
      // false once the constructor returns.
      m_loading = true;
      // HW_Params_ValueChanged is handed to the view model as a callback, separate from the
      // HW_Params_ValueChange event subscribed below; both paths end in SetGuiParams.
      m_viewModel = new AnrLnrVM(model.AnrVM, HW_Params_ValueChanged);
      DataContext = m_viewModel;
      m_viewModel.HW_Params_ValueChange += ViewModel_HW_Params_ValueChange;
      m_loading = false;
      // Resizing changes LutCanvas.ActualWidth and ActualHeight, which RedrawLut uses for all of
      // its geometry, so a resize needs a redraw.
      this.SizeChanged += AnrLnrView_SizeChanged;
      m_viewModel.FilterChanged += ViewModel_FilterChanged;
      m_viewModel.ThresholdChanged += ViewModel_ThresholdChanged;
    }

    // ******************************************************************
    private void ViewModel_ThresholdChanged(DataModel.ISPCode.Threshold threshold)
    {
      SetGuiParams();
    }

    // ******************************************************************
    private void ViewModel_FilterChanged(DataModel.ISPCode.Filter filter)
    {
      SetGuiParams();
    }

    // ******************************************************************
    private void ViewModel_HW_Params_ValueChange()
    {
      RecalculateChart();
      SetGuiParams();
    }

    // ******************************************************************
    private void AnrLnrView_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      SetGuiParams();
    }

    // ******************************************************************
    /// <summary>
    /// Sets all the GUI-controls' values.
    /// </summary>
    private void SetGuiParams()
    {
      // Re-entrancy guard: redrawing can raise events that call back into SetGuiParams, and such a
      // nested call returns at once instead of recursing.
      if (m_isUpdatingGui) return;
      m_isUpdatingGui = true;

      RecalculateChart();
      RedrawLut();

      m_isUpdatingGui = false;
    }
    #endregion Constructor

    #region Public methods
    // ******************************************************************
    protected override void OnContentRendered(EventArgs e)
    {
      // WPF only fills in ActualWidth and ActualHeight after layout, so the first full draw waits
      // until the content has rendered.
      base.OnContentRendered(e);
      SetGuiParams();
    }

    #endregion Public methods

    #region Private methods
    // ******************************************************************
    private void RedrawLut()
    {
      // The white LUT area is half the canvas height, with a width set by the aspect ratio, and is
      // centered on the canvas. For example, a 600x400 canvas with aspect 1.5 gives a 300x200 area
      // with offsets of 150 and 100.
      var canvasHeight = (LutCanvas.ActualHeight / 2);
      var canvasWidth = canvasHeight * m_viewModel.AspectRatioWidthDivHeight;
      var offsetHeight = (LutCanvas.ActualHeight - canvasHeight) / 2;
      var offsetWidth = (LutCanvas.ActualWidth - canvasWidth) / 2;
      // Slider fractions map 0..1 onto the LUT area; in the example above, both at 0.5 give the
      // point (300, 200).
      var center_x = m_viewModel.Center_Slider_X.ValueFractionDouble * canvasWidth + offsetWidth;
      var center_y = m_viewModel.Center_Slider_Y.ValueFractionDouble * canvasHeight + offsetHeight;
      // (π/2)*2 is π, so the vertical scale is π times the EllipseA fraction times the aspect
      // ratio, while the horizontal scale stays fixed at π/2.
      var ellipse_b = (Math.PI / 2) * 2 * m_viewModel.EllipseA_Slider.ValueFractionDouble * m_viewModel.AspectRatioWidthDivHeight;
      LutCanvas.Children.Clear();
      // y_values (the slider values) set the band colors, and yValues supplies the band count
      // ArrLength.
      var y_values = m_viewModel.GetYSlidersGUI();
      var yValues = m_viewModel.YValues;
      var rect = new Rectangle { Stroke = new SolidColorBrush(Colors.Black), Fill = new SolidColorBrush(Colors.White), Width = canvasWidth, Height = canvasHeight, StrokeThickness = 1 };
      Canvas.SetLeft(rect, offsetWidth); Canvas.SetBottom(rect, offsetHeight);
      LutCanvas.Children.Add(rect);
      // Bands are added from largest to smallest so that each smaller ellipse paints over the
      // larger one, leaving visible rings, each sized at its midpoint (count + 0.5). With 16 bands
      // the outermost is 15.5/16 of π/2, about 1.52 times the area width, so ellipses spill past
      // the white rectangle.
      for (int count = yValues.ArrLength - 1; count >= 0; count--)
      {
        var ellipse = new Ellipse();
        ellipse.Width = Math.PI / 2 * (count + 0.5) / yValues.ArrLength * canvasWidth;
        ellipse.Height = ellipse_b * (count + 0.5) / yValues.ArrLength * canvasHeight;
        // The gray level is 16 times the band's value in all three channels; for example, a value
        // of 10 gives RGB 160,160,160.
        ellipse.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, (byte)(16 * y_values[count]), (byte)(16 * y_values[count]), (byte)(16 * y_values[count])));
        Canvas.SetLeft(ellipse, center_x - ellipse.Width / 2);
        Canvas.SetTop(ellipse, center_y - ellipse.Height / 2);
        LutCanvas.Children.Add(ellipse);
      }

      // The four gray rectangles are added after the ellipses so they cover everything outside the
      // white area and hide overflowing bands. Top and bottom span the full width, while left and
      // right fill the side gaps. Math.Max keeps sizes non-negative when the area is wider than
      // the canvas and offsetWidth turns negative.
      var recht = new Rectangle { Fill = new SolidColorBrush(Colors.Gray), Width = LutCanvas.ActualWidth, Height = Math.Max(0, offsetHeight + 1) };
      Canvas.SetLeft(recht, 0); Canvas.SetTop(recht, 0);
      LutCanvas.Children.Add(recht);
      recht = new Rectangle { Fill = new SolidColorBrush(Colors.Gray), Width = LutCanvas.ActualWidth, Height = Math.Max(0, offsetHeight + 1) };
      Canvas.SetLeft(recht, 0); Canvas.SetTop(recht, LutCanvas.ActualHeight - recht.Height);
      LutCanvas.Children.Add(recht);
      recht = new Rectangle { Fill = new SolidColorBrush(Colors.Gray), Width = Math.Max(0, offsetWidth), Height = Math.Max(0, canvasHeight) };
      Canvas.SetLeft(recht, 0); Canvas.SetBottom(recht, offsetHeight);
      LutCanvas.Children.Add(recht);
      recht = new Rectangle { Fill = new SolidColorBrush(Colors.Gray), Width = Math.Max(0, offsetWidth), Height = Math.Max(0, canvasHeight) };
      Canvas.SetLeft(recht, LutCanvas.ActualWidth - offsetWidth); Canvas.SetBottom(recht, offsetHeight);
      LutCanvas.Children.Add(recht);

      // The red center marker and the red rectangle are added after the masks so they stay visible
      // on top. The rectangle is π/2 of the area wide and ellipse_b of it high, so it bounds the
      // outer edge of the last band.
      var centerCircle = new Ellipse { Stroke = new SolidColorBrush(Colors.Red), Height = 2, Width = 2, StrokeThickness = 1d };
      Canvas.SetLeft(centerCircle, center_x); Canvas.SetTop(centerCircle, center_y);
      LutCanvas.Children.Add(centerCircle);
      var ellipse_banned = new Rectangle { Stroke = new SolidColorBrush(Colors.Red), Width = (Math.PI / 2) * canvasWidth, Height = ellipse_b * canvasHeight, StrokeThickness = 1 };
      Canvas.SetLeft(ellipse_banned, m_viewModel.Center_Slider_X.ValueFractionDouble * canvasWidth + offsetWidth - ellipse_banned.Width / 2);
      Canvas.SetTop(ellipse_banned, m_viewModel.Center_Slider_Y.ValueFractionDouble * canvasHeight + offsetHeight - ellipse_banned.Height / 2);
      LutCanvas.Children.Add(ellipse_banned);

      // The optional blue outlines use count + 1 instead of count + 0.5, so they trace each band's
      // outer edge, where the LUT value changes.
      if (ShowLutContourCheckBox.IsChecked == true)
        for (int count = yValues.ArrLength - 1; count >= 0; count--)
        {
          var ellipse = new Ellipse();
          ellipse.Stroke = new SolidColorBrush(Colors.Blue);
          ellipse.Width = Math.PI / 2 * (count + 1.0) / yValues.ArrLength * canvasWidth;
          ellipse.Height = ellipse_b * (count + 1.0) / yValues.ArrLength * canvasHeight;
          ellipse.StrokeThickness = 1;
          Canvas.SetLeft(ellipse, m_viewModel.Center_Slider_X.ValueFractionDouble * canvasWidth + offsetWidth - ellipse.Width / 2);
          Canvas.SetTop(ellipse, m_viewModel.Center_Slider_Y.ValueFractionDouble * canvasHeight + offsetHeight - ellipse.Height / 2);
          LutCanvas.Children.Add(ellipse);
        }
    }

    // ******************************************************************
    private void RecalculateChart()
    {
      // The chart is rebuilt from scratch on each call: existing lines are cleared and a single
      // line is plotted from the current slider values.
      var yValues = m_viewModel.GetYSlidersGUI();
      Chart.ClearLines();
      RalnoZa.ChartLine chartLine = Chart.AddLine(RalnoZa.LineType.Line,
       (RalnoZa.QCColors)0xEE3124, (RalnoZa.QCColors)0xEE3124, "Sample 1",
       RalnoZa.MarkerType.Circle, 2, null, false);
      chartLine.AddPoints("BLUE", yValues, "", "Group_1",
        false, true);
      Chart.Zoom100();
    }

    // ****************************************************************** 
    private void GainUpButton_Click(object sender, RoutedEventArgs e)
    {
      m_viewModel.GainUp();
      SetGuiParams();
    }

    // ******************************************************************
    private void GainDownButton_Click(object sender, RoutedEventArgs e)
    {
      m_viewModel.GainDown();
      SetGuiParams();
    }

    // ******************************************************************
    private void YValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_loading)
        return;

      // An exception from the chart rebuild is swallowed so that SetGuiParams still runs, and
      // SetGuiParams rebuilds the chart again in any case.
      try { RecalculateChart(); }
      catch { }

      SetGuiParams();
    }

    // ******************************************************************
    private void CopyLut_Click(object sender, RoutedEventArgs e)
    {
      CopyLut();
    }

    // ******************************************************************
    private void CopyLut()
    {
      // Copy only snapshots the slider data into this view; nothing goes to the clipboard, and the
      // snapshot lasts as long as this view.
      m_lutData = m_viewModel.GetYSlidersData();
    }

    // ******************************************************************
    private void PasteLut_Click(object sender, RoutedEventArgs e)
    {
      // A null snapshot means Copy was never used, and the label reports the failure; after a
      // successful paste the empty message clears the label.
      if (m_lutData != null)
      {
        m_viewModel.SetYSlidersData(m_lutData);
        RecalculateChart();
        ShowMessage("");
      }
      else
        ShowMessage("failed pasting");
    }

    // ******************************************************************
    private void PasteAll_Click(object sender, RoutedEventArgs e)
    {
      if (m_lutData != null)
      {
        // Setting CurrFilter and CurrThreshold chooses which LUT SetYSlidersData writes to, so the
        // user's selection is saved here and restored after the loop.
        var currFilter = m_viewModel.CurrFilter;
        var currThresh = m_viewModel.CurrThreshold;

        // Every Filter value is visited, each with both LNR thresholds, Y and UV. Filter
        // values added to the enum are included automatically.
        foreach (DataModel.ISPCode.Filter filter in Enum.GetValues(typeof(DataModel.ISPCode.Filter)))
        {
          m_viewModel.CurrFilter = filter;
          foreach (DataModel.ISPCode.Threshold thresh in new[] { DataModel.ISPCode.Threshold.Y, DataModel.ISPCode.Threshold.UV })
          {
            m_viewModel.CurrThreshold = thresh;
            m_viewModel.SetYSlidersData(m_lutData);
          }
        }

        m_viewModel.CurrFilter = currFilter;
        m_viewModel.CurrThreshold = currThresh;

        RecalculateChart();
        ShowMessage("");
      }
      else
        ShowMessage("failed pasting");
    }
    #endregion Private methods

    #region VM Callbacks
    // ******************************************************************
    private void HW_Params_ValueChanged()
    {
      // Ignores changes made during construction and any re-entry caused by this callback's own
      // redraw changing the parameters again.
      if (m_loading || m_SettingHwParams)
        return;

      m_SettingHwParams = true;

      try { RecalculateChart(); }
      catch { }

      SetGuiParams();

      m_SettingHwParams = false;

    }
    #endregion VM Callbacks

    #region Private Methods
    // ******************************************************************
    private void ShowMessage(string message)
    {
      // Messages appear in small red text, and an empty string clears the label.
      MessageLabel.Foreground = new SolidColorBrush(Colors.Red);
      MessageLabel.FontSize = 10;
      MessageLabel.Content = message;
    }
    #endregion Private Methods

    // ******************************************************************
    private void ResetToLinearButton_Click(object sender, RoutedEventArgs e)
    {
      m_viewModel.ResetToLinearButton();
      SetGuiParams();
    }

    // ******************************************************************
    private void ShowLutContourCheckBox_Checked(object sender, RoutedEventArgs e)
    {
      RedrawLut();
    }

    // ******************************************************************
    private void ZoomUpButton_Click(object sender, RoutedEventArgs e)
    {
      m_zoomFactor += .25;
    }

    // ******************************************************************
    private void ZoomDownButton_Click(object sender, RoutedEventArgs e)
    {
      m_zoomFactor -= .25;
    }

    // ******************************************************************
    private void MakeCenteredButton_Click(object sender, RoutedEventArgs e)
    {
      // Setting both fractions to 0.5 puts the band center in the middle of the LUT area.
      m_viewModel.Center_Slider_X.ValueFractionDouble = 0.5;
      m_viewModel.Center_Slider_Y.ValueFractionDouble = 0.5;
    }


    #region private Properties
    // Convenience wrapper
    private AnrLnrVM m_viewModel { get { return m_passesVM as AnrLnrVM; } set { m_passesVM = value; } }
    #endregion private Properties

    #region Member variables
    // ******************************************************************
    private readonly bool m_loading;
    // ******************************************************************
    /// <summary>	True if we are updating GUI elements. This generic flag
    /// is used to prevent events from wrongly hooking-in recursively,
    /// and to tell sub-functions when to skip certain operations. </summary>
    private bool m_isUpdatingGui;
    // ******************************************************************
    /// <summary>
    /// Holds extracted LUT values from the GUI in crude, hard-coded format
    /// </summary>
    private long[] m_lutData;
    // ******************************************************************
    private bool m_SettingHwParams;
    /// <summary>
    /// Starts at 1 and moves by 0.25 on each zoom click, with no bound in either direction.
    /// </summary>
    private double m_zoomFactor = 1;
    #endregion Member variables

  }
}
