/*
 * Base for the slider controls: derived classes supply the text value, the range tooltip, the step
 * operations and the redraw. Wheel and button handlers here call those members. Holding a scroll
 * button auto-repeats through a timer until the mouse is released or leaves the control.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace DataViewModel.Controls.Sliders
{
    public abstract class SliderControlBase : UserControl
    {
        /// <summary>
        /// Drives auto-repeat while a scroll button is held.
        /// </summary>
        private readonly DispatcherTimer m_thumbWheelTimer = new DispatcherTimer();

        /// <summary>
        /// Direction chosen by the last button pressed; read on each tick.
        /// </summary>
        private bool m_isUp;

        protected abstract string Value
        {
            get;
            set;
        }

        protected abstract string Range
        {
            get;
        }

        protected SliderControlBase()
        {
            m_thumbWheelTimer.Tick += thumbWheelTimer_Tick;
        }

        private void thumbWheelTimer_Tick(object sender, EventArgs e)
        {
            // The first tick comes after the 200 ms set on press, and later ticks repeat every 100
            // ms.
            m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            if (m_isUp)
            {
                StepUp();
            }
            else
            {
                StepDown();
            }
            PrintText();
        }

        public abstract void Clear();

        protected abstract void StepUp();

        protected abstract void StepDown();

        protected abstract void PrintText();

        /// <summary>
        /// Needs Value and Range to be readable; derived classes call this once their data is
        /// bound.
        /// </summary>
        protected void Init(TextBox textItem)
        {
            ToolTip = Range;
            textItem.ToolTip = Range;
            textItem.Background = Brushes.White;
            textItem.Text = Value;
        }

        /// <summary>
        /// A positive delta steps up, and zero or negative steps down; marking the event handled
        /// stops the wheel from also scrolling a parent.
        /// </summary>
        protected void Control_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                StepUp();
            }
            else
            {
                StepDown();
            }
            PrintText();
            e.Handled = true;
        }

        /// <summary>
        /// One step happens right away on press, and the timer continues it while the button is
        /// held.
        /// </summary>
        protected void ScrollUp_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            m_isUp = true;
            StepUp();
            PrintText();
            m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            m_thumbWheelTimer.Start();
        }

        protected void ScrollDown_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            m_isUp = false;
            StepDown();
            PrintText();
            m_thumbWheelTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            m_thumbWheelTimer.Start();
        }

        /// <summary>
        /// Releasing the button or leaving the control both end auto-repeat.
        /// </summary>
        protected void Scroll_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            m_thumbWheelTimer.Stop();
        }

        protected void Scroll_MouseLeave(object sender, MouseEventArgs e)
        {
            m_thumbWheelTimer.Stop();
        }
    }
}
