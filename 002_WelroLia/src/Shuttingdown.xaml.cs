using Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for Shuttingdown.xaml
    /// </summary>
    public partial class Shuttingdown : Window
    {
        /// <summary>
        /// ScaleValue backs the grid's ScaleTransform; coercion turns NaN into 1 and clamps values
        /// below 0.1 up to 0.1.
        /// </summary>
        public static readonly DependencyProperty ScaleValueProperty = DependencyProperty.Register(
            "ScaleValue", typeof(double), typeof(Shuttingdown),
            new UIPropertyMetadata(1.0, OnScaleValueChanged, OnCoerceScaleValue));

        private static Window window;
        /// <summary>
        /// True from the moment Yes is chosen until No clears it. While true, Window_Closing lets a
        /// close go through.
        /// </summary>
        private bool shutdownInProgress = false;
        private Window mainWindow;

        /// <summary>
        /// Represents the base width of the window, which is used
        /// for a reference starting point. All values are calculated
        /// using a scalar value.
        /// </summary>
        private const double BASE_WINDOW_WIDTH = 299;

        /// <summary>
        /// Represents the base height of the window, which is used
        /// for a reference starting point. All values are calculated
        /// using a scalar value.
        /// </summary>
        private const double BASE_WINDOW_HEIGHT = 147;

        /// <summary>
        /// Gets or sets the text flow direction of the window
        /// </summary>
        private static FlowDirection TextFlowDirection { get; set; } = FlowDirection.LeftToRight;

        /// <summary>
        /// Sets the flow direction for the windows
        /// </summary>
        /// <param name="direction"></param>
        public static void SetFlowDirection(FlowDirection direction)
        {
            TextFlowDirection = direction;

            if (window != null)
            {
                window.FlowDirection = TextFlowDirection;
            }
        }

        /// <summary>
        /// Created anew on each CloseSolution call and stopped by its own tick once the countdown
        /// ends.
        /// </summary>
        private DispatcherTimer _timer = null;

        /// <summary>
        /// Delay the countdown so close operation wouldnot come unnecessary
        /// </summary>
        private const int DELAY_FOR_CANCEL_IN_SECONDS = 20;

        /// <summary>
        /// Returns if the shutdown is currently being processed.
        /// </summary>
        public bool InProgress
        {
            get
            {
                return shutdownInProgress;
            }
        }

        private ILocalizer Localizer { get; set; }

        /// <summary>
        /// This method constructs the window.
        /// </summary>
        public Shuttingdown(ILocalizer localizer, Window caller)
        {
            Localizer = localizer;

            mainWindow = caller;

            this.Loaded += (sender, e) =>
            {
                this.DataContext = new
                {
                    doYouWantToQuitProgress = localizer.GetLocalizedString("ShuttingdownDesc"),
                    yesShutdown = localizer.GetLocalizedString("Yes"),
                    NoShutdown = localizer.GetLocalizedString("No"),
                };
            };

            this.Activated += (sender, e) =>
            {
                // Centres this window over the caller every time it is activated, using measured
                // sizes. For example, a caller at (100,50) sized 800 by 600 and this window at 299
                // by 147 give Top 50+300-73=277 and Left 100+400-149=351.
                this.Top = mainWindow.Top + (Math.Floor(mainWindow.ActualHeight / 2.0) - Math.Floor(this.ActualHeight / 2.0));
                this.Left = mainWindow.Left + (Math.Floor(mainWindow.ActualWidth / 2.0) - Math.Floor(this.ActualWidth / 2.0));
            };

            this.InitializeComponent();


            window = this;
            this.FlowDirection = TextFlowDirection;

            // Hide the progress bar until the shutdown starts
            progressBar1.Visibility = System.Windows.Visibility.Hidden;

            // The Activated handler then moves the window over the caller.
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // The maximum equals the countdown start, so the bar begins full and empties one step
            // per second.
            progressBar1.Maximum = DELAY_FOR_CANCEL_IN_SECONDS;
            // Keeps the dialog above the caller while it is shown.
            this.Topmost = true;
        }

        /// <summary>
        /// Closes the application.
        /// </summary>
        public void Quit()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Hides the windows, cancels the running tools and starts
        /// the countdown that shuts the application down.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void CloseSolution(object sender, RoutedEventArgs e)
        {
            // Set before anything else so that a Closing event during shutdown is not cancelled.
            shutdownInProgress = true;

            // Both windows are hidden before tests are stopped and cancelled.
            mainWindow.Hide();
            this.Hide();

            UserInterface.Stop();

            UserInterface.RestoreDesktop();

            // Captured by the timer delegate, which decrements it once per tick.
            int countDown = DELAY_FOR_CANCEL_IN_SECONDS;

            // Awaited so the countdown starts only after the cancel request returns.
            await UserInterface.Cancel($"User requested application to shutdown.");

            // Starts true so the first tick polls whether the tools have finished.
            var toolsCompletedExecution = true;

            // Setting up the countdown timer
            _timer = new DispatcherTimer(new TimeSpan(0, 0, 1), DispatcherPriority.Normal,
                async delegate
                {
                    // Checked before the decrement, so the tick after the count reaches 0 quits.
                    if (countDown == 0)
                    {
                        // Stoping and Quting the application
                        _timer.Stop();
                        Quit();
                        return;
                    }

                    // Updating the progress 
                    progressBar1.SetValue(ProgressBar.ValueProperty, countDown--);

                    // While polls return true, the count jumps to 0 and the next tick quits. After
                    // the first false poll, polling stops and the full remainder is counted down.
                    // At most about 21 ticks pass before Quit.
                    if (toolsCompletedExecution)
                    {
                        toolsCompletedExecution = await UserInterface.ToolsCompletedExecution();

                        if (toolsCompletedExecution)
                        {
                            countDown = 0;
                        }
                    }
                }, Application.Current.Dispatcher);

            _timer.Start();
        }

        /// <summary>
        /// Hides the shutting down window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CancelSolution(object sender, RoutedEventArgs e)
        {
            // Clears the title bar's ShutdownDialogOpen flag so the state matches a dismissed
            // dialog.
            Controls.Local.TitleBar.ShutdownDialogOpen = false;
            shutdownInProgress = false;
            // Hidden, not closed, so this instance can be shown again.
            this.Hide();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Once shutdown has started, closing proceeds, for example during
            // Application.Shutdown.
            if (InProgress)
            {
                return;
            }

            // Cancel the close operation.
            e.Cancel = true;

            // Closing while visible counts as Yes; closing while hidden counts as No. Either way
            // the window is kept.
            if (this.IsVisible)
            {
                CloseSolution(this, null);
            }
            else
            {
                CancelSolution(sender, new RoutedEventArgs());
            }
        }

        private static object OnCoerceScaleValue(DependencyObject o, object value)
        {
            if (o is Shuttingdown mainWindow)
                return mainWindow.OnCoerceScaleValue((double)value);
            else
                return value;
        }

        private static void OnScaleValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (o is Shuttingdown mainWindow)
                mainWindow.OnScaleValueChanged((double)e.OldValue, (double)e.NewValue);
        }

        protected virtual double OnCoerceScaleValue(double value)
        {
            // NaN cannot be used as a scale, so it falls back to the identity scale.
            if (double.IsNaN(value))
                return 1.0f;

            value = Math.Max(0.1, value);
            return value;
        }

        protected virtual void OnScaleValueChanged(double oldValue, double newValue)
        {
        }

        public double ScaleValue
        {
            get { return (double)GetValue(ScaleValueProperty); }
            set { SetValue(ScaleValueProperty, value); }
        }

        private void MainGrid_SizeChanged(object sender, EventArgs e)
        {
            CalculateScale();
        }

        private void CalculateScale()
        {
            var ys = SystemParameters.PrimaryScreenHeight;
            var xs = SystemParameters.PrimaryScreenWidth;
            var xFactor = 1.0;

            // Below 2560 gives 1, 2560 to 3439 gives 2, 3440 to 4095 gives 3, and 4096 or more
            // gives 4; the base size is 299 by 147.
            if (xs >= 2560 && xs < 3440)
                xFactor = 2;
            else if (xs >= 3440 && xs < 4096)
                xFactor = 3;
            else if (xs >= 4096)
                xFactor = 4;

            this.Height = BASE_WINDOW_HEIGHT * xFactor;
            this.Width = BASE_WINDOW_WIDTH * xFactor;

            ScaleValue = (double)OnCoerceScaleValue(this, xFactor);
        }
    }
}
