// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// One run of one tool.
    /// </summary>
    public class HistoryRecord
    {
        public Guid Id { get; set; }

        public string ToolName { get; set; }

        public string Instance { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public State Result { get; set; }

        public string ErrorCode { get; set; }

        public string FailureId { get; set; }

        public string LogData { get; set; }
    }

    /// <summary>
    /// A record as the page shows it.
    /// </summary>
    public class DisplayedHistoryRecord
    {
        public DisplayedHistoryRecord(HistoryRecord record)
        {
            ToolName = record.ToolName;
            Instance = record.Instance;
            StartTime = record.StartTime;
            StopTime = record.StopTime;
            Result = record.Result.ToString();
            ErrorCode = record.ErrorCode;
            FailureId = record.FailureId;
        }

        public string ToolName { get; }

        public string Instance { get; }

        public DateTime StartTime { get; }

        public DateTime StopTime { get; }

        public string Result { get; }

        public string ErrorCode { get; }

        public string FailureId { get; }
    }

    /// <summary>
    /// The records of every run, kept in a file in the program's data folder and handed to the
    /// log writers as they come.
    /// </summary>
    public class History
    {
        private readonly string fileName;
        private readonly List<ILogWriter> writers;
        private readonly List<HistoryRecord> records;

        private History(string fileName, List<ILogWriter> writers)
        {
            this.fileName = fileName;
            this.writers = writers;
            records = File.Exists(fileName)
                ? JsonConvert.DeserializeObject<List<HistoryRecord>>(File.ReadAllText(fileName)) ?? new List<HistoryRecord>()
                : new List<HistoryRecord>();
        }

        /// <summary>
        /// Opens the history of the platform's data folder. The system information and the framework
        /// are not needed by this stand-in.
        /// </summary>
        public static History Create(IPlatform platform, ISystemInfo systemInfo, IToolFramework framework, List<ILogWriter> writers)
        {
            return new History(Path.Combine(platform.AppDataPath, "history.json"), writers);
        }

        /// <summary>
        /// The records, oldest first.
        /// </summary>
        public IEnumerable<HistoryRecord> Records
        {
            get
            {
                lock (records)
                {
                    return records.ToArray();
                }
            }
        }

        /// <summary>
        /// Adds a record, saves the history and hands the record to every log writer.
        /// </summary>
        public void Add(HistoryRecord record)
        {
            lock (records)
            {
                records.Add(record);
                File.WriteAllText(fileName, JsonConvert.SerializeObject(records, Formatting.Indented));
            }

            writers.ForEach(w => w.Write(record));
        }
    }
}
