using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for TraceWindow.xaml
    /// </summary>
    public partial class TraceWindow : Window
    {
        /// <summary>
        /// Holds only the most recently constructed window, which is the one SetFlowDirection
        /// updates.
        /// </summary>
        private static Window window;
        private string html;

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

        /// <summary>
        /// Passed to Trace.ToHtml; it must be assigned before AppendMessage is called.
        /// </summary>
        public IPlatform Platform { get; set;}

        public TraceWindow()
        {
            InitializeComponent();

            window = this;
            this.FlowDirection = TextFlowDirection;
        }

        public void AppendMessage(ITraceData message) 
        {
            // The full HTML is rebuilt on the calling thread for each call.
            html = Trace.ToHtml(Platform);
            // The WebBrowser belongs to the UI thread, so navigation is marshalled there. Invoke
            // blocks the caller until it finishes.
            Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => 
            {
                _traceweb.NavigateToString(html);
            }));
        }
    }
}
