/*
 * Main application window. The constructor sizes the window from the primary screen, applies a
 * shared static text direction and creates a Shuttingdown dialog that handles every close request.
 * A static field holds the current instance so that SetFlowDirection and MainWindow can reach it.
 * The window only really closes once that dialog reports InProgress. On initialization a
 * UserInterface is built from this window and the trace window, and tools are loaded
 * asynchronously.
 */
using System;
using System.Windows;
using System.ComponentModel;
using Interfaces;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Threading;
using WelroLia.Controls.Local;
using System.Reactive.Concurrency;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Set to the newest constructed instance; while it is still null, SetFlowDirection only
        /// stores the value, and the constructor applies it later.
        /// </summary>
        static Window1     window;
        IUserInterface   userinterface;
        TraceWindow   trace;
        Shuttingdown     shutdown;

        static System.Windows.FlowDirection TextFlowDirection { get; set; }
        public static void SetFlowDirection(System.Windows.FlowDirection direction)
        {
            TextFlowDirection = direction;
            if (window != null)
            {
                window.FlowDirection = TextFlowDirection;
                window._webBrowserPlacementTarget.FlowDirection = TextFlowDirection;
            }
        }

        public Window1()
        {
            trace = new TraceWindow();

            InitializeComponent();

            MaxHeight = SystemParameters.WorkArea.Height + 7;
            MaxWidth = SystemParameters.WorkArea.Width + 8;

            SizeApplicationWindow();

            window = this;

            this.FlowDirection = TextFlowDirection;
            _webBrowserPlacementTarget.FlowDirection = TextFlowDirection;
            shutdown = new Shuttingdown(Director.Instance, this);
            // An owner must have a window handle, so the dialog is owned once this one has one.
            SourceInitialized += (sender, e) => shutdown.Owner = this;

            // In repair mode the window stays above other windows.
            if (UserInterface.settings.RepairMode)
            {
                this.Topmost = true;
            }
        }

        public void SizeApplicationWindow()
        {
            int minimumWindowHeight = 800;
            int minimumWindowWidth = 600;
            double screenWidth = SystemParameters.PrimaryScreenWidth;
            double screenHeight = SystemParameters.PrimaryScreenHeight;

            // Width is 85% of the primary screen and height 75%, with floors of 800 and 600. A
            // 1920x1080 screen gives 1632x810; an 800x600 screen gives 680 raised to 800 and 450
            // raised to 600.
            double width = screenWidth * 0.85;
            double height = screenHeight * 0.75;

            width = width < minimumWindowHeight ? minimumWindowHeight : width;
            height = height < minimumWindowWidth ? minimumWindowWidth : height;

            Width = width;
            Height = height;
        }

        public static Window MainWindow
        {
            get
            {
                return window;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Once shutdown has started, the close goes through. Otherwise cancelling keeps the
            // window open so the dialog can run first.
            if (shutdown.InProgress) return;
            e.Cancel = true;

            // A second close request while the dialog is already showing goes straight to
            // CloseSolution.
            if (shutdown.IsVisible)
            {
                shutdown.CloseSolution(this, null);
            }
            else
            {
                shutdown.Show();
            }
            
        }

        public void CloseButton_Click(Object sender, RoutedEventArgs e)
        {
            // Same routing as Window_Closing, with no InProgress check.
            if (shutdown.IsVisible)
            {
                shutdown.CloseSolution(this, null);
            }
            else
            {
                shutdown.Show();
            }
        }

        internal void Shutdown()
        {
            shutdown.Show();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Because this handler is async void, the work after LoadTools resumes on the UI thread's
        /// context, and any exception from it is raised there instead of being returned.
        /// </summary>
        private async void Window_Initialized(object sender, EventArgs e)
        {
            userinterface = new UserInterface(this, trace);
            (userinterface as UserInterface).InitializeProject();
            await(userinterface as UserInterface).LoadTools();

            var scheduler = new SynchronizationContextScheduler(SynchronizationContext.Current);

            var title = (TitleBar)this.Template.FindName(Controls.Local.TitleBar.TitleBarName, this);
        }
    }
}
