using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using ToolFrameworkPackage;
using Interfaces;
using System.Windows;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace WelroLia
{
    /// <summary>
    /// Framework WebApi Controller
    /// </summary>
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class FrameworkController : Controller
    {
        private IToolFramework framework;
        private IUserInterface userInterface;
        private Settings settings;
        private ILocalizeContext localize;
        private ISystemInfo systemInfo;
        private ISureCheckDirector director;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameworkController"/> class.
        /// </summary>
        /// <param name="framework">The framework.</param>
        /// <param name="userInterface">The user interface.</param>
        /// <param name="director">The director.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="system">The system.</param>
        /// <param name="localize">The localization object.</param>
        public FrameworkController(IToolFramework framework, IUserInterface userInterface, ISureCheckDirector director,  Settings settings, ISystemInfo system, ILocalizeContext localize)
        {
            this.framework = framework;
            this.userInterface = userInterface;
            this.settings = settings;
            this.localize = localize;
            this.director = director;
            this.systemInfo = system;
        }

        /// <summary>
        /// For UI testing and replay
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/platforminfo")]
        public object GetPlatformInfo()
        {
            // Reads the process-wide SystemInfo singleton, not the injected systemInfo.
            return new { hpPlatform = SystemInfo.Instance.HPPlatformDetected };
        }

        /// <summary>
        /// Has the system tests.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/director/hassystemtests")]
        public bool GetDirectorInfoSystemTests()
        {
            return director.HasSystemTests;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is power offline.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/poweroffline")]
        public bool GetPowerOffline()
        {
            return SystemParameters.PowerLineStatus == PowerLineStatus.Offline;
        }

        /// <summary>
        /// Puts the zoom in.
        /// </summary>
        [HttpPut("api/zoomin")]
        public void PutZoomIn()
        {
            // Window changes have to run on the WPF UI thread. Invoke blocks this request until
            // the dispatcher has run the call.
            Application.Current.Dispatcher.Invoke(userInterface.IncreaseSize);
        }

        /// <summary>
        /// Puts the zoom out.
        /// </summary>
        [HttpPut("api/zoomout")]
        public void PutZoomOut()
        {
            Application.Current.Dispatcher.Invoke(userInterface.DecreaseSize);
        }

        /// <summary>
        /// Puts the full screen.
        /// </summary>
        /// <returns></returns>
        [HttpPut("api/fullscreen")]
        public bool PutFullScreen()
        {
            // Always answers true once the dispatcher call returns. An exception on the UI thread
            // propagates instead.
            Application.Current.Dispatcher.Invoke(userInterface.FullScreen);
            return true;
        }

        /// <summary>
        /// Puts the restore down.
        /// </summary>
        /// <returns></returns>
        [HttpPut("api/restoredown")]
        public bool PutRestoreDown()
        {
            Application.Current.Dispatcher.Invoke(userInterface.RestoreDown);
            return true;
        }

        /// <summary>
        /// Gets the version as a time stamp.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/version")]
        public string Version()
        {
            var appVersion = systemInfo.ApplicationVersion;
            var timestamp = appVersion.ToString();
            // Developer builds and builds with a non-zero Revision get the long sprint and
            // build-date form. All others use the version's ToString.
            if (systemInfo.IsDeveloperFlag || appVersion.Revision != 0)
            {
                timestamp =
                    $@"{appVersion.Major}.{appVersion.Minor}.{appVersion.PatchLevel} Sprint:{appVersion.Sprint}.{appVersion.DaysSinceStartOfSprint} Build Date:{appVersion.CompileTime.ToString()}";
            }

            return timestamp;
        }

        /// <summary>
        /// Gets information about programs about.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/tools/about")]
        public IEnumerable<ToolPacket> ToolsAbout()
        {
            return framework.ToolsAbout();
        }

        /// <summary>
        /// Sets the language.
        /// </summary>
        /// <param name="language">The language.</param>
        [HttpPut("api/language")]
        public void Language([FromBody]string language)
        {
            // Writes to the SystemInfo singleton, while GetLanguage reads from the injected
            // localize context.
            SystemInfo.Instance.Language = language;
        }

        /// <summary>
        /// Gets the language.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/language")]
        public string GetLanguage()
        {
            return localize.Language;
        }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/status")]
        public Status GetStatus()
        {
            return framework.GetStatus();
        }

        /// <summary>
        /// Monitors this instance.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/monitor")]
        public MonitorPacket Monitor()
        {
            // The timestamp fields are not set here and serialize as 0.
            return new MonitorPacket
            {
                CpuTemp = framework.GetCpuTemp(),
                GpuTemp = framework.GetGpuTemp(),
                CpuUtilization = framework.GetCpuUtilization(),
            };
        }

        /// <summary>
        /// Gets the name of the program from the platform
        /// </summary>
        /// <returns>Returns the name of the program</returns>
        [HttpGet("api/programname")]
        public string ProgramName()
        {
            return framework.Platform.GetProgramName();
        }

        /// <summary>
        /// Gets the loaded Programs from the backend
        /// </summary>
        /// <returns></returns>
        [Route("api/load"), HttpGet]
        public List<ToolFrameworkPackage.ToolStatus> Load()
        {
            return framework.GetToolStatus().ToList();
        }

        /// <summary>
        /// Puts the shutdown.
        /// </summary>
        [HttpPut("api/shutdown")]
        public void Shutdown()
        {
            userInterface.ShutDown();
        }

        /// <summary>
        /// Gets the loaded Tests and Programs from the backend
        /// </summary>
        /// <returns></returns>
        [Route("api/groupload"), HttpGet]
        public List<ITestGroupComponent> GroupLoad()
        {
            // Only history recorded since this application started counts, so results from earlier
            // runs do not show as current state.
            var currentExecutionStartTime = systemInfo.ApplicationStartTime;

            List<ITestGroupComponent> rval = new List<ITestGroupComponent>();
            var allHistoryRecords = framework?.History?.Records.Where(r => r.StartTime >= currentExecutionStartTime) ?? Enumerable.Empty<HistoryRecord>();
            // A tool whose id appears in Unstaged is reported as ReadyToExecute; every other tool
            // is reported as ReadyToInstall.
            var unstaged = framework.GetStatus().Unstaged;

            foreach (var group in framework.Director.ToolGroups())
            {
                ITestGroupComponent testGroup = new WebApi.TestGroupComponent
                {
                    Name = group.LocalizedName,
                    IsView = group.IsView
                };

                foreach (var tool in group.Tools.Where(t => t.ExPreInstall()))
                {
                    ITestComponent testcomponent = new WebApi.TestComponent
                    {
                        Id = tool.Id, Instructions = tool.InstructionsLocalizedText, Description = tool.Description,
                        Name = tool.ToolName
                    };
                    // Narrowed to this tool's records. Both this and the per-instance query are
                    // deferred and run again on each enumeration.
                    var historyRecords = allHistoryRecords.Where(t => t.Id == tool.Id);
                    testcomponent.State = unstaged.Any(u => u == tool.Id) ? State.ReadyToExecute : State.ReadyToInstall;
                    foreach (var instance in tool.Instances)
                    {
                        ITestInstanceComponent ii = new TestInstanceComponent()
                        {
                            Id = instance,
                        };
                        // A record with no Instance applies to every instance of the tool. Among
                        // matches, the newest StartTime wins.
                        var record = historyRecords.Where(t => t.Instance == null || (t.Instance.Equals(instance)))
                                                   .OrderByDescending(r => r.StartTime)
                                                   .FirstOrDefault();
                        // An instance with no matching record since startup is reported as
                        // ReadyToInstall.
                        ii.State = record?.Result ?? State.ReadyToInstall;
                        ii.ErrorCode = record?.ErrorCode;
                        ii.FailureId = record?.FailureId;
                        testcomponent.Instances.Add(ii);
                    }

                    // LastResult is the newest record across all instances of the tool, or New
                    // when there is none.
                    testcomponent.LastResult =
                        historyRecords?.OrderByDescending(r => r?.StartTime)
                                                          .FirstOrDefault()
                                                          ?.Result ?? State.New;

                    testGroup.Tools.Add(testcomponent);
                }

                // Groups left with no listed tools are omitted from the result.
                if (testGroup.Tools.Count() > 0)
                {
                    rval.Add(testGroup);
                }
            }

            return rval;
        }
        /// <summary>
        /// Stages the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        [HttpPut("api/stage/{id}")]
        public bool Stage(Guid id)
        {
            return framework.Stage(id);
 
        }

        /// <summary>
        /// Stages the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        [HttpPut("api/instance/{id}/{instance}")]
        public void Instance(Guid id, string instance)
        {
            // The route value is URL-decoded once more here, so a '+' in the name becomes a space.
            instance = System.Web.HttpUtility.UrlDecode(instance);
            framework.Tool(id).Instance = instance;
        }

        /// <summary>
        /// unstages the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        [HttpPut("api/unstage/{id}")]
        public bool UnStage(Guid id)
        {
            return framework.UnStage(id);
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        [HttpPut("api/execute")]
        public void Execute()
        {
            framework.Execute();
        }

        /// <summary>
        /// Executes the specified durationms.
        /// </summary>
        /// <param name="durationms">The durationms.</param>
        [HttpPut("api/execute/{durationms}")]
        public void Execute(int durationms)
        {
            // durationms is an int, so the longest run is 2,147,483,647 ms, about 24.8 days.
            // Settings.DurationMs is a long.
            framework.Execute(TimeSpan.FromMilliseconds(durationms));
        }

        /// <summary>
        /// Gets the localized system information.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/systemInfo")]
        public object GetSystemInfo()
        {
            return SystemInfo.Instance.LocalizedSystemInfo;
        }

        /// <summary>
        /// Gets the History
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/history")]
        public IEnumerable<DisplayedHistoryRecord> GetHistory()
        {
            var records = framework.History;

            // Null when there is no history. Each record is wrapped lazily as the response is
            // serialized.
            return records?.Records.Select(r => new DisplayedHistoryRecord(r));
        }

        /// <summary>
        /// Gets the log data.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <returns></returns>
        [HttpGet("api/logdata/{id}/{from}/{to}")]
        public IEnumerable<string> LogData(Guid id, string from, string to)
        {
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read. Only runs that both started and stopped within [from, to] are returned.
            var start = DateTime.Parse(from);
            var finish = DateTime.Parse(to);
            var history = framework.History;


            return history?.Records
                    .Where(record => (record.Id == id) && (record.StartTime >= start) && (record.StopTime <= finish))
                    .Select(record => record.LogData);
        }

        /// <summary>
        /// Logs the data.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <param name="instance">The instance.</param>
        /// <returns></returns>
        [HttpGet("api/logdata/{id}/{instance}/{from}/{to}")]
        public IEnumerable<string> LogData(Guid id, string instance, string from, string to)
        {
            var start = DateTime.Parse(from);
            var finish = DateTime.Parse(to);
            var history = framework.History;


            // The instance must match exactly and ordinally. Unlike GroupLoad, a record without an
            // Instance does not match here.
            return history?.Records
                    .Where(record => (record.Id == id) && (record.Instance == instance) && (record.StartTime >= start) && (record.StopTime <= finish))
                    .Select(record => record.LogData);
        }

        /// <summary>
        /// Htmls the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        [HttpGet("api/html/{id}")]
        public string html(Guid id)
        {
            // Null when Tool(id) yields no tool.
            return framework.Tool(id)?.GuiHtml;
        }

        /// <summary>
        /// Javascripts the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        [HttpGet("api/javascript/{id}")]
        public string javascript(Guid id)
        {
            return framework.Tool(id)?.GuiJavascript;
        }

        /// <summary>
        /// Logins the specified cso.
        /// </summary>
        /// <param name="agent">The agent.</param>
        /// <param name="cso">The cso.</param>
        [HttpPost("api/login/{agent}/{cso}")]
        public void Login(string agent,string cso)
        {
            // Session ids are set before History is rebuilt, and the new loggers receive agent and
            // cso directly. Each login replaces the previous History object.
            framework.CSOSession = cso;
            framework.AgentSession = agent;

            framework.History = History.Create
            (
                        framework.Platform, 
                        SystemInfo.Instance, 
                        framework,
                        new List<ILogWriter>()
                        {
                                            new HTMLLogger(framework.Platform, SystemInfo.Instance, SystemInfo.Instance,framework.ToolLoader.ToolContextDictionary.Values.Select(s => s.Tool),agent,cso),
                                            new CEEmentLogger(framework.Platform,SystemInfo.Instance,SystemInfo.Instance,cso),
                                            new CSVLogger(framework.Platform,SystemInfo.Instance,agent,cso)
                        }
            );
        }

        /// <summary>
        /// Contacts the hp support.
        /// </summary>
        [HttpPost("api/contactHpSupport")]
        public void ContactHpSupport()
        {

            Process.Start(@"https://support.vendor.example/us-en/contact");
        }

        /// <summary>
        /// Browse to hp diagnistics website.
        /// </summary>
        [HttpPost("api/browseHpDiagnosticsWebsite")]
        public void BrowseHpDiagnosticsWebsite()
        {
            Process.Start(@"https://www.vendor.example/go/techcenter/PCDiags");
        }

        /// <summary>
        /// Submits the warranty code in the bios information footer
        /// </summary>
        [HttpPut("api/submitwarrantycode/{failureId}")]
        public void SubmitWarrantyCode(string failureId)
        {
            // Uppercased first, so lowercase input passes the upper-case-only pattern.
            failureId = failureId.ToUpper();
            if(IsValidFailureIdFormat(failureId))
            {
                Process.Start(GetWarrantyCodeUrl(failureId));
            }
            else
            {
                throw new Exception("Invalid FailureId format");
            }
        }

        /// <summary>
        /// Determines whether is valid failure identifier format.
        /// </summary>
        /// <param name="failureId">The failure identifier.</param>
        /// <returns>
        ///   <c>true</c> if [is valid failure identifier format] [the specified failure identifier]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsValidFailureIdFormat(string failureId)
        {
            // Four groups of six upper-case letters or digits joined by dashes, e.g.
            // "ABC123-DEF456-GHI789-JKL012".
            var pattern = "[A-Z0-9]{6,6}";
            String regexPattern = string.Format("^{0}-{0}-{0}-{0}$",pattern);
            return new Regex(regexPattern).Match(failureId).Success;
        }

        /// <summary>
        /// Constructs the code URL.
        /// </summary>
        /// <param name="failureId">The failure identifier.</param>
        /// <returns></returns>
        private string GetWarrantyCodeUrl(string failureId)
        {
            string base_url = "https://www.vendor.example/embed/uefiwin";
            string origin = "VendorHwDiag";
            List<KeyValuePair<string, string>> queryParameters = new List<KeyValuePair<string, string>>();
            queryParameters.Add(new KeyValuePair<string, string>("failureId", failureId));
            queryParameters.Add(new KeyValuePair<string, string>("productNo", SystemInfo.Instance.Product));
            queryParameters.Add(new KeyValuePair<string, string>("origin", origin));
            List<string> querystringParams = new List<string>();
            queryParameters.ForEach(wp =>
            {
                // Only values are URL-encoded; the keys are fixed literals. The result has the
                // form base?failureId=...&productNo=...&origin=..., with parameters in insertion
                // order.
                querystringParams.Add(string.Format("{0}={1}", wp.Key, System.Web.HttpUtility.UrlEncode(wp.Value)));
            });
            string querystring = string.Join("&", querystringParams.ToArray());
            return string.Format("{0}?{1}", base_url, querystring);
        }

        /// <summary>
        /// Determines whether this instance has internet connection.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/hasInternetConnection")]
        public bool HasInternetConnection()
        {
            // Any exception, including DNS failure, timeout or proxy refusal, counts as no
            // connection. A readable response stream counts as connected.
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                {
                    bool canRead = stream.CanRead;
                    stream.Close();
                    return canRead;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        [HttpGet("api/settings")]
        public Settings GetSettings()
        {
            // Returns the program's one Settings object, which PostSettings updates after it has
            // saved the posted values.
            return settings;
        }


        /// <summary>
        /// Enques the GUI test event.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="data">The data.</param>
        [HttpPost("api/firetestevent/{id}")]
        public void FireTestEvent(Guid id, [FromBody]string data)
        {
            this.framework.FireTestEvent(id, data);
        }

        /// <summary>
        /// Enques the GUI test event.
        /// </summary>
        /// <param name="trace">The data.</param>
        [HttpPost("api/trace")]
        public void FireTrace([FromBody]TraceData trace)
        {
            ToolFrameworkPackage.Trace.Fire(trace, framework);
        }

        /// <summary>
        /// Resets all settings and staging
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns></returns>
        [HttpPost("api/settings")]
        public bool PostSettings([FromBody]Settings settings)
        {
            try
            {
                // Writing is only allowed inside the folder that holds the current settings file.
                // Anything else returns false rather than throwing.
                if (!IsInSettingsFolder(settings.FileName))
                {
                    return false;
                }

                // The whole posted object, including FileName, is written, so the next
                // Settings.Create reads exactly this content. The program's own Settings object
                // then takes the same values, lists replaced rather than appended.
                var json = JsonConvert.SerializeObject(settings);
                System.IO.File.WriteAllText(settings.FileName, json);
                JsonConvert.PopulateObject(json, this.settings, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                return true;
            }
            catch (Exception)
            {
                // Any I/O, path or serialization failure reports false to the UI instead of an
                // error status.
                return false;
            }
        }

        /// <summary>
        /// Determines whether the file lies in the folder of the current settings file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns></returns>
        private bool IsInSettingsFolder(string fileName)
        {
            var baseDir = Path.GetDirectoryName(Path.GetFullPath(this.settings.FileName));
            var target = Path.GetFullPath(fileName);
            // The trailing separator stops a sibling folder from matching, e.g. base "C:\data\"
            // does not prefix "C:\data2\x.json".
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }

            // Case-insensitive because Windows file paths are case-insensitive.
            return target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        [HttpPost("api/logException")]
        public void LogException([FromBody]UiException ex)
        {
            // Reported under the fixed source "User Interface" so UI errors can be told apart from
            // backend ones.
            this.framework?.FireExceptionRaised($"User Interface", ex.Message);
        }

        /// <summary>
        /// Aborts this instance.
        /// </summary>
        [HttpPut("api/abort")]
        public void Abort()
        {
            framework?.Abort();
        }

        /// <summary>
        /// Cancels this instance.
        /// </summary>
        [HttpPut("api/cancel")]
        public void Cancel()
        {
            this.framework?.Cancel();
        }

        /// <summary>
        /// Uns the install.
        /// </summary>
        [HttpPut("api/uninstall")]
        public void UnInstall()
        {
            this.framework?.ToolLoader?.UnInstall();
        }

        /// <summary>
        /// Gets the xml log file.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        [HttpGet("api/logfile/{id}")]
        public string GetLogFile(Guid id)
        {
            // HTML-encoded so the UI can display the raw log text instead of having it interpreted
            // as markup.
            return System.Web.HttpUtility.HtmlEncode(this.framework.LogFile(id));
        }

        /// <summary>
        /// Sets the text flow direction.
        /// </summary>
        /// <param name="dir">The direction.</param>
        /// <returns></returns>
        [HttpPut("api/flowDirection")]
        public bool SetTextFlowDirection([FromBody]Interfaces.TextFlowDirection dir)
        {
            // Runs on the UI thread and always answers true once the dispatcher call returns.
            Application.Current.Dispatcher.Invoke(() => userInterface.SetTextFlowDirection(dir));
            return true;
        }

        /// <summary>
        /// Redraws the overlay.
        /// </summary>
        /// <returns></returns>
        [HttpPut("api/redrawoverlay")]
        public async Task RedrawOverlay()
        {
            // Use InvokeAsync so that this controller call blocks until the UI thread has actually executed the
            // overlay draw function.
            await Application.Current.Dispatcher.InvokeAsync(() => userInterface.RedrawOverlay());
        }
    }
}
