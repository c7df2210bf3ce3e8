using Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for ExceptionWindow.xaml
    /// </summary>
    public partial class ExceptionWindow : Window
    {
        /// <summary>
        /// Represents the base width of the window, which is used
        /// for a reference starting point. All values are calculated
        /// using a scalar value.
        /// </summary>
        private const double BASE_WINDOW_WIDTH = 350;

        /// <summary>
        /// Represents the base height of the window, which is used
        /// for a reference starting point. All values are calculated
        /// using a scalar value.
        /// </summary>
        private const double BASE_WINDOW_HEIGHT = 180;

        /// <summary>
        /// ScaleValue backs the grid's ScaleTransform; coercion turns NaN into 1 and clamps values
        /// below 0.1 up to 0.1.
        /// </summary>
        public static readonly DependencyProperty ScaleValueProperty = DependencyProperty.Register(
            "ScaleValue", typeof(double), typeof(ExceptionWindow),
            new UIPropertyMetadata(1.0, OnScaleValueChanged, OnCoerceScaleValue));

        /// <summary>
        /// Holds only the most recently constructed window, which is the one SetFlowDirection
        /// updates.
        /// </summary>
        private static Window window;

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
        /// Constructs an exception window.
        /// </summary>
        /// <param name="localizer"></param>
        public ExceptionWindow(ILocalizer localizer, string message)
        {
            this.Loaded += (sender, e) =>
            {
                // The message is shown as given, unlike the title and button text, which come from
                // the localizer.
                this.DataContext = new
                {
                    CheckTitle = localizer.GetLocalizedString("ExceptionWindowTitle"),
                    CheckDescription = message,
                    CheckExitText = localizer.GetLocalizedString("Ok"),
                };
            };

            this.InitializeComponent();

            window = this;
            this.FlowDirection = TextFlowDirection;
        }

        /// <summary>
        /// Exits the exception window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes only this window. The application keeps running, unlike the startup check
            // window, which shuts it down.
            this.Close();
        }

        private static object OnCoerceScaleValue(DependencyObject o, object value)
        {
            if (o is ExceptionWindow mainWindow)
                return mainWindow.OnCoerceScaleValue((double)value);
            else
                return value;
        }

        private static void OnScaleValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (o is ExceptionWindow mainWindow)
                mainWindow.OnScaleValueChanged((double)e.OldValue, (double)e.NewValue);
        }

        protected virtual double OnCoerceScaleValue(double value)
        {
            // NaN cannot be used as a scale, so it falls back to the identity scale.
            if (double.IsNaN(value))
                return 1.0f;

            // Lower bound so the layout never shrinks to nothing; 0 or a negative value becomes
            // 0.1.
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
            // gives 4.
            if (xs >= 2560 && xs < 3440)
                xFactor = 2;
            else if (xs >= 3440 && xs < 4096)
                xFactor = 3;
            else if (xs >= 4096)
                xFactor = 4;

            // Scales with the content so it still fits; factor 2 gives a window of 700 by 360.
            this.Height = BASE_WINDOW_HEIGHT * xFactor;
            this.Width = BASE_WINDOW_WIDTH * xFactor;

            ScaleValue = (double)OnCoerceScaleValue(this, xFactor);
        }
    }
}
