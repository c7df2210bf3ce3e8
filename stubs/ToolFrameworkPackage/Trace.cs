// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// A trace message.
    /// </summary>
    public interface ITraceData
    {
        string Source { get; }

        string Message { get; }

        DateTime Time { get; }
    }

    /// <summary>
    /// A trace message that the page posts.
    /// </summary>
    public class TraceData : ITraceData
    {
        public string Source { get; set; }

        public string Message { get; set; }

        public DateTime Time { get; set; }
    }

    /// <summary>
    /// Keeps the traces of this process and renders them.
    /// </summary>
    public static class Trace
    {
        private static readonly List<ITraceData> traces = new List<ITraceData>();

        /// <summary>
        /// Stamps the trace with the time, keeps it and publishes it on the framework's TraceEvent.
        /// </summary>
        public static void Fire(TraceData data, IToolFramework framework)
        {
            data.Time = DateTime.Now;
            lock (traces)
            {
                traces.Add(data);
            }

            framework.FireTraceEvent(data);
        }

        /// <summary>
        /// The kept traces as an HTML page titled with the program's name.
        /// </summary>
        public static string ToHtml(IPlatform platform)
        {
            string rows;
            lock (traces)
            {
                rows = string.Concat(traces.Select(t => $"<tr><td>{t.Time:o}</td><td>{WebUtility.HtmlEncode(t.Source)}</td><td>{WebUtility.HtmlEncode(t.Message)}</td></tr>"));
            }

            var title = WebUtility.HtmlEncode(platform.GetProgramName());
            return $"<html><head><title>{title}</title></head><body><h1>{title}</h1><table>{rows}</table></body></html>";
        }
    }
}
