using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace WelroLia.Controls.Local
{
    /// <summary>
    /// The title bar of the main window. It shows the window's title and a close button, and the
    /// window can be dragged by it. Window1's template holds it under the name TitleBarName.
    /// </summary>
    public class TitleBar : UserControl
    {
        /// <summary>
        /// The name of the title bar in Window1's template, for Template.FindName.
        /// </summary>
        public const string TitleBarName = "PART_TitleBar";

        /// <summary>
        /// Set when the close button asks for the shutdown dialog. Shuttingdown.CancelSolution
        /// clears it when the dialog is dismissed.
        /// </summary>
        public static bool ShutdownDialogOpen { get; set; }

        private readonly TextBlock title;

        /// <summary>
        /// Builds the title text and the close button. The title is bound once the control is
        /// loaded, because only then is its window known.
        /// </summary>
        public TitleBar()
        {
            var closeButton = new Button
            {
                Content = "X",
                MinWidth = 32,
                Margin = new Thickness(2)
            };
            closeButton.Click += CloseButton_Click;
            DockPanel.SetDock(closeButton, Dock.Right);

            title = new TextBlock
            {
                Margin = new Thickness(8, 0, 8, 0),
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis
            };

            // A transparent background makes the whole bar, not only the text, take the mouse.
            var panel = new DockPanel { Background = Brushes.Transparent };
            panel.Children.Add(closeButton);
            panel.Children.Add(title);
            Content = panel;

            Loaded += TitleBar_Loaded;
            MouseLeftButtonDown += TitleBar_MouseLeftButtonDown;
        }

        private void TitleBar_Loaded(object sender, RoutedEventArgs e)
        {
            // A binding, so a title set later, e.g. by SetUpWebServer, shows too.
            var window = Window.GetWindow(this);
            if (window != null)
            {
                title.SetBinding(TextBlock.TextProperty, new Binding("Title") { Source = window });
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            ShutdownDialogOpen = true;
            (Window.GetWindow(this) as Window1)?.CloseButton_Click(sender, e);
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The close button handles its own mouse down, so a click on it never gets here.
            Window.GetWindow(this)?.DragMove();
        }
    }
}
