// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// What the web API, the history and the traces use of the framework.
    /// </summary>
    public interface IToolFramework
    {
        IPlatform Platform { get; }

        IDirector Director { get; }

        ToolLoader ToolLoader { get; }

        string CSOSession { get; set; }

        string AgentSession { get; set; }

        History History { get; set; }

        ITool Tool(Guid id);

        IEnumerable<ToolPacket> ToolsAbout();

        IEnumerable<ToolStatus> GetToolStatus();

        Status GetStatus();

        bool Stage(Guid id);

        bool UnStage(Guid id);

        void Execute();

        void Execute(TimeSpan duration);

        void Cancel(string msg = null);

        void Abort();

        void FireTestEvent(Guid id, string data);

        void FireExceptionRaised(string source, string message, string stackTrace = null);

        void FireTraceEvent(ITraceData data);

        double GetCpuTemp();

        double GetGpuTemp();

        double GetCpuUtilization();

        string LogFile(Guid id);
    }

    /// <summary>
    /// Loads, stages and runs the director's tools, records their runs in the history and passes
    /// their events to the page.
    /// </summary>
    public class ToolFramework : IToolFramework
    {
        private const string FailureIdCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        private readonly object sync = new object();
        private readonly List<Guid> staged = new List<Guid>();
        private readonly Subject<ITraceData> traceEvent = new Subject<ITraceData>();
        private readonly Subject<ExceptionEventArgs> exceptionRaised = new Subject<ExceptionEventArgs>();
        private readonly Subject<TestDataReceived> testDataReceived = new Subject<TestDataReceived>();
        private readonly Subject<TestResultPrompt> testResultPrompt = new Subject<TestResultPrompt>();

        private Dictionary<Guid, BlockingCollection<string>> events = new Dictionary<Guid, BlockingCollection<string>>();
        private CancellationTokenSource cancellation;
        private bool running;
        private bool aborted;
        private string cancelMessage;
        private long[] lastCpuSample;

        public ToolFramework(IPlatform platform, IDirector director, SystemInfo systemInfo)
        {
            Platform = platform;
            Director = director;
        }

        public IPlatform Platform { get; }

        public IDirector Director { get; }

        public ToolLoader ToolLoader { get; } = new ToolLoader();

        public string CSOSession { get; set; }

        public string AgentSession { get; set; }

        public History History { get; set; }

        /// <summary>
        /// The time the current or last run was asked to take; zero for a single pass.
        /// </summary>
        public TimeSpan Duration { get; private set; }

        public IObservable<ITraceData> TraceEvent
        {
            get { return traceEvent; }
        }

        public IObservable<ExceptionEventArgs> ExceptionRaised
        {
            get { return exceptionRaised; }
        }

        public IObservable<TestDataReceived> TestDataReceivedEvent
        {
            get { return testDataReceived; }
        }

        public IObservable<TestResultPrompt> FireTestResultPromptEvent
        {
            get { return testResultPrompt; }
        }

        /// <summary>
        /// False while a run goes on.
        /// </summary>
        public bool ToolsCompletedExecution
        {
            get
            {
                lock (sync)
                {
                    return !running;
                }
            }
        }

        /// <summary>
        /// True when a run was interrupted: its session file is still there.
        /// </summary>
        public bool NonVolatileStorageExists
        {
            get { return File.Exists(SessionFile); }
        }

        private string SessionFile
        {
            get { return Path.Combine(Platform.AppDataPath, "session.json"); }
        }

        /// <summary>
        /// Reads the interrupted run's session back and removes its file.
        /// </summary>
        public void RestoreNonVolatileStorage()
        {
            var session = JsonConvert.DeserializeObject<Session>(File.ReadAllText(SessionFile));
            CSOSession = session.CSOSession;
            AgentSession = session.AgentSession;
            Duration = session.Duration;
            lock (sync)
            {
                staged.Clear();
                staged.AddRange(session.StagedToolIds);
            }

            File.Delete(SessionFile);
        }

        public ITool Tool(Guid id)
        {
            return ToolLoader.ToolContextDictionary.TryGetValue(id, out var context) ? context.Tool : null;
        }

        public IEnumerable<ToolPacket> ToolsAbout()
        {
            return LoadedTools.Select(t => new ToolPacket
            {
                Id = t.Id,
                Name = t.ToolName,
                Description = t.Description,
                Version = t.GetType().Assembly.GetName().Version.ToString()
            }).ToList();
        }

        public IEnumerable<ToolStatus> GetToolStatus()
        {
            var records = History?.Records ?? Enumerable.Empty<HistoryRecord>();
            lock (sync)
            {
                return LoadedTools.Select(t => new ToolStatus
                {
                    Id = t.Id,
                    Name = t.ToolName,
                    IsStaged = staged.Contains(t.Id),
                    LastResult = records.LastOrDefault(r => r.Id == t.Id)?.Result ?? State.New
                }).ToList();
            }
        }

        public Status GetStatus()
        {
            lock (sync)
            {
                return new Status { Unstaged = LoadedTools.Select(t => t.Id).ToList(), Staged = staged.ToList(), IsRunning = running };
            }
        }

        /// <summary>
        /// Stages a loaded tool that the director allows beside the staged ones.
        /// </summary>
        public bool Stage(Guid id)
        {
            var tool = Tool(id);
            lock (sync)
            {
                if (tool == null || !Director.IsLaunchable(StagedTools, tool))
                {
                    return false;
                }

                if (!staged.Contains(id))
                {
                    staged.Add(id);
                }

                return true;
            }
        }

        public bool UnStage(Guid id)
        {
            lock (sync)
            {
                return staged.Remove(id);
            }
        }

        /// <summary>
        /// Runs each staged tool once, in the background.
        /// </summary>
        public void Execute()
        {
            Execute(TimeSpan.Zero);
        }

        /// <summary>
        /// Runs the staged tools again and again until the duration has passed, in the background.
        /// </summary>
        public void Execute(TimeSpan duration)
        {
            lock (sync)
            {
                if (running)
                {
                    return;
                }

                var tools = StagedTools.ToList();
                running = true;
                aborted = false;
                cancelMessage = null;
                Duration = duration;
                cancellation = new CancellationTokenSource();
                events = tools.ToDictionary(t => t.Id, t => new BlockingCollection<string>());
                File.WriteAllText(SessionFile, JsonConvert.SerializeObject(new Session
                {
                    CSOSession = CSOSession,
                    AgentSession = AgentSession,
                    Duration = duration,
                    StagedToolIds = staged.ToList()
                }));
                var token = cancellation.Token;
                var queues = events;
                Task.Run(() => RunAll(tools, duration, queues, token));
            }
        }

        private void RunAll(List<ITool> tools, TimeSpan duration, Dictionary<Guid, BlockingCollection<string>> queues, CancellationToken token)
        {
            var watch = Stopwatch.StartNew();
            try
            {
                do
                {
                    foreach (var tool in tools.TakeWhile(t => !token.IsCancellationRequested))
                    {
                        RunOne(tool, queues[tool.Id], token);
                    }
                }
                while (tools.Count > 0 && !token.IsCancellationRequested && watch.Elapsed < duration);
            }
            finally
            {
                File.Delete(SessionFile);
                lock (sync)
                {
                    running = false;
                }
            }
        }

        private void RunOne(ITool tool, BlockingCollection<string> queue, CancellationToken token)
        {
            var record = new HistoryRecord { Id = tool.Id, ToolName = tool.ToolName, Instance = tool.Instance, StartTime = DateTime.Now };
            var run = new ToolRun(this, tool, queue, token);
            try
            {
                record.Result = tool.Run(run);
            }
            catch (OperationCanceledException)
            {
                record.Result = State.Cancelled;
            }
            catch (Exception e)
            {
                record.Result = State.Failed;
                run.ErrorCode = run.ErrorCode ?? e.GetType().Name;
                run.Log(e.Message);
                FireExceptionRaised(tool.ToolName, e.Message, e.StackTrace);
            }

            if (record.Result == State.Cancelled)
            {
                record.Result = aborted ? State.Aborted : State.Cancelled;
                if (cancelMessage != null)
                {
                    run.Log(cancelMessage);
                }
            }

            record.StopTime = DateTime.Now;
            record.LogData = run.LogData;
            if (record.Result == State.Failed)
            {
                record.ErrorCode = run.ErrorCode ?? "Unknown";
                record.FailureId = FailureId(tool, record.ErrorCode, record.StopTime);
            }

            History?.Add(record);
        }

        /// <summary>
        /// Four groups of six upper-case letters or digits, derived from the tool, the error and
        /// the time.
        /// </summary>
        private static string FailureId(ITool tool, string errorCode, DateTime time)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes($"{tool.Id}|{errorCode}|{time.Ticks}"));
                var text = new string(hash.Take(24).Select(b => FailureIdCharacters[b % FailureIdCharacters.Length]).ToArray());
                return string.Join("-", Enumerable.Range(0, 4).Select(i => text.Substring(i * 6, 6)));
            }
        }

        /// <summary>
        /// Stops the run; the running tool's record is Cancelled, with msg in its log data.
        /// </summary>
        public void Cancel(string msg = null)
        {
            Stop(false, msg);
        }

        /// <summary>
        /// Stops the run; the running tool's record is Aborted.
        /// </summary>
        public void Abort()
        {
            Stop(true, null);
        }

        private void Stop(bool abort, string msg)
        {
            lock (sync)
            {
                if (running)
                {
                    aborted = abort;
                    cancelMessage = msg;
                    cancellation.Cancel();
                }
            }
        }

        /// <summary>
        /// Hands the data to that tool while a run goes on.
        /// </summary>
        public void FireTestEvent(Guid id, string data)
        {
            lock (sync)
            {
                if (running && events.TryGetValue(id, out var queue))
                {
                    queue.Add(data);
                }
            }
        }

        public void FireExceptionRaised(string source, string message, string stackTrace = null)
        {
            exceptionRaised.OnNext(new ExceptionEventArgs { Source = source, Message = message, StackTrace = stackTrace });
        }

        public void FireTraceEvent(ITraceData data)
        {
            traceEvent.OnNext(data);
        }

        internal void PublishTestData(TestDataReceived data)
        {
            testDataReceived.OnNext(data);
        }

        internal void PublishTestResultPrompt(TestResultPrompt prompt)
        {
            testResultPrompt.OnNext(prompt);
        }

        /// <summary>
        /// The CPU temperature in Celsius from /sys/class/thermal, NaN where none is readable.
        /// </summary>
        public double GetCpuTemp()
        {
            return ThermalZone(type => !type.Contains("gpu")) ?? double.NaN;
        }

        /// <summary>
        /// The GPU temperature in Celsius from a GPU thermal zone, NaN where none is readable.
        /// </summary>
        public double GetGpuTemp()
        {
            return ThermalZone(type => type.Contains("gpu")) ?? double.NaN;
        }

        private static double? ThermalZone(Func<string, bool> wanted)
        {
            const string folder = "/sys/class/thermal";
            if (!Directory.Exists(folder))
            {
                return null;
            }

            foreach (var zone in Directory.GetDirectories(folder, "thermal_zone*").OrderBy(z => z))
            {
                try
                {
                    if (wanted(File.ReadAllText(Path.Combine(zone, "type")).ToLowerInvariant()))
                    {
                        return long.Parse(File.ReadAllText(Path.Combine(zone, "temp")).Trim()) / 1000.0;
                    }
                }
                catch (Exception)
                {
                    // An unreadable zone is passed over.
                }
            }

            return null;
        }

        /// <summary>
        /// The CPU utilisation in percent since the last reading, from /proc/stat; NaN where it is
        /// not readable.
        /// </summary>
        public double GetCpuUtilization()
        {
            var sample = CpuSample();
            if (sample == null)
            {
                return double.NaN;
            }

            var previous = lastCpuSample;
            if (previous == null)
            {
                Thread.Sleep(100);
                previous = sample;
                sample = CpuSample();
            }

            lastCpuSample = sample;
            double total = sample[0] - previous[0];
            return total <= 0 ? 0 : 100.0 * (total - (sample[1] - previous[1])) / total;
        }

        /// <summary>
        /// The total and the idle time of all processors.
        /// </summary>
        private static long[] CpuSample()
        {
            if (!File.Exists("/proc/stat"))
            {
                return null;
            }

            var fields = File.ReadLines("/proc/stat").First().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(long.Parse).ToArray();
            return new[] { fields.Sum(), fields[3] + fields[4] };
        }

        /// <summary>
        /// The text of the XML log that CEEmentLogger wrote for that tool, "" when there is none.
        /// </summary>
        public string LogFile(Guid id)
        {
            var file = CEEmentLogger.LogFileName(Platform, CSOSession, id);
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        private IEnumerable<ITool> LoadedTools
        {
            get { return ToolLoader.ToolContextDictionary.Values.Select(c => c.Tool); }
        }

        private IEnumerable<ITool> StagedTools
        {
            get { return staged.Select(Tool).Where(t => t != null); }
        }

        /// <summary>
        /// What a run keeps in the program's data folder while it goes on.
        /// </summary>
        private class Session
        {
            public string CSOSession { get; set; }

            public string AgentSession { get; set; }

            public TimeSpan Duration { get; set; }

            public List<Guid> StagedToolIds { get; set; }
        }
    }
}
