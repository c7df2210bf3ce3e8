/*
 * Runs the application's window: a WPF window whose content is a WebBrowser overlay showing pages
 * from a local web host, with events passed both ways between the page and a ToolFramework. The
 * constructor builds the framework, its history loggers and the settings. InitializeProject must
 * follow, on the UI thread: it runs the startup checks, writes the browser FeatureControl registry
 * values for this executable, subscribes to framework events, saves and then zeroes the
 * OpenAtLogon registry value, picks a start page, and finds a free local port before starting the
 * web host. Static fields hold the framework, settings, saved registry value and web host for the
 * static members, and Dispose removes the FeatureControl values again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Diagnostics;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Net;
using Newtonsoft.Json;
using WelroLia.Controls;
using WelroLia.Controls.Local;
using WebBrowserOnTransparentWindow;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Drawing;
using ToolFrameworkPackage;
using Interfaces;
using System.Security.Principal;
using SureCheck;
using System.Runtime.InteropServices;
using System.Reactive.Concurrency;
using System.Net.Sockets;
using Newtonsoft.Json.Serialization;

namespace WelroLia
{
    public class UserInterface : IUserInterface, IDisposable
    {
        #region Native Methods for Full Screen  

        /// <summary>
        /// Switched between 1 and -1 by RedrawOverlay, so the one-pixel width nudge alternates
        /// direction on each call.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2105:ArrayFieldsShouldNotBeReadOnly")]
        public static int plusOrMinus = 1;

        /// <summary>
        /// Lowercases the whole property name in JSON sent to the page, so Sender becomes "sender"
        /// and TestId becomes "testid", not camel case.
        /// </summary>
        private class LowercaseContractResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            protected override string ResolvePropertyName(string propertyName)
            {
                return propertyName.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Only the member names matter: ToString turns them into registry subkey names, and
        /// CleanUpBrowserFeatureControlKey walks Enum.GetNames, so a renamed member writes and
        /// cleans a different key; the numeric values are never used.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames")]
        enum INTERNET_FEATURE_CONTROL
        {
            FEATURE_BROWSER_EMULATION,
            FEATURE_AJAX_CONNECTIONEVENTS,
            FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION,
            FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS,
            FEATURE_DOMSTORAGE,
            FEATURE_GPU_RENDERING,
            FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI,
            FEATURE_DISABLE_LEGACY_COMPRESSION,
            FEATURE_LOCALMACHINE_LOCKDOWN,
            FEATURE_BLOCK_LMZ_OBJECT,
            FEATURE_BLOCK_LMZ_SCRIPT,
            FEATURE_DISABLE_NAVIGATION_SOUNDS,
            FEATURE_SCRIPTURL_MITIGATION,
            FEATURE_SPELLCHECKING,
            FEATURE_STATUS_BAR_THROTTLING,
            FEATURE_TABBED_BROWSING,
            FEATURE_VALIDATE_NAVIGATE_URL,
            FEATURE_WEBOC_DOCUMENT_ZOOM,
            FEATURE_WEBOC_POPUPMANAGEMENT,
            FEATURE_WEBOC_MOVESIZECHILD,
            FEATURE_ADDON_MANAGEMENT,
            FEATURE_WEBSOCKET,
            FEATURE_WINDOW_RESTRICTIONS,
            FEATURE_XMLHTTP,
            FEATURE_NINPUT_LEGACYMODE
        }

        /// <summary>
        /// Values passed straight to ShowWindow; ShowMaximized and Maximize share 3, and only
        /// Restore is used in this class.
        /// </summary>
        internal enum WindowShowStyle : uint
        {
            Hide = 0,
            ShowNormal = 1,
            ShowMinimized = 2,
            ShowMaximized = 3,
            Maximize = 3,
            ShowNormalNoActivate = 4,
            Show = 5,
            Minimize = 6,
            ShowMinNoActivate = 7,
            ShowNoActivate = 8,
            Restore = 9,
            ShowDefault = 10,
            ForceMinimized = 11
        }


        internal static class NativeMethods
        {
            /// <summary>
            /// Combined with bitwise OR for SetThreadExecutionState; with ES_CONTINUOUS the
            /// requested state stays in force until the next call that includes ES_CONTINUOUS.
            /// </summary>
            public const uint ES_CONTINUOUS = 0x80000000;
            public const uint ES_SYSTEM_REQUIRED = 0x00000001;
            public const uint ES_AWAYMODE_REQUIRED = 0x00000040;
            public const uint ES_DISPLAY_REQUIRED = 0x00000002;

            /// <summary>
            /// Returns the previous execution state, or 0 when the call fails.
            /// </summary>
            [DllImport("kernel32.dll")]
            public static extern uint SetThreadExecutionState(uint esFlags);

            [DllImport("user32.dll")]
            internal static extern bool SetForegroundWindow(IntPtr hWnd);

            [DllImport("user32.dll")]
            internal static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);


        }

        #endregion
        #region Public & Internal members

        /// <summary>
        /// Passed together to SystemInfo.SetProjectInfo in the constructor, before the
        /// ToolFramework is built around SystemInfo.Instance.
        /// </summary>
        private const string PROJECT_START_DATE = "02/18/2017";
        private const int PROJECT_SPRINT_DURATION_IN_DAYS = 14;

        /// <summary>
        /// Holds what SetThreadExecutionState returned; 0 means the call failed.
        /// </summary>
        private uint fPreviousExecutionState;

        private Window1 window;
        private TraceWindow trace;
        /// <summary>
        /// Static so the static Cancel and ToolsCompletedExecution can reach it; it stays null
        /// until the constructor runs, and a second instance would replace it.
        /// </summary>
        public static ToolFramework toolFramework = null;
        public static Settings settings;
        /// <summary>
        /// OpenAtLogon value as text, saved by SaveDesktop and written back by the static
        /// RestoreDesktop.
        /// </summary>
        private static string desktopkey;
        /// <summary>
        /// Set by SetUpWebServer and cleared by Stop.
        /// </summary>
        private static IWebHost webHost;

        /// <summary>
        /// The WebBrowser inside the overlay; null until InitializeProject creates the overlay.
        /// </summary>
        private WebBrowser browser = null;
                
        /// <summary>
        ///  Transparent pop-in overlay WebBrowser.
        /// </summary>
        private WebBrowserOverlay overlay = null;

        public Uri Uri
        {
            get
            {
                return new Uri(String.Concat("http://", IPAddress.ToString(), ":", Port, "/", StartPage));
            }
        }

        public int Port { get; private set; }
        public IPAddress IPAddress { get; private set; }
        /// <summary>
        /// Replaced by a "restart" path in InitializeProject when stored non-volatile state exists.
        /// </summary>
        private string StartPage { get; set; } = "index.html";

        /// <summary>
        /// File name and extension only, without the directory; used as the value name under each
        /// FeatureControl key, because those settings are keyed by executable name.
        /// </summary>
        private readonly string currentProcessFileName = System.IO.Path.GetFileName(
            System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName
        );

        /// <summary>
        /// Ends in a backslash so a feature name can be appended directly.
        /// </summary>
        private const string IE_FEATURE_CONTROL_SUBKEY = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\";

        private ToolFrameworkPackage.SystemInfo platformInfo {
            get
            {
                return ToolFrameworkPackage.SystemInfo.Instance;
            }
        }

        #endregion Internal members

        #region Public Constructor 
        public UserInterface(Window1 window_, TraceWindow trace_)
        {
            new Subject<int>();
            // Project info is set first because the ToolFramework built on the next line receives
            // the same SystemInfo.Instance.
            SystemInfo.Instance.SetProjectInfo(PROJECT_START_DATE, PROJECT_SPRINT_DURATION_IN_DAYS);
            toolFramework = new ToolFramework(new Platform(), Director.Instance, SystemInfo.Instance);
            window = window_;
            trace = trace_;
            trace.Platform = toolFramework.Platform;
            // The HTML logger gets a deferred LINQ Select over the tool dictionary, so the
            // sequence lists the tools present when it is enumerated, not the tools present now.
            toolFramework.History =
                ToolFrameworkPackage.History.Create(toolFramework.Platform, SystemInfo.Instance, 
                toolFramework, new List<ILogWriter>() {
                    new HTMLLogger (toolFramework.Platform, SystemInfo.Instance, SystemInfo.Instance, 
                        toolFramework.ToolLoader.ToolContextDictionary.Values.Select (s => s.Tool)),
                    new CEEmentLogger(toolFramework.Platform, SystemInfo.Instance, SystemInfo.Instance, toolFramework.CSOSession ),
                    new CSVLogger(toolFramework.Platform, SystemInfo.Instance)});
            // Created last because it needs the framework's Platform and CSOSession.
            settings = Settings.Create(toolFramework.Platform, toolFramework.CSOSession);
        }
        #endregion Public Constructor

        #region Public & Internal Methods  
        public Task LoadTools()
        {
            // Runs on a pool thread and blocks it with Wait: first the director's tools, then,
            // only in repair mode, the settings' search paths once the first load has finished. A
            // failed load faults the returned task with an AggregateException.
            return Task.Run(() => 
            {
                toolFramework.ToolLoader.Load(toolFramework.Director.Tools).Wait();
                if (settings.RepairMode)
                    toolFramework.ToolLoader.Load(settings.SearchPaths).Wait(); 
            });
        }

        public void InitializeProject()
        {
            // Each check shows a modal dialog when its condition fails. ShowDialog blocks until
            // the dialog closes, so the remaining startup steps wait, and these methods themselves
            // end nothing.
            ShutdownIfSystemNotSupported();
            ShutdownIfIeVersionNotSupported();
            ShutdownIfNotUserAdministrator();
            // Written before the overlay and its WebBrowser are created a few lines below.
            this.SetBrowserFeatureControl();
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
            // Throttle forwards a trace message only after 300 ms pass with no newer one; in a
            // burst spaced 100 ms apart only the last message reaches the trace window. No
            // ObserveOn follows, so the handler runs on the Rx timer thread.
            toolFramework.TraceEvent.Throttle(TimeSpan.FromMilliseconds(300)).Subscribe(ToolFramework_TraceEvent);
            toolFramework.ExceptionRaised.Subscribe(ToolFramework_ExceptionRaised);
            overlay = new WebBrowserOverlay(window._webBrowserPlacementTarget);
            this.browser = overlay.WebBrowser;
            // Captures the calling thread's context so the two handlers below run on it; they call
            // InvokeScript on the WebBrowser, so this method must be called on the UI thread.
            var synchronizationContext = new SynchronizationContextScheduler(System.Threading.SynchronizationContext.Current);
            toolFramework.TestDataReceivedEvent.ObserveOn(synchronizationContext).Subscribe(
                (TestDataReceived s) => SentEventToFrontEnd(this.browser, "invokeHdwListener", s.Sender, s.Data));
            toolFramework.FireTestResultPromptEvent.ObserveOn(synchronizationContext).Subscribe(
                (TestResultPrompt s) => SentEventToFrontEnd(this.browser, "invokeTestResultPromptListener", s.Sender, s.Data));
            // SaveDesktop must come before CancelDesktop, or the saved value would be the 0 that
            // CancelDesktop has just written.
            SaveDesktop();
            CancelDesktop();
            if (toolFramework.NonVolatileStorageExists)
            {
                toolFramework.RestoreNonVolatileStorage();
                string csoSession = toolFramework.CSOSession;
                string agentSession = toolFramework.AgentSession;
                var duration = toolFramework.Duration;
                // If either session id is empty the page is plain "restart"; otherwise both go in
                // the path, so sessions "A1" and "B2" give "restart/A1/B2".
                if (String.IsNullOrEmpty(csoSession) || string.IsNullOrEmpty(agentSession))
                {
                    StartPage = "restart";
                }
                else
                {
                    StartPage = string.Format("restart/{0}/{1}", csoSession, agentSession);
                }
            }
            // The callback navigates the browser once the host has started; by then PortScan has
            // set Port, so Uri points at the chosen port and start page.
            SetUpWebServer(() => { this.browser.Source = this.Uri; });
        }

        private void ShutdownIfSystemNotSupported()
        {
            // Only the Workstation family shows the "systemSupportCheck" dialog; every other
            // family passes silently.
            if (ToolFrameworkPackage.SystemInfo.Instance.SystemInformation.FamilyType == FamilyTypeEnumerator.Workstation)
            {
                new CheckStartupEnvironment(Director.Instance, "systemSupportCheck").ShowDialog();
            }
        }

        private void ShutdownIfIeVersionNotSupported()
        {
            // GetBrowserEmulationMode maps IE 7 to 10 onto 7000 to 10000, so this dialog shows for
            // IE 10 or older. IE 11, any other version and an unparsable version all give 11000
            // and pass.
            if (this.GetBrowserEmulationMode() <= 10000)
            {
                var checkStartup = new CheckStartupEnvironment(Director.Instance, "ieCheck");
                checkStartup.ShowDialog();
            }
        }

        public void ShutdownIfNotUserAdministrator()
        {
            if (!IsAdminRun())
            {
                var checkStartup = new CheckStartupEnvironment(Director.Instance, "adminCheck");
                checkStartup.ShowDialog();
            }
        }

        public void ShutdownIfLibUvWasTamperedWith()
        {
            // Shows its dialog unconditionally; within this class it is called only when
            // Startup.Start returns no web host.
            var checkStartup = new CheckStartupEnvironment(Director.Instance, "libUvTampered");
            checkStartup.ShowDialog();
        }

        /// <summary>
        /// Returns TRUE IF the application is
        /// running under administrator privileges, FALSE OTHERWISE
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static bool IsAdminRun()
        {
            try
            {
                // Both catch blocks return false, so any failure while reading the identity counts
                // as not running as administrator.
                var user = WindowsIdentity.GetCurrent();
                if (user == null)
                    return false;
                WindowsPrincipal principal = new WindowsPrincipal(user);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void ShuttingDownEvent()
        {
            // The localized text is serialized as JSON, so the script receives a quoted JSON
            // string, not bare text.
            SentEventToFrontEnd(browser, "invokeShuttingDownPromptListener", null,
                    Director.Instance.GetLocalizedString("ShuttingdownDesc"));
        }

        public static async Task<bool> ToolsCompletedExecution()
        {
            // Reads the flag once, on a pool thread, and reports its value at that moment.
            return await Task.Run(() =>
            {
                return toolFramework.ToolsCompletedExecution;
            });
        }

        static public Task Cancel(String msg = null)
        {
            // msg is passed on unchanged, including the default null.
            return Task.Run(() => toolFramework.Cancel(msg));
        }

        public async void ShutDown()
        {
            // Marshals to the UI dispatcher so the window can be closed from any thread.
            await Application.Current.Dispatcher.InvokeAsync(() => window.Shutdown());
        }

        /// <summary>
        /// Method to send a event to front-end
        /// </summary>
        /// <param name="invoker">Function handler to call, i.e.: invokeListener</param>
        /// <param name="sender">Sender of the message</param>
        /// <param name="data">The data to send</param>
        private void SentEventToFrontEnd(WebBrowser wb, String invoker, ITool sender, object data)
        {
            try
            {
                // Serializes data to one JSON string with lowercased names and passes it as the
                // single argument of the script function named by invoker; an object with Value =
                // 3 arrives as {"value":3}. It calls the WebBrowser, so it must run on the UI
                // thread. Serialization or script errors, such as the function not being defined
                // in the page, go to FireExceptionRaised, which the subscription in
                // InitializeProject turns into an ExceptionWindow.
                var resolver = new JsonSerializerSettings();
                resolver.ContractResolver = new LowercaseContractResolver();
                string serializeData = JsonConvert.SerializeObject(data, Formatting.None, resolver);
                wb.InvokeScript(invoker, serializeData);
            }
            catch (Exception e)
            {
                toolFramework.FireExceptionRaised("ToolFramework", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Subscribed in InitializeProject to ExceptionRaised, which SentEventToFrontEnd and the
        /// window-sizing methods here also fire.
        /// </summary>
        private void ToolFramework_ExceptionRaised(ExceptionEventArgs e)
        {
            // The event can come from a pool thread, so the window is created on the UI thread.
            // Each exception gets a window of its own, showing only the message.
            Application.Current.Dispatcher.InvokeAsync(
                () => new ExceptionWindow(Director.Instance, e.Message).Show());
        }

        private void ToolFramework_TraceEvent(ITraceData e)
        {
            // Called from the throttled subscription, not from the dispatcher thread.
            trace.AppendMessage(e);
        }

        /// <summary>
        /// Disables Sleep and display power down
        /// see http://msdn.microsoft.com/en-us/library/windows/desktop/aa373208(v=vs.85).aspx
        /// also see http://technet.microsoft.com/en-us/library/cc748914.aspx
        /// </summary>
        public virtual void SetThreadExecutionState()
        {
            // Asks to keep the display on and allow away mode until changed again. On failure the
            // result is 0, and the only report is a console line.
            fPreviousExecutionState = NativeMethods.SetThreadExecutionState(
                NativeMethods.ES_CONTINUOUS | NativeMethods.ES_AWAYMODE_REQUIRED | NativeMethods.ES_DISPLAY_REQUIRED);
            if (fPreviousExecutionState == 0)
            {
                Console.WriteLine("SetThreadExecutionState failed...");
            }
        }

        /// <summary>
        /// Sets webbrowser compatibility mode for the executable
        /// and enables conditional Microsoft Visual Studio debugging
        /// support for the web browser embedded inside our control
        /// </summary>
        private void SetBrowserFeatureControl()
        {
            // http://msdn.microsoft.com/en-us/library/ee330720(v=vs.85).aspx
            
            // FeatureControl settings are per-process
            if (String.Compare(currentProcessFileName, "devenv.exe", true) == 0
                || String.Compare(currentProcessFileName, "XDesProc.exe", true) == 0)
                return;
            
            // Emulation mode comes from the installed IE version; with IE 11 this writes 11000.
            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_BROWSER_EMULATION.ToString(),
                 currentProcessFileName,
                 GetBrowserEmulationMode());

            // Each following call writes 1 to turn a feature on or 0 to turn it off for this
            // executable. Every name written comes from INTERNET_FEATURE_CONTROL, which lets
            // CleanUpBrowserFeatureControlKey find them all again.
            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_AJAX_CONNECTIONEVENTS.ToString(),
                 currentProcessFileName, 
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION.ToString(),
                 currentProcessFileName, 
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS.ToString(),
                 currentProcessFileName,
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_DOMSTORAGE.ToString(),
                 currentProcessFileName,
                 1);
            
            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_GPU_RENDERING.ToString(),
                 currentProcessFileName,
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI.ToString(),
                 currentProcessFileName,
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_LOCALMACHINE_LOCKDOWN.ToString(),
                 currentProcessFileName,
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_BLOCK_LMZ_OBJECT.ToString(),
                 currentProcessFileName,
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_BLOCK_LMZ_SCRIPT.ToString(),
                 currentProcessFileName,
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_DISABLE_NAVIGATION_SOUNDS.ToString(),
                 currentProcessFileName,
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_SCRIPTURL_MITIGATION.ToString(),
                 currentProcessFileName,
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_SPELLCHECKING.ToString(),
                 currentProcessFileName,
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_STATUS_BAR_THROTTLING.ToString(),
                 currentProcessFileName,
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_TABBED_BROWSING.ToString(),
                 currentProcessFileName,
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_VALIDATE_NAVIGATE_URL.ToString(),
                 currentProcessFileName, 
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_WEBOC_DOCUMENT_ZOOM.ToString(),
                 currentProcessFileName, 
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_WEBOC_POPUPMANAGEMENT.ToString(),
                 currentProcessFileName,
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_WEBOC_MOVESIZECHILD.ToString(),
                 currentProcessFileName, 
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_ADDON_MANAGEMENT.ToString(),
                 currentProcessFileName, 
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_WEBSOCKET.ToString(),
                 currentProcessFileName, 
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_WINDOW_RESTRICTIONS.ToString(),
                 currentProcessFileName, 
                 0);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_XMLHTTP.ToString(),
                 currentProcessFileName, 
                 1);

            SetBrowserFeatureControlKey(
                INTERNET_FEATURE_CONTROL.FEATURE_NINPUT_LEGACYMODE.ToString(),
                 currentProcessFileName, 
                 0);
        }

        public uint GetBrowserEmulationMode()
        {
            // Any major version outside 7 to 10 keeps this value.
            uint browserMode = 11000; // Default to IE ersion 11
            int IEVersion = 7;

            // Reads from the local machine hive; svcVersion is preferred over Version, and when
            // neither exists an ApplicationException stops the caller.
            using (var ieKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer", RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.ReadKey))
            {

                object value = ieKey.GetValue("svcVersion");

                if (value == null)
                {
                    value = ieKey.GetValue("Version");
                    if (value == null)
                        throw new ApplicationException("Microsoft Internet Explorer is required!");
                }

                // Only the text before the first dot is parsed: "11.0.9600.1" gives 11 and keeps
                // 11000, and "9.11.9600" gives 9000. A failed parse sets IEVersion to 0, which
                // also keeps 11000.
                int.TryParse(value.ToString().Split('.')[0], out IEVersion);
            }

            switch (IEVersion)
            {
                case 7:
                    browserMode = 7000;
                    break;
                case 8:
                    browserMode = 8000;
                    break;
                case 9:
                    browserMode = 9000;
                    break;
                case 10:
                    browserMode = 10000;
                    break;
            }

            return browserMode;
        }

        /// <summary>
        /// turn other process Windows on top, needed to single instance this process
        /// </summary>
        /// <param name="process"></param>
        public static void CreateSingleInstance(Process process)
        {
            // Brings the other process's main window forward, then Restore returns it from
            // minimized or maximized to its normal size.
            NativeMethods.SetForegroundWindow(process.MainWindowHandle);
            NativeMethods.ShowWindow(process.MainWindowHandle, WindowShowStyle.Restore);
        }

        /// <summary>
        /// Writes a feature control value for the given process into the current user's registry
        /// </summary>
        private void SetBrowserFeatureControlKey(string feature, string appName, uint value)
        {
            // CreateSubKey opens the key or creates it under the current user, so no administrator
            // rights are needed for this write; the DWORD value is named after the executable.
            using (var key = Registry.CurrentUser.CreateSubKey(IE_FEATURE_CONTROL_SUBKEY + feature, RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                key.SetValue(appName, value, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Evaluates which conditional debugging entries already exist in the registry
        /// and deletes all the rest. Needed to clean up the registry during uninstall
        /// </summary>
        private void CleanUpBrowserFeatureControlKey()
        {
            // For each feature name, removes this executable's value; a key is deleted only when
            // that value existed and the key is then left with no values and no subkeys.
            var iFeatureNames = Enum.GetNames(typeof(INTERNET_FEATURE_CONTROL));
            foreach (var iFeatureName in iFeatureNames)
            {
                var key = IE_FEATURE_CONTROL_SUBKEY + iFeatureName;
                bool delete = false;

                // OpenSubKey returns null for a missing key, and the null-conditional call then
                // skips it.
                using (var subKey = Registry.CurrentUser.OpenSubKey(key, RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    if (subKey?.GetValue(currentProcessFileName) != null)
                    {
                        subKey.DeleteValue(currentProcessFileName);

                        var subKeyNameValues = subKey.GetValueNames();

                        // if there are no more items in the key after deleting ours, delete the whole key
                        if ((subKey.SubKeyCount == 0) && (subKeyNameValues.Count() == 0))
                            delete = true;
                    }
                }

                // The key is deleted only after the using block has closed its handle; false means
                // a missing key raises no error.
                if(delete)
                    Registry.CurrentUser.DeleteSubKey(key, false);
            }

        }

        /// <summary>
        /// Set HTML host process to the operative port value found on the system
        /// </summary>
        /// <param name="startPort">The start port for the host whenever is valid</param>
        private void PortScan(int startPort)
        {
            bool finish = false;
            while(!finish)
            {
                finish = this.OpenPort(startPort, IPAddress.Parse("127.0.0.1"));
                startPort++;
                if (startPort > 10000)
                {
                    toolFramework.FireExceptionRaised("UserInterface", "Unable to find an open port", null);
                }
            }
        }

        public static void Stop() 
        {
            // The null check makes a second call do nothing.
            if (webHost == null)
                return;
            webHost.Dispose();
            webHost = null;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1031:DoNotCatchGeneralExceptionTypes"),]
        public bool OpenPort(int port, IPAddress address)
        {
            // Set before the probe, so after a failure they still hold the last port and address
            // tried.
            Port = port;
            IPAddress = address;
            try
            {
                // Binding and releasing at once tests whether the port is free; any exception,
                // such as the port already in use, returns false.
                TcpListener tcpListner = new TcpListener(address, port);
                tcpListner.Start();
                tcpListner.Stop();
                return true;

            }
            catch (Exception)
            {
                return false;
            }

        }

        public void SetUpWebServer(Action onStart)
        {
            var port = 8080;

            var assemblyName = AppDomain.CurrentDomain.FriendlyName;

            var hostName = System.Net.Dns.GetHostName();
            var entry = System.Net.Dns.GetHostEntry(hostName);
            
            // Sets Port before Uri is read on the next lines.
            PortScan(port);
            window.Title = Director.Instance.GetLocalizedString("MainWindowTitle") + " " + ToolFrameworkPackage.SystemInfo.Instance.ApplicationVersion.ToString();
            webHost = Startup.Start(Uri.AbsoluteUri, toolFramework, this, Director.Instance, settings, onStart);
            if (webHost == null)
            {
                ShutdownIfLibUvWasTamperedWith();
            }
        }

        /// <summary>
        /// check if the system is running on battery
        /// </summary>
        public void BatteryCheck()
        {
            // Offline means running on battery; Online and Unknown show no warning.
            if (System.Windows.SystemParameters.PowerLineStatus == PowerLineStatus.Offline)
            {
                var checkStartup = new BatteryWarn(Director.Instance);
                checkStartup.ShowDialog();
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void IncreaseSize()
        {
            try
            {
                // Each call adds 60 to the height and 80 to the width; DecreaseSize removes the
                // same amounts.
                window.Height = window.Height + 60;
                window.Width = window.Width + 80;
            }
            catch (Exception e)
            {
                toolFramework.FireExceptionRaised("UserInterface", e.Message, null);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void DecreaseSize()
        {
            try
            {
                // From a width of 100, two calls make it -60; WPF rejects negative sizes, and the
                // exception is reported through FireExceptionRaised instead of being thrown.
                window.Height = window.Height - 60;
                window.Width = window.Width - 80;
            }
            catch (Exception e)
            {
                toolFramework.FireExceptionRaised("UserInterface", e.Message, null);
            }
        }

        public void FullScreen()
        {
            // FirstOrDefault gives null when no monitor is primary, and null is passed on.
            var monitor = SCMonitor.AllMonitors.Where(m => m.IsPrimary).FirstOrDefault();
            FullScreen(monitor);
        }

        /// <summary>
        /// Saved by FullScreen and read by RestoreDown; if RestoreDown runs first, they are all 0
        /// and the state is Normal.
        /// </summary>
        private double recentWindowTop;
        private double recentWindowLeft;
        private double recentWindowWidth;
        private double recentWindowHeight;
        private WindowState recentWindowState;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void FullScreen(SCMonitor monitor)
        {
            try
            {
                // Saved before the state is forced to Normal, so a maximized window is remembered
                // as maximized.
                recentWindowState = window.WindowState;
                recentWindowLeft = window.Left;
                recentWindowTop = window.Top;
                recentWindowHeight = window.Height;
                recentWindowWidth = window.Width;

                window.WindowState = WindowState.Normal;

                var transformToDevice = PresentationSource.FromVisual(window).CompositionTarget.TransformToDevice;

                // The overlay is placed at the origin and sized to the primary screen in
                // device-independent units. The main window is then hidden while the overlay stays
                // visible.
                overlay.Left = 0;
                overlay.Top = 0;

                overlay.Width = SystemParameters.PrimaryScreenWidth;
                overlay.Height = SystemParameters.PrimaryScreenHeight;

                overlay.IsFullScreen = true;
                window.Visibility = Visibility.Hidden;
            }
            catch (Exception e)
            {
                toolFramework.FireExceptionRaised("UserInterface", e.Message, null);
            }
        }


        private System.Drawing.Point GetMonitorCenter(Rect bounds)
        {
            // The midpoint is truncated to int, and Math.Abs makes it positive: bounds X -1920
            // with width 1920 give -960, returned as 960.
            int centerX = (int)Math.Abs((bounds.X + (bounds.Width / 2)));
            int centerY = (int)Math.Abs((bounds.Y + (bounds.Height / 2)));
            return new System.Drawing.Point(centerX, centerY);
        }



        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void RestoreDown()
        {
            try
            {
                // Reverses FullScreen in order: hide the overlay, show the title bar and window,
                // move it back, then size it. A remembered maximized state uses
                // SizeApplicationWindow instead of the saved size, and WindowState is set after
                // the size. Last, the overlay is realigned and shown.
                overlay.IsFullScreen = false;
                overlay.Hide();
                ((TitleBar)window.Template.FindName(TitleBar.TitleBarName, window)).Visibility = Visibility.Visible;
                window.Visibility = Visibility.Visible;

                // Restore window settings
                window.Top = recentWindowTop;
                window.Left = recentWindowLeft;

                if (recentWindowState == WindowState.Maximized)
                {
                    window.SizeApplicationWindow();
                }
                else
                {
                    window.Height = recentWindowHeight;
                    window.Width = recentWindowWidth;
                }


                window.WindowState = recentWindowState;
                // Show Overlay
                overlay.ResetOverlayPosition();
                overlay.Show();

            }
            catch (Exception e)
            {
                toolFramework.FireExceptionRaised("UserInterface", e.Message, null);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void SetTextFlowDirection(TextFlowDirection textFlow)
        {
            // Any value other than the two known directions throws before any window type is
            // changed; the error is reported, not rethrown.
            var flowDirection = FlowDirection.LeftToRight;
            try
            {
                if (textFlow == TextFlowDirection.LeftToRight)
                {
                    flowDirection = FlowDirection.LeftToRight;
                }
                else if (textFlow == TextFlowDirection.RightToLeft)
                {
                    flowDirection = FlowDirection.RightToLeft;
                }
                else
                {
                    throw new Exception("Failed to set the text flow direction value.");
                }

                // Applied to each window type in turn; if one call throws, the types before it
                // keep the new direction.
                Window1.SetFlowDirection(flowDirection);
                CheckStartupEnvironment.SetFlowDirection(flowDirection);
                BatteryWarn.SetFlowDirection(flowDirection);
                ExceptionWindow.SetFlowDirection(flowDirection);
                Shuttingdown.SetFlowDirection(flowDirection);
                WebBrowserOverlay.SetFlowDirection(flowDirection);
            }
            catch (Exception e)
            {
                toolFramework.FireExceptionRaised("UserInterface", e.Message, null);
            }
        }
        public void SaveDesktop()
        {
            var desktop = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartPage";
            if (desktop != null)
            {
                // Registry.GetValue returns null when the StartPage key is missing and the default
                // 0 when only the value is missing; either way the text is kept, such as "1".
                desktopkey = Registry.GetValue(desktop, "OpenAtLogon", 0)?.ToString();
            }
        }

        public static void RestoreDesktop()
        {
            // Static so it can run without an instance; a saved "1" is converted to 1 and written
            // back as a DWORD.
            var desktop = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartPage";
            if (desktop != null)
            {
                // If SaveDesktop never ran in this process, or found no StartPage key, desktopkey
                // is null and Convert.ToUInt64 writes 0. A missing OpenAtLogon value was saved as 0.
                Registry.SetValue(desktop, "OpenAtLogon", Convert.ToUInt64(desktopkey), RegistryValueKind.DWord);
            }
        }

        public void CancelDesktop()
        {
            var desktop = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartPage";
            if (desktop != null)
            {
                // Writes 0 and keeps no copy; SaveDesktop holds the earlier value.
                Registry.SetValue(desktop, "OpenAtLogon", 0, RegistryValueKind.DWord);
            }
        }

        public void RedrawOverlay()
        {
            // FIXES THE ISSUE WITH THE OVERLAY OF THE HTML BEING CUT
            plusOrMinus = plusOrMinus > 0 ? -1 : 1;
            window.Width = Math.Round(window.ActualWidth, MidpointRounding.AwayFromZero) + plusOrMinus;
        }

        #endregion Public & Internal Methods
        #region IDisposable Members

        public void Dispose()
        {
            // Removes only the FeatureControl values; the web host is stopped separately through
            // the static Stop.
            this.CleanUpBrowserFeatureControlKey();
        }
        #endregion IDisposable Members
    }
}
