using Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for BatteryWarn.xaml
    /// </summary>
    public partial class BatteryWarn : Window
    {
        /// <summary>
        /// Holds only the most recently constructed window, which is the one SetFlowDirection
        /// updates.
        /// </summary>
        private static Window window;

        /// <summary>
        /// Gets or sets the text flow direction of the window
        /// </summary>
        private static FlowDirection TextFlowDirection { get; set; }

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

        public BatteryWarn(ILocalizer localizer)
        {
            this.Loaded += (sender, e) =>
            {
                // Bound texts are resolved when the window loads, using the localizer captured
                // here.
                this.DataContext = new
                {
                    strHeaderACPowerCheck = localizer.GetLocalizedString("ACPowerCheckTitle"),
                    strMsgKeyboardTest1 = localizer.GetLocalizedString("ACPowerCheckDesc1"),
                    strMsgKeyboardTest2 = localizer.GetLocalizedString("ACPowerCheckDesc2"),
                    acCheckNext = localizer.GetLocalizedString("Next")
                };
            };
            this.InitializeComponent();

            window = this;
            // TextFlowDirection has no initializer here, so until it is set it is LeftToRight, the
            // enum's zero value.
            this.FlowDirection = TextFlowDirection;
        }

        /// <summary>
        /// Once the button has been clicked, the window will be
        /// hidden. If the system is still not running on AC power,
        /// the window is shown again as a dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Hide must come first, because ShowDialog on a window that is already visible throws
            // InvalidOperationException.
            this.Hide();

            // Only an Offline status, meaning battery, shows the dialog again. An Online or
            // Unknown status lets the caller continue.
            if (SystemParameters.PowerLineStatus == PowerLineStatus.Offline)
            {
                this.ShowDialog();
            }
        }
    }
}
