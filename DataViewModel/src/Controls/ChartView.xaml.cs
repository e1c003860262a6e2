/*
 * A WPF user control that shows the shapes held by a ChartData object and scales them by one zoom
 * factor. Setting Data unhooks the old object's DataChanged event, hooks the new one and rebuilds
 * the panel's children from its shape list. After that, each Clear or Add on ChartData triggers
 * another full rebuild. The zoom methods write one factor to both axes of the Scale transform.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace DataViewModel.Controls
{
  /// <summary>
  /// Логика взаимодействия для ChartView.xaml
  /// </summary>
  public partial class ChartView : UserControl
  {
    public ChartView()
    {
      InitializeComponent();
    }


    #region Properties

    public static readonly DependencyProperty DataProperty
      = DependencyProperty.Register(nameof(Data), typeof(ChartData), typeof(ChartView),
        new FrameworkPropertyMetadata(OnDataPropertyChanged));
    /// <summary>
    /// Runs on every change of Data and passes both the old and the new value, so Init can move the
    /// DataChanged subscription.
    /// </summary>
    private static void OnDataPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
    {
      var obj = source as ChartView;
      obj.Init(e.OldValue as ChartData, e.NewValue as ChartData);
    }

    public ChartData Data
    {
      get { return (ChartData)this.GetValue(DataProperty); }
      set { this.SetValue(DataProperty, value); }
    }
    #endregion //Properties

    /// <summary>
    /// Current scale factor, starting unscaled at 1.0, which all the zoom methods read or write.
    /// </summary>
    private double m_actualZoom = 1.0;
    private readonly StackPanel m_stackPanel = new StackPanel();

    private ChartData m_data;
    /// <summary>
    /// Unsubscribing the old data first keeps a replaced ChartData from still refreshing this view;
    /// null new data just empties the panel.
    /// </summary>
    private void Init(ChartData dataOld, ChartData dataNew)
    {
      if (dataOld != null)
        dataOld.DataChanged -= RefreshData;

      m_data = dataNew;
      if (m_data == null)
        CleerData();
      else
      {
        m_data.DataChanged += RefreshData;
        // Initial fill, since subscribing alone shows nothing until the next Clear or Add.
        RefreshData();
      }
    }

    public void CleerData()
    {
      Panel.Children.Clear();
    }

    /// <summary>
    /// Rebuilds from scratch rather than diffing: all children are removed, then each shape is
    /// added in list order.
    /// </summary>
    public void RefreshData()
    {
      CleerData();
      if (m_data != null)
      {
        foreach(var shape in m_data.m_shapes)
          Panel.Children.Add(shape);
      }
    }

    #region ZoomControll

    public void ZoomUp()
    {
      // Each step compounds on the stored factor: from 1.0, two ZoomUp calls give 1.21 and one
      // ZoomDoun then gives 1.1.
      Zoom(m_actualZoom * 1.1);
    }

    public void ZoomDoun()
    {
      Zoom(m_actualZoom / 1.1);
    }

    /// <summary>
    /// Stores the factor so ZoomUp and ZoomDoun build on it; there is no bounds check, so the value
    /// is applied as given.
    /// </summary>
    public void Zoom(double actualZoom)
    {
      m_actualZoom = actualZoom;
      this.Scale.ScaleX = m_actualZoom;
      this.Scale.ScaleY = m_actualZoom;
    }

    public void Zoom100()
    {
      Zoom(1);
    }
    #endregion //ZoomControll

    #region Lines

    public void AddLine(Point[] points, int color, int legendColor, double markerSize)
    {

    }

    public void AddLine(double[] pointsX, double[] pointsY, int color, int legendColor, double markerSize)
    {
    }

    public void AddLine(float[] pointsX, float[] pointsY, int color, int legendColor, double markerSize)
    {
    }

    #endregion Lines

    #region Annotations
    public void AddAnnotation(string annotation, double x, double y, uint color)
    {
      AddAnnotation(annotation, x, y, color, FontWeights.Bold);
    }

    public void AddAnnotation(string annotation, double x, double y, uint color, FontWeight weight)
    {
    }
    #endregion Annotations


    public void ClearLines()
    {
    }

    public void ClearAnnotations()
    {
    }

  }

  /// <summary>
  /// Holds shapes for a ChartView and raises DataChanged with no arguments after each Clear or Add,
  /// so listeners re-read the whole list.
  /// </summary>
  public class ChartData
  {
    internal readonly List<Shape> m_shapes = new List<Shape>();

    public event Action DataChanged;

    public void Clear()
    {
      this.m_shapes.Clear();
      DataChanged?.Invoke();
    }

    public void Add(Shape shape)
    {
      this.m_shapes.Add(shape);
      DataChanged?.Invoke();
    }
  }
}
