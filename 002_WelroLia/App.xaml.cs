using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Navigation;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for App.xaml. Only one instance of the program runs: a second one brings
    /// the first one's window to the front and ends.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// True when another instance was found at startup and this one is ending.
        /// </summary>
        private bool otherInstanceRunning;

        /// <summary>
        /// Looks for another process of this program before the main window is created.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            var current = Process.GetCurrentProcess();
            var other = Process.GetProcessesByName(current.ProcessName)
                .FirstOrDefault(p => p.Id != current.Id);

            if (other != null)
            {
                otherInstanceRunning = true;
                UserInterface.CreateSingleInstance(other);
                Shutdown();
                return;
            }

            base.OnStartup(e);
        }

        /// <summary>
        /// Shutdown does not stop the StartupUri from loading, so the navigation to it is
        /// cancelled here; otherwise a second instance would still build Window1 and start up.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNavigating(NavigatingCancelEventArgs e)
        {
            if (otherInstanceRunning)
            {
                e.Cancel = true;
            }

            base.OnNavigating(e);
        }
    }
}
