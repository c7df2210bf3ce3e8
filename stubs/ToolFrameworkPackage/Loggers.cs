// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Writes the records of the history to a log.
    /// </summary>
    public interface ILogWriter
    {
        void Write(HistoryRecord record);
    }

    /// <summary>
    /// Appends each record as a row of an HTML table.
    /// </summary>
    public class HTMLLogger : ILogWriter
    {
        private readonly IPlatform platform;
        private readonly ISystemInfo systemInfo;
        private readonly IEnumerable<ITool> tools;
        private readonly string agent;
        private readonly string cso;

        public HTMLLogger(IPlatform platform, ISystemInfo systemInfo, ILocalizeContext localize, IEnumerable<ITool> tools, string agent = null, string cso = null)
        {
            this.platform = platform;
            this.systemInfo = systemInfo;
            this.tools = tools;
            this.agent = agent;
            this.cso = cso;
        }

        public void Write(HistoryRecord record)
        {
            var file = Path.Combine(platform.AppDataPath, $"{cso}{agent}history.html");
            if (!File.Exists(file))
            {
                File.WriteAllText(file, $"<html><head><title>{Encode(platform.GetProgramName())} {systemInfo.ApplicationVersion}</title></head><body>"
                    + $"<p>Agent: {Encode(agent)} CSO: {Encode(cso)}</p><table border=\"1\">"
                    + "<tr><th>Tool</th><th>Instance</th><th>Start</th><th>Stop</th><th>Result</th><th>Error code</th><th>Failure id</th></tr>\n");
            }

            var name = tools.FirstOrDefault(t => t.Id == record.Id)?.ToolName ?? record.ToolName;
            var cells = new object[] { name, record.Instance, record.StartTime, record.StopTime, record.Result, record.ErrorCode, record.FailureId };
            File.AppendAllText(file, "<tr>" + string.Concat(cells.Select(c => $"<td>{Encode(c?.ToString())}</td>")) + "</tr>\n");
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? "");
        }
    }

    /// <summary>
    /// Keeps one XML log per tool, a Run element per record.
    /// </summary>
    public class CEEmentLogger : ILogWriter
    {
        private readonly IPlatform platform;
        private readonly ISystemInfo systemInfo;
        private readonly string cso;

        public CEEmentLogger(IPlatform platform, ISystemInfo systemInfo, ILocalizeContext localize, string cso)
        {
            this.platform = platform;
            this.systemInfo = systemInfo;
            this.cso = cso;
        }

        /// <summary>
        /// The XML log of a tool for a cso.
        /// </summary>
        public static string LogFileName(IPlatform platform, string cso, Guid toolId)
        {
            return Path.Combine(platform.AppDataPath, $"{cso}{toolId}.xml");
        }

        public void Write(HistoryRecord record)
        {
            var file = LogFileName(platform, cso, record.Id);
            var document = File.Exists(file)
                ? XDocument.Load(file)
                : new XDocument(new XElement("ToolLog", new XAttribute("Tool", record.Id), new XAttribute("Version", systemInfo.ApplicationVersion)));
            document.Root.Add(new XElement("Run",
                new XAttribute("Cso", cso ?? ""),
                new XAttribute("Instance", record.Instance ?? ""),
                new XAttribute("Start", record.StartTime),
                new XAttribute("Stop", record.StopTime),
                new XAttribute("Result", record.Result),
                new XAttribute("ErrorCode", record.ErrorCode ?? ""),
                new XAttribute("FailureId", record.FailureId ?? ""),
                record.LogData ?? ""));
            document.Save(file);
        }
    }

    /// <summary>
    /// Appends each record as a line of a CSV file.
    /// </summary>
    public class CSVLogger : ILogWriter
    {
        private readonly IPlatform platform;
        private readonly string agent;
        private readonly string cso;

        public CSVLogger(IPlatform platform, ISystemInfo systemInfo, string agent = null, string cso = null)
        {
            this.platform = platform;
            this.agent = agent;
            this.cso = cso;
        }

        public void Write(HistoryRecord record)
        {
            var file = Path.Combine(platform.AppDataPath, $"{cso}{agent}history.csv");
            if (!File.Exists(file))
            {
                File.WriteAllText(file, "Agent,CSO,Tool,Instance,Start,Stop,Result,ErrorCode,FailureId\n");
            }

            var cells = new object[] { agent, cso, record.ToolName, record.Instance, record.StartTime.ToString("o"), record.StopTime.ToString("o"), record.Result, record.ErrorCode, record.FailureId };
            File.AppendAllText(file, string.Join(",", cells.Select(c => "\"" + (c?.ToString() ?? "").Replace("\"", "\"\"") + "\"")) + "\n");
        }
    }
}
