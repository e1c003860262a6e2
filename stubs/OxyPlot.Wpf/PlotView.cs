// Stand-in for OxyPlot.Wpf.PlotView: a control that shows an OxyPlot.Core PlotModel, drawn with
// DrawingRenderContext. It has the members the views call (Model, InvalidatePlot) and the
// IPlotView link the model needs; no tracker, zooming or panning of its own.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    public class PlotView : Control, IPlotView
    {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            "Model", typeof(PlotModel), typeof(PlotView), new PropertyMetadata(null, ModelChanged));

        private PlotModel attachedModel;
        private bool updatePending;
        private bool updateData;

        public PlotModel Model
        {
            get { return (PlotModel)this.GetValue(ModelProperty); }
            set { this.SetValue(ModelProperty, value); }
        }

        PlotModel IPlotView.ActualModel
        {
            get { return this.Model; }
        }

        Model IView.ActualModel
        {
            get { return this.Model; }
        }

        IController IView.ActualController
        {
            get { return null; }
        }

        OxyRect IView.ClientArea
        {
            get { return new OxyRect(0, 0, this.ActualWidth, this.ActualHeight); }
        }

        /// <summary>
        /// The model is updated when the view is next drawn, so series added right after this
        /// call are included.
        /// </summary>
        public void InvalidatePlot(bool updateData = true)
        {
            this.updatePending = true;
            this.updateData |= updateData;
            this.InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            PlotModel model = this.Model;
            if (model == null || this.ActualWidth <= 0 || this.ActualHeight <= 0)
            {
                return;
            }

            if (this.updatePending)
            {
                ((IPlotModel)model).Update(this.updateData);
                this.updatePending = false;
                this.updateData = false;
            }

            var rect = new Rect(0, 0, this.ActualWidth, this.ActualHeight);
            drawingContext.DrawRectangle(DrawingRenderContext.ToBrush(model.Background) ?? this.Background ?? Brushes.Transparent, null, rect);
            ((IPlotModel)model).Render(new DrawingRenderContext(drawingContext), new OxyRect(0, 0, rect.Width, rect.Height));
        }

        void IPlotView.HideTracker()
        {
        }

        void IPlotView.ShowTracker(TrackerHitResult trackerHitResult)
        {
        }

        void IPlotView.SetClipboardText(string text)
        {
            Clipboard.SetText(text);
        }

        void IView.SetCursorType(CursorType cursorType)
        {
        }

        void IView.HideZoomRectangle()
        {
        }

        void IView.ShowZoomRectangle(OxyRect rectangle)
        {
        }

        private static void ModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (PlotView)d;
            if (view.attachedModel != null)
            {
                ((IPlotModel)view.attachedModel).AttachPlotView(null);
            }

            view.attachedModel = view.Model;
            if (view.attachedModel != null)
            {
                ((IPlotModel)view.attachedModel).AttachPlotView(view);
            }

            view.InvalidatePlot(true);
        }
    }
}
