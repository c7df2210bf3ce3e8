/*
 * Exercises the program's web API over HTTP against the one host that WebHostFixture starts, and
 * checks each response against the framework, SystemInfo, Director and keyboard tool living in the
 * same process. Runs of the keyboard test go through RunKeyboard, which stages the tool, executes,
 * performs the user's part, waits for the run to end, unstages it in a finally block and then
 * reads the newest history record. Every test in the "web host" collection shares one framework
 * and host, and the assembly runs tests one at a time. For that reason, a test that changes shared
 * state (language, history, sessions, tool instance, loaded tools) puts it back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SureCheck;
using ToolFrameworkPackage;
using Xunit;

namespace WelroLia.Tests
{
    /// <summary>
    /// The web API over HTTP, one test a job, against the host that the program starts.
    /// </summary>
    [Collection("web host")]
    public class ApiTests
    {
        /// <summary>
        /// The shared fixture, which xUnit injects because of the collection attribute; the same
        /// instance serves every test in the collection.
        /// </summary>
        private readonly WebHostFixture host;

        public ApiTests(WebHostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Goes through host.Keyboard, which uses Single, so it throws unless the Director offers
        /// exactly one tool.
        /// </summary>
        private Guid KeyboardId
        {
            get { return host.Keyboard.Id; }
        }

        /// <summary>
        /// Stages the keyboard test, runs it once, does what the user does during the run and
        /// waits for the run to end.
        /// </summary>
        private HistoryRecord RunKeyboard(Action during)
        {
            // Staging must come before execute so that the run includes the keyboard test.
            // Unstaging sits in finally so that a failed assertion or timeout does not leave the
            // tool staged; later tests expect it in "unstaged" and expect stage to answer "true".
            host.Send(HttpMethod.Put, $"api/stage/{KeyboardId}");
            try
            {
                host.Send(HttpMethod.Put, "api/execute");
                during();
                host.WaitForRun();
            }
            finally
            {
                host.Send(HttpMethod.Put, $"api/unstage/{KeyboardId}");
            }

            // The newest record is taken as this run's record, which relies on tests never running
            // in parallel.
            return host.Framework.History.Records.Last();
        }

        /// <summary>
        /// Posts each answer in the given order, serialized as a JSON string. For example, ("k",
        /// "pass") posts "\"k\"" and then "\"pass\"".
        /// </summary>
        private HistoryRecord RunKeyboard(params string[] answers)
        {
            return RunKeyboard(() =>
            {
                foreach (var answer in answers)
                {
                    host.Send(HttpMethod.Post, $"api/firetestevent/{KeyboardId}", JsonConvert.SerializeObject(answer));
                }
            });
        }

        /// <summary>
        /// Runs the keyboard test and, once it asks for its result, stops it through the path.
        /// </summary>
        private HistoryRecord StopKeyboard(string path)
        {
            // The subscription is made before the run starts so that the prompt cannot be missed;
            // both usings are disposed once RunKeyboard returns. The stop request is sent only
            // after the prompt, or the test fails after 10 seconds.
            using (var prompted = new ManualResetEventSlim())
            using (host.Framework.FireTestResultPromptEvent.Subscribe(p => prompted.Set()))
            {
                return RunKeyboard(() =>
                {
                    Assert.True(prompted.Wait(TimeSpan.FromSeconds(10)));
                    host.Send(HttpMethod.Put, path);
                });
            }
        }

        /// <summary>
        /// Flattens the tools of every group and demands exactly one entry with the keyboard's id;
        /// Single throws on none or on duplicates.
        /// </summary>
        private JObject KeyboardInGroupLoad()
        {
            var groups = JArray.Parse(host.Get("api/groupload"));
            return (JObject)groups.SelectMany(g => g["tools"]).Single(t => (Guid)t["id"] == KeyboardId);
        }

        [Fact]
        public void HostThatCannotStartIsNull()
        {
            // Port 0 makes the system choose a free port, and the running listener keeps it taken
            // so the host cannot bind. Start is then expected to return null and never call its
            // started callback.
            var busy = new TcpListener(IPAddress.Loopback, 0);
            busy.Start();
            try
            {
                var started = false;
                var url = $"http://127.0.0.1:{((IPEndPoint)busy.LocalEndpoint).Port}/index.html";
                Assert.Null(Startup.Start(url, host.Framework, new UserInterfaceDouble(), Director.Instance, host.Settings, () => started = true));
                Assert.False(started);
            }
            finally
            {
                busy.Stop();
            }
        }

        [Fact]
        public void VersionAndProgramNameComeFromTheProgram()
        {
            var version = SystemInfo.Instance.ApplicationVersion;
            // StartsWith, because the served version may carry more after major.minor.patch.
            Assert.StartsWith($"{version.Major}.{version.Minor}.{version.PatchLevel}", host.Get("api/version"));
            Assert.Equal(host.Framework.Platform.GetProgramName(), host.Get("api/programname"));
        }

        [Fact]
        public void PlatformAndSystemInfoDescribeTheMachine()
        {
            Assert.Equal(SystemInfo.Instance.HPPlatformDetected, (bool)JObject.Parse(host.Get("api/platforminfo"))["hpPlatform"]);
            var info = JObject.Parse(host.Get("api/systemInfo"));
            // The system info object serves ProcessorCount as a string, so it is compared with the
            // count's string form.
            Assert.Equal(Environment.ProcessorCount.ToString(), (string)info["ProcessorCount"]);
            Assert.Equal(Environment.MachineName, (string)info["MachineName"]);
        }

        [Fact]
        public void MonitorReadsTheProcessorUtilisation()
        {
            var monitor = JObject.Parse(host.Get("api/monitor"));
            var utilisation = (double)monitor["cpuUtilization"];
            // The utilisation is a percentage, so any value from 0 to 100 inclusive passes.
            Assert.InRange(utilisation, 0, 100);
        }

        [Fact]
        public void StatusListsTheLoadedKeyboardTest()
        {
            var status = JObject.Parse(host.Get("api/status"));
            Assert.Contains(KeyboardId, status["unstaged"].Select(t => (Guid)t));
            Assert.False((bool)status["isRunning"]);
            // The body is the raw JSON literal, so it is compared as the text "false".
            Assert.Equal("false", host.Get("api/director/hassystemtests"));
        }

        [Fact]
        public void LanguageSetIsTheLanguageRead()
        {
            try
            {
                // The body must be a JSON string, hence the quotes. The finally block resets the
                // language on SystemInfo directly so that later tests read English texts.
                host.Send(HttpMethod.Put, "api/language", "\"Deutsch\"");
                Assert.Equal("Deutsch", host.Get("api/language"));
                Assert.Equal("Eingabegeräte", (string)JArray.Parse(host.Get("api/groupload"))[0]["name"]);
            }
            finally
            {
                SystemInfo.Instance.Language = "English";
            }
        }

        [Fact]
        public void KeyboardTestIsLoadedWithItsGui()
        {
            // Single asserts that exactly one tool is loaded.
            var load = JArray.Parse(host.Get("api/load")).Single();
            Assert.Equal(KeyboardId, (Guid)load["id"]);
            Assert.Equal(host.Keyboard.ToolName, (string)JArray.Parse(host.Get("api/tools/about")).Single()["name"]);
            var keyboard = KeyboardInGroupLoad();
            Assert.Equal("ReadyToExecute", (string)keyboard["state"]);
            Assert.Equal("Keyboard", (string)keyboard["instances"].Single()["id"]);
            Assert.Equal(host.Keyboard.GuiHtml, host.Get($"api/html/{KeyboardId}"));
            // The served script must contain the path the page uses to post test events for this
            // tool.
            Assert.Contains($"/api/firetestevent/{KeyboardId}", host.Get($"api/javascript/{KeyboardId}"));
        }

        [Fact]
        public void GroupLoadWithoutHistoryListsTheTools()
        {
            var before = host.Framework.History;
            try
            {
                // With no history, group load must still answer; the tool's state then comes out
                // as ReadyToExecute.
                host.Framework.History = null;
                Assert.Equal("ReadyToExecute", (string)KeyboardInGroupLoad()["state"]);
            }
            finally
            {
                host.Framework.History = before;
            }
        }

        [Fact]
        public void StageUnstageAndInstanceChangeTheTool()
        {
            // Stage and unstage answer "true" only when they change something. A second unstage
            // and staging an unknown id both answer "false".
            Assert.Equal("true", host.Send(HttpMethod.Put, $"api/stage/{KeyboardId}"));
            Assert.True((bool)JArray.Parse(host.Get("api/load")).Single()["isStaged"]);
            Assert.Equal("true", host.Send(HttpMethod.Put, $"api/unstage/{KeyboardId}"));
            Assert.Equal("false", host.Send(HttpMethod.Put, $"api/unstage/{KeyboardId}"));
            Assert.Equal("false", host.Send(HttpMethod.Put, $"api/stage/{Guid.NewGuid()}"));
            try
            {
                // %2B decodes to '+', and the test expects the tool's instance to come out as "Usb
                // Keyboard", so that '+' ends up as a space. The finally block clears the instance
                // again.
                host.Send(HttpMethod.Put, $"api/instance/{KeyboardId}/Usb%2BKeyboard");
                Assert.Equal("Usb Keyboard", host.Keyboard.Instance);
            }
            finally
            {
                host.Keyboard.Instance = null;
            }
        }

        [Fact]
        public void PassedRunShowsInGroupLoadHistoryAndLogs()
        {
            // The window spans one minute either side of the run. Format "s" gives
            // yyyy-MM-ddTHH:mm:ss, the form placed in the logdata path.
            var from = DateTime.Now.AddMinutes(-1).ToString("s");
            var record = RunKeyboard("k", "pass");
            Assert.Equal(State.Passed, record.Result);
            Assert.Equal("Passed", (string)KeyboardInGroupLoad()["lastResult"]);
            Assert.Equal("Passed", (string)JArray.Parse(host.Get("api/history")).Last()["result"]);
            var to = DateTime.Now.AddMinutes(1).ToString("s");
            var logData = JArray.Parse(host.Get($"api/logdata/{KeyboardId}/{from}/{to}"));
            Assert.Contains(logData, l => ((string)l).Contains("Key: k"));
            // The log file is served as HTML, so it is decoded before searching for the result
            // text.
            Assert.Contains("Passed", WebUtility.HtmlDecode(host.Get($"api/logfile/{KeyboardId}")));
        }

        [Fact]
        public void FailedRunShowsItsErrorCodeAndFailureId()
        {
            RunKeyboard("fail");
            var instance = KeyboardInGroupLoad()["instances"].Single();
            Assert.Equal("Failed", (string)instance["state"]);
            Assert.Equal("KBD-KEYFAIL", (string)instance["errorCode"]);
            // The failure id must be four groups of six uppercase letters or digits joined by
            // hyphens.
            Assert.Matches(new Regex("^[A-Z0-9]{6}-[A-Z0-9]{6}-[A-Z0-9]{6}-[A-Z0-9]{6}$"), (string)instance["failureId"]);
        }

        [Fact]
        public void CancelAndAbortStopTheRun()
        {
            // Each StopKeyboard call is a separate run: cancel must end with Cancelled and abort
            // with Aborted. Afterwards no non-volatile storage may exist.
            Assert.Equal(State.Cancelled, StopKeyboard("api/cancel").Result);
            Assert.Equal(State.Aborted, StopKeyboard("api/abort").Result);
            Assert.False(host.Framework.NonVolatileStorageExists);
        }

        [Fact]
        public void LoginStartsTheSession()
        {
            var before = host.Framework.History;
            try
            {
                // The route takes the agent first and the CSO session second. Login must replace
                // the history with a new object holding the same number of records; the finally
                // block restores both sessions and the original history.
                host.Send(HttpMethod.Post, "api/login/agent7/cso7");
                Assert.Equal("cso7", host.Framework.CSOSession);
                Assert.Equal("agent7", host.Framework.AgentSession);
                Assert.NotSame(before, host.Framework.History);
                Assert.Equal(before.Records.Count(), host.Framework.History.Records.Count());
            }
            finally
            {
                host.Framework.CSOSession = null;
                host.Framework.AgentSession = null;
                host.Framework.History = before;
            }
        }

        [Fact]
        public void PostedSettingsAreSavedAndServed()
        {
            var settings = JObject.Parse(host.Get("api/settings"));
            // Changes two values of the served settings and posts them back. They must be served
            // again and also written to the settings file on disk.
            settings["windowWidth"] = 1280;
            settings["searchPaths"] = new JArray("plugins");
            Assert.Equal("true", host.Send(HttpMethod.Post, "api/settings", settings.ToString()));
            var served = JObject.Parse(host.Get("api/settings"));
            Assert.Equal(1280, (int)served["windowWidth"]);
            Assert.Equal(new[] { "plugins" }, served["searchPaths"].Select(p => (string)p));
            Assert.Equal(1280, JsonConvert.DeserializeObject<Settings>(File.ReadAllText(host.Settings.FileName)).WindowWidth);

            // Pointing fileName elsewhere makes the post answer "false", and the width held by the
            // host's settings stays 1280.
            settings["fileName"] = Path.Combine(Path.GetTempPath(), "elsewhere.settings.json");
            settings["windowWidth"] = 640;
            Assert.Equal("false", host.Send(HttpMethod.Post, "api/settings", settings.ToString()));
            Assert.Equal(1280, host.Settings.WindowWidth);
        }

        [Fact]
        public void TestDataAndResultPromptReachTheProgram()
        {
            var data = new List<TestDataReceived>();
            var prompts = new List<TestResultPrompt>();
            // Both subscriptions end before the asserts. Only the first answer, "F1", may come
            // back as test data, with exactly one result prompt, both sent by the keyboard tool.
            using (host.Framework.TestDataReceivedEvent.Subscribe(data.Add))
            using (host.Framework.FireTestResultPromptEvent.Subscribe(prompts.Add))
            {
                RunKeyboard("F1", "pass");
            }

            Assert.Same(host.Keyboard, prompts.Single().Sender);
            Assert.Equal("F1", data.Single().Data);
            Assert.Same(host.Keyboard, data.Single().Sender);
        }

        [Fact]
        public void TraceReachesTheTraceEvent()
        {
            var traces = new List<ITraceData>();
            using (host.Framework.TraceEvent.Subscribe(traces.Add))
            {
                // The JSON uses lowercase keys. The message must reach TraceEvent once and appear
                // in the trace page; it contains no characters that HtmlEncode would change.
                host.Send(HttpMethod.Post, "api/trace", "{\"source\":\"page\",\"message\":\"clicked run\"}");
            }

            Assert.Equal("clicked run", traces.Single().Message);
            Assert.Contains("clicked run", Trace.ToHtml(host.Framework.Platform));
        }

        [Fact]
        public void LoggedExceptionReachesExceptionRaised()
        {
            var raised = new List<ExceptionEventArgs>();
            using (host.Framework.ExceptionRaised.Subscribe(raised.Add))
            {
                host.Send(HttpMethod.Post, "api/logException", "{\"message\":\"page failed\"}");
            }

            // Exceptions logged by the page are raised with "User Interface" as their source.
            Assert.Equal("User Interface", raised.Single().Source);
            Assert.Equal("page failed", raised.Single().Message);
        }

        [Fact]
        public void UninstallLeavesToolsReadyToInstall()
        {
            try
            {
                // After uninstall the tool must show ReadyToInstall and nothing may be loaded. The
                // finally block reloads the Director's tools and waits, so later tests find the
                // keyboard loaded again.
                host.Send(HttpMethod.Put, "api/uninstall");
                Assert.Equal("ReadyToInstall", (string)KeyboardInGroupLoad()["state"]);
                Assert.Empty(JArray.Parse(host.Get("api/load")));
            }
            finally
            {
                host.Framework.ToolLoader.Load(host.Framework.Director.Tools).Wait();
            }
        }

        [Fact]
        public void MalformedWarrantyCodeIsRefused()
        {
            // Uses the client directly because Send asserts success. A code with only two groups
            // must be refused with status 500.
            var response = host.Client.PutAsync("api/submitwarrantycode/ABC123-DEF456", null).Result;
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        }

        [Fact]
        public void ResourcesListTheEmbeddedPage()
        {
            // The program must embed exactly one resource, its page.
            Assert.Equal(new[] { "Resources.index.html" }, JArray.Parse(host.Get("api/resource")).Select(r => (string)r));
        }

        /// <summary>
        /// The root, index.html and the restart route must all serve the page, which is recognised
        /// by a function name in its script.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("index.html")]
        [InlineData("restart/cso7/agent7")]
        public void PageIsServed(string path)
        {
            Assert.Contains("function invokeHdwListener", host.Get(path));
        }

        [Fact]
        public void SignalRConnectionConnectsAndReceives()
        {
            // Connect returns a Guid as the connection id. Send succeeds with that id and answers
            // 400 when connectionId is left out.
            var id = host.Send(HttpMethod.Post, "signalr/connect");
            Assert.True(Guid.TryParse(id, out _));
            host.Send(HttpMethod.Post, $"signalr/send?connectionId={id}", "group");
            Assert.Equal(HttpStatusCode.BadRequest, host.Client.PostAsync("signalr/send", new StringContent("group")).Result.StatusCode);
        }
    }
}
