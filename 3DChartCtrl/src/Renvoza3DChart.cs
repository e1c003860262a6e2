using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using _3DChartCtrl.Controller;
using _3DChartCtrl.Model;

namespace _3DChartCtrl
{
    public class Renvoza3DChart : ModelVisual3D
    {
        /// <summary>
        /// A single child holds the drawn chart, so a refresh replaces only its content.
        /// </summary>
        private readonly ModelVisual3D _visualChild;

        public Renvoza3DChart()
        {
            _visualChild = new ModelVisual3D();
            Children.Add(_visualChild);
        }

        /// <summary>
        /// Target model.
        /// </summary>
        public Data Data
        {
            get { return (Data)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        /// <summary>
        /// Brush used for painting the 3d chart surface.
        /// </summary>
        public Brush SurfaceBrush
        {
            get
            {
                return (Brush)GetValue(SurfaceBrushProperty);
            }
            set { SetValue(SurfaceBrushProperty, value); }
        }

        public static readonly DependencyProperty SurfaceBrushProperty = DependencyProperty.Register(
            "SurfaceBrush", typeof(Brush),
            typeof(Renvoza3DChart),
            new UIPropertyMetadata(null, ModelChanged));

        /// <summary>
        /// A change callback redraws the chart when Data is assigned or replaced.
        /// </summary>
        public static DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(Data),
            typeof(Renvoza3DChart),
            new UIPropertyMetadata(null, ModelChanged));

        /// <summary>
        /// Refreshes the state of the chart when the surface brush or data changes.
        /// </summary>
        private static void ModelChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var renvoza3DChart = (Renvoza3DChart)d;
            // A cleared Data keeps the last chart, since ChartController ends the program on null.
            if (e.Property == DataProperty && e.NewValue == null) return;
            renvoza3DChart.Refresh();
        }

        #region Helpers

        private void Refresh()
        {
            // A new controller is built on each refresh, so it reads the current Data.
            var controller = new ChartController(Data);

            // Removes what the previous refresh left on the child, so models do not pile up on the
            // same visual.
            _visualChild.Children.Clear();

            _visualChild.Content = controller.CreateModel(SurfaceBrush, _visualChild);
        }       

        #endregion
    }
}
