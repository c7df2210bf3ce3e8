/*
 * Shows a startup-check failure window whose text is picked by a check-type string and whose only
 * button ends the whole application. The title, description and exit text reach the XAML through
 * an anonymous DataContext set when the window loads. A static flow direction, set through
 * SetFlowDirection, is applied to each new window and to the most recently constructed one. When
 * the main grid resizes, the window size and the ScaleValue dependency property are set from a
 * factor chosen by primary screen width.
 */
using Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for CheckStartupEnvironment.xaml
    /// </summary>
    public partial class CheckStartupEnvironment : Window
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
        /// ScaleValue defaults to 1.0, and every set value passes through the coerce callback
        /// before the change callback runs.
        /// </summary>
        public static readonly DependencyProperty ScaleValueProperty = DependencyProperty.Register(
            "ScaleValue", typeof(double), typeof(CheckStartupEnvironment),
            new UIPropertyMetadata(1.0, OnScaleValueChanged, OnCoerceScaleValue));

        /// <summary>
        /// Holds the last constructed instance so SetFlowDirection can update a window that already
        /// exists; each constructor overwrites it.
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

            // With no window yet, only the stored direction changes, and the next constructor
            // applies it.
            if (window != null)
            {
                window.FlowDirection = TextFlowDirection;
            }
        }

        public CheckStartupEnvironment(ILocalizer localizer, string typeOfCheck)
        {
            // The DataContext is built on Loaded, so the localizer is queried when the window
            // loads rather than during construction.
            this.Loaded += (sender, e) =>
            {
                var exitButtonText = localizer.GetLocalizedString("Exit");

                // A check type that matches no case, including null, falls to the default branch
                // and shows the administrator check text.
                switch (typeOfCheck)
                {
                    case "systemSupportCheck":
                        {
                            this.DataContext = new
                            {
                                CheckTitle = localizer.GetLocalizedString("SystemSupportCheckTitle"),
                                CheckDescription = localizer.GetLocalizedString("SystemSupportCheckDesc"),
                                CheckExitText = exitButtonText
                            };
                            break;
                        }
                    case "ieCheck":
                        {
                            this.DataContext = new
                            {
                                CheckTitle = localizer.GetLocalizedString("ErrorMsg"),
                                CheckDescription = localizer.GetLocalizedString("IEVerCheckDesc"),
                                CheckExitText = exitButtonText
                            };
                            break;
                        }
                    // Here the title and description are fixed strings; only the exit text comes
                    // from the localizer.
                    case "libUvTampered":
                        {
                            this.DataContext = new
                            {
                                CheckTitle = "Contoso PC Harwdare Diagnostics Windows",
                                CheckDescription = "This application cannot run.",
                                CheckExitText = exitButtonText
                            };
                            break;
                        }
                    default:
                        {
                            this.DataContext = new
                            {
                                CheckTitle = localizer.GetLocalizedString("AdminCheckTitle"),
                                CheckDescription = localizer.GetLocalizedString("AdminCheckDesc"),
                                CheckExitText = exitButtonText
                            };
                            break;
                        }
                }
            };
            this.InitializeComponent();

            window = this;
            this.FlowDirection = TextFlowDirection;
        }

        /// <summary>
        /// This method exits the application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole application, not just this window, so no later startup step runs.
            Application.Current.Shutdown();
        }

        private static object OnCoerceScaleValue(DependencyObject o, object value)
        {
            // Objects of any other type are returned unchanged.
            if (o is CheckStartupEnvironment mainWindow)
                return mainWindow.OnCoerceScaleValue((double)value);
            else
                return value;
        }

        private static void OnScaleValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (o is CheckStartupEnvironment mainWindow)
                mainWindow.OnScaleValueChanged((double)e.OldValue, (double)e.NewValue);
        }

        protected virtual double OnCoerceScaleValue(double value)
        {
            // NaN becomes 1.0; any other value is raised to at least 0.1, so 0 becomes 0.1 while 2
            // is kept.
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

            // Only width decides the factor: below 2560 it stays 1, 2560 to 3439 gives 2, 3440 to
            // 4095 gives 3, and 4096 or more gives 4. For example, a width of 3840 gives factor 3.
            if (xs >= 2560 && xs < 3440)
                xFactor = 2;
            else if (xs >= 3440 && xs < 4096)
                xFactor = 3;
            else if (xs >= 4096)
                xFactor = 4;

            // The size is the base size times the factor, so factor 3 gives a 1050 by 540 window.
            this.Height = BASE_WINDOW_HEIGHT * xFactor;
            this.Width = BASE_WINDOW_WIDTH * xFactor;

            // The factor is coerced here and again by the property system on set; both keep whole
            // factors of 1 to 4 unchanged.
            ScaleValue = (double)OnCoerceScaleValue(this, xFactor);
        }
    }
}
