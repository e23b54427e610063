/*
 * Detects double clicks with a 500 ms timer: the first click starts it, and a second click while
 * it still runs counts as a double click. IsDoubleClick also requires both clicks to land on the
 * same element, creating the timer on first use. DoMouseLeftButtonDown uses the timer made by the
 * two-argument constructor and passes the stored element to the stored handler.
 */
namespace MyScheduler.Primitives
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    /// <summary>
    /// Encapsulates the double click handling logic required for a template part.
    /// </summary>
    public class DoubleClickHelper
    {
        private DispatcherTimer timer;
        private FrameworkElement clickedElement;
        private MouseButtonEventHandler onDoubleClick;

        private static DispatcherTimer CreateDoubleClickTimer()
        {
            DispatcherTimer timer = new DispatcherTimer
            {
                Interval = new TimeSpan(0, 0, 0, 0, 500)
            };
            // Stopping on the first tick makes IsEnabled mean fewer than 500 ms have passed since
            // the last Start.
            timer.Tick += delegate { timer.Stop(); };
            return timer;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DoubleClickHelper"/> class.
        /// </summary>
        public DoubleClickHelper()
        {
        }

        internal bool IsDoubleClick(FrameworkElement element)
        {
            // Example: a click on A at 0 ms returns false and starts the timer; a click on A at
            // 300 ms returns true, while a click on B at 300 ms would retarget to B and restart
            // the window.
            if (this.clickedElement == element && this.timer != null && this.timer.IsEnabled)
            {
                // Resetting here makes a third quick click begin a new pair instead of counting
                // again.
                this.clickedElement = null;
                this.timer.Stop();
                return true;
            }
            else
            {
                this.clickedElement = element;
                if (this.timer == null)
                    this.timer = CreateDoubleClickTimer();
                this.timer.Start();
                return false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DoubleClickHelper"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="onDoubleClick">The on double click.</param>
        public DoubleClickHelper(FrameworkElement element, MouseButtonEventHandler onDoubleClick)
        {
            this.clickedElement = element;
            this.onDoubleClick = onDoubleClick;
            this.timer = CreateDoubleClickTimer();
        }

        private void Element_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DoMouseLeftButtonDown(e);
        }

        internal void DoMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Any two clicks within the window count here, whatever element was clicked.
            if (this.timer.IsEnabled)
            {
                this.timer.Stop();
                this.DoDoubleClick(e);
            }
            else
                this.timer.Start();
        }

        private void DoDoubleClick(MouseButtonEventArgs e)
        {
            MouseButtonEventHandler temp = this.onDoubleClick;
            if (temp != null)
                temp(clickedElement, e);
        }
    }
}
