using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace WebBrowserOnTransparentWindow
{
    /// <summary>
    /// A borderless window that holds a WebBrowser and is kept over a placement element of its
    /// owner window. The browser gets a window of its own, so the owner's look does not limit it.
    /// </summary>
    public class WebBrowserOverlay : Window
    {
        /// <summary>
        /// Holds only the most recently constructed overlay, which is the one SetFlowDirection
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
        /// The element the overlay covers.
        /// </summary>
        private readonly FrameworkElement placementTarget;

        /// <summary>
        /// The browser shown in the overlay.
        /// </summary>
        public WebBrowser WebBrowser { get; }

        /// <summary>
        /// While true the overlay no longer follows the placement target, so it can cover the
        /// whole screen.
        /// </summary>
        public bool IsFullScreen { get; set; }

        /// <summary>
        /// Creates the overlay for the given element. The overlay is shown once the element's
        /// window has loaded, since a window that has not been shown cannot be an owner.
        /// </summary>
        /// <param name="placementTarget">The element the overlay covers</param>
        public WebBrowserOverlay(FrameworkElement placementTarget)
        {
            this.placementTarget = placementTarget;

            WindowStyle = WindowStyle.None;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;

            WebBrowser = new WebBrowser();
            Content = WebBrowser;

            window = this;
            this.FlowDirection = TextFlowDirection;

            var owner = Window.GetWindow(placementTarget);
            if (owner != null && owner.IsLoaded)
            {
                AttachToOwner(owner);
            }
            else
            {
                placementTarget.Loaded += PlacementTarget_Loaded;
            }
        }

        /// <summary>
        /// Puts the overlay back over the placement target, in device-independent units. Does
        /// nothing while the target is not on screen.
        /// </summary>
        public void ResetOverlayPosition()
        {
            var source = PresentationSource.FromVisual(placementTarget);
            if (source == null)
            {
                return;
            }

            // Both corners are taken, because with right-to-left flow the element's origin is its
            // right edge.
            var fromDevice = source.CompositionTarget.TransformFromDevice;
            var first = fromDevice.Transform(placementTarget.PointToScreen(new Point(0, 0)));
            var second = fromDevice.Transform(placementTarget.PointToScreen(
                new Point(placementTarget.ActualWidth, placementTarget.ActualHeight)));

            Left = Math.Min(first.X, second.X);
            Top = Math.Min(first.Y, second.Y);
            Width = Math.Abs(second.X - first.X);
            Height = Math.Abs(second.Y - first.Y);
        }

        private void PlacementTarget_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised again, e.g. when the element is moved in the tree; the overlay
            // attaches once.
            placementTarget.Loaded -= PlacementTarget_Loaded;
            AttachToOwner(Window.GetWindow(placementTarget));
        }

        private void AttachToOwner(Window owner)
        {
            if (owner == null)
            {
                return;
            }

            // Owned windows stay above their owner and are hidden by Windows while it is
            // minimized, but not while it is hidden, so that is followed here.
            Owner = owner;
            owner.IsVisibleChanged += Owner_IsVisibleChanged;
            owner.LocationChanged += Owner_PlacementChanged;
            owner.SizeChanged += Owner_PlacementChanged;
            owner.StateChanged += Owner_PlacementChanged;
            placementTarget.SizeChanged += Owner_PlacementChanged;

            ResetOverlayPosition();
            Show();
        }

        private void Owner_PlacementChanged(object sender, EventArgs e)
        {
            // While the owner is hidden, as in full screen, the overlay keeps the place it was
            // given; a minimized owner has no place worth following.
            if (IsFullScreen || !Owner.IsVisible || Owner.WindowState == WindowState.Minimized)
            {
                return;
            }

            ResetOverlayPosition();
        }

        private void Owner_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Full screen hides the main window and shows only the overlay.
            if (IsFullScreen)
            {
                return;
            }

            if (Owner.IsVisible)
            {
                ResetOverlayPosition();
                Show();
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// Sends a close of the overlay alone, such as Alt+F4 while the page has the focus, to the
        /// owner, which asks before it closes. When the owner or the application closes, the
        /// cancel is ignored and the overlay closes with them.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (Owner != null)
            {
                e.Cancel = true;
                Dispatcher.BeginInvoke(new Action(Owner.Close));
            }
        }
    }
}
