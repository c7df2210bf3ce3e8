using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelroLia.Controls
{
    /// <summary>
    /// One display attached to the system, as System.Windows.Forms.Screen reports it.
    /// </summary>
    public class SCMonitor
    {
        private SCMonitor(Screen screen)
        {
            IsPrimary = screen.Primary;
        }

        /// <summary>
        /// One monitor for each screen. The screens are read again on every call, so a display
        /// plugged in since the last call is included.
        /// </summary>
        public static IEnumerable<SCMonitor> AllMonitors
        {
            get
            {
                return Screen.AllScreens.Select(s => new SCMonitor(s)).ToList();
            }
        }

        /// <summary>
        /// True for the primary display.
        /// </summary>
        public bool IsPrimary { get; private set; }
    }
}
