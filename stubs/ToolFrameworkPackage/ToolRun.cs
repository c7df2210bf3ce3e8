// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// One run of one tool: the test events handed to it, what it sends to the page, its log and
    /// its error code.
    /// </summary>
    public class ToolRun
    {
        private readonly BlockingCollection<string> events;
        private readonly ToolFramework framework;
        private readonly StringBuilder log = new StringBuilder();

        internal ToolRun(ToolFramework framework, ITool tool, BlockingCollection<string> events, CancellationToken token)
        {
            this.framework = framework;
            this.events = events;
            Tool = tool;
            Token = token;
        }

        public ITool Tool { get; }

        /// <summary>
        /// Set when the run is cancelled or aborted.
        /// </summary>
        public CancellationToken Token { get; }

        /// <summary>
        /// The code a failing tool gives its failure.
        /// </summary>
        public string ErrorCode { get; set; }

        internal string LogData
        {
            get { return log.ToString(); }
        }

        /// <summary>
        /// Waits for the next test event; throws OperationCanceledException once the run is
        /// cancelled.
        /// </summary>
        public string WaitForEvent()
        {
            return events.Take(Token);
        }

        /// <summary>
        /// Sends data to the page.
        /// </summary>
        public void SendData(object data)
        {
            framework.PublishTestData(new TestDataReceived { Sender = Tool, Data = data });
        }

        /// <summary>
        /// Asks the page for the run's result.
        /// </summary>
        public void PromptResult(object data)
        {
            framework.PublishTestResultPrompt(new TestResultPrompt { Sender = Tool, Data = data });
        }

        /// <summary>
        /// Adds a line to the run's log data.
        /// </summary>
        public void Log(string line)
        {
            lock (log)
            {
                log.AppendLine(line);
            }
        }
    }
}
