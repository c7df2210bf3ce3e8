// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// What the about page shows of a loaded tool.
    /// </summary>
    public class ToolPacket
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }
    }

    /// <summary>
    /// A loaded tool, whether it is staged and its last result.
    /// </summary>
    public class ToolStatus
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool IsStaged { get; set; }

        public State LastResult { get; set; }
    }

    /// <summary>
    /// The framework's state: the loaded tools, the staged ones and whether a run is going on.
    /// </summary>
    public class Status
    {
        /// <summary>
        /// The ids of the loaded tools.
        /// </summary>
        public List<Guid> Unstaged { get; set; }

        public List<Guid> Staged { get; set; }

        public bool IsRunning { get; set; }
    }

    /// <summary>
    /// An error that the framework or the page reports.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public string Source { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }
    }

    /// <summary>
    /// Data a running tool sends to the page.
    /// </summary>
    public class TestDataReceived
    {
        public ITool Sender { get; set; }

        public object Data { get; set; }
    }

    /// <summary>
    /// A running tool's question for its result.
    /// </summary>
    public class TestResultPrompt
    {
        public ITool Sender { get; set; }

        public object Data { get; set; }
    }
}
