// Stand-in for OxyPlot.Wpf.PlotView: a control that shows an OxyPlot.Core PlotModel, drawn with
// DrawingRenderContext. It has the members the views call (Model, InvalidatePlot) and the
// IPlotView link the model needs, and hands the mouse and key input to the model as OxyPlot.Core
// input events (the model's MouseDown, MouseMove, MouseUp, MouseLeave and KeyDown); no tracker,
// zooming or panning of its own.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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

        /// <summary>
        /// This stub has no controller. The library's PlotView returns a default PlotController
        /// here, which handles panning, zooming and the tracker; in this stub, input reaches the
        /// model only through the handlers below.
        /// </summary>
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

        /// <summary>
        /// Tracker calls do nothing in this stub, while the library's PlotView shows and hides a
        /// tracker over the plot.
        /// </summary>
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

        /// <summary>
        /// Cursor and zoom-rectangle calls do nothing here; the library's PlotView changes the
        /// cursor and draws the zoom rectangle.
        /// </summary>
        void IView.SetCursorType(CursorType cursorType)
        {
        }

        void IView.HideZoomRectangle()
        {
        }

        void IView.ShowZoomRectangle(OxyRect rectangle)
        {
        }

#pragma warning disable 618 // the model's input handlers, which OxyPlot marks as to be replaced by controllers

        /// <summary>
        /// Input goes straight to the model's own handlers here, rather than through a controller
        /// as in the library's PlotView.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Handled || this.Model == null)
            {
                return;
            }

            this.Focus();
            this.CaptureMouse();
            var args = new OxyMouseDownEventArgs
            {
                ChangedButton = ToOxyButton(e.ChangedButton),
                ClickCount = e.ClickCount,
                Position = this.ToScreenPoint(e),
                ModifierKeys = GetModifierKeys()
            };
            this.Model.HandleMouseDown(this, args);
            e.Handled = args.Handled;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Handled || this.Model == null)
            {
                return;
            }

            var args = new OxyMouseEventArgs { Position = this.ToScreenPoint(e), ModifierKeys = GetModifierKeys() };
            this.Model.HandleMouseMove(this, args);
            e.Handled = args.Handled;
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            this.ReleaseMouseCapture();
            if (e.Handled || this.Model == null)
            {
                return;
            }

            var args = new OxyMouseEventArgs { Position = this.ToScreenPoint(e), ModifierKeys = GetModifierKeys() };
            this.Model.HandleMouseUp(this, args);
            e.Handled = args.Handled;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (e.Handled || this.Model == null)
            {
                return;
            }

            var args = new OxyMouseEventArgs { Position = this.ToScreenPoint(e), ModifierKeys = GetModifierKeys() };
            this.Model.HandleMouseLeave(this, args);
            e.Handled = args.Handled;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || this.Model == null)
            {
                return;
            }

            // WPF and OxyPlot name the keys alike (A to Z, D0 to D9, Delete, Escape, F1 ...).
            OxyKey key;
            var args = new OxyKeyEventArgs
            {
                Key = Enum.TryParse(e.Key.ToString(), out key) ? key : OxyKey.Unknown,
                ModifierKeys = GetModifierKeys()
            };
            this.Model.HandleKeyDown(this, args);
            e.Handled = args.Handled;
        }

#pragma warning restore 618

        private ScreenPoint ToScreenPoint(MouseEventArgs e)
        {
            Point point = e.GetPosition(this);
            return new ScreenPoint(point.X, point.Y);
        }

        private static OxyModifierKeys GetModifierKeys()
        {
            OxyModifierKeys keys = OxyModifierKeys.None;
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                keys |= OxyModifierKeys.Control;
            }

            if ((Keyboard.Modifiers & ModifierKeys.Alt) != 0)
            {
                keys |= OxyModifierKeys.Alt;
            }

            if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
            {
                keys |= OxyModifierKeys.Shift;
            }

            if ((Keyboard.Modifiers & ModifierKeys.Windows) != 0)
            {
                keys |= OxyModifierKeys.Windows;
            }

            return keys;
        }

        private static OxyMouseButton ToOxyButton(MouseButton button)
        {
            switch (button)
            {
                case MouseButton.Left:
                    return OxyMouseButton.Left;
                case MouseButton.Middle:
                    return OxyMouseButton.Middle;
                case MouseButton.Right:
                    return OxyMouseButton.Right;
                case MouseButton.XButton1:
                    return OxyMouseButton.XButton1;
                case MouseButton.XButton2:
                    return OxyMouseButton.XButton2;
            }

            return OxyMouseButton.None;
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
