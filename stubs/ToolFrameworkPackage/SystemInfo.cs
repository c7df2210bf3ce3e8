// Stand-in for the maker's ToolFrameworkPackage, which no registry serves. It describes the host
// from what .NET and, on Linux, /sys/class/dmi/id give, and leaves empty or Unknown what it cannot
// read.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// The current language, as the display name that the director's tables use ("English", ...).
    /// </summary>
    public interface ILocalizeContext
    {
        string Language { get; set; }
    }

    /// <summary>
    /// What the web API reads of the program and its run.
    /// </summary>
    public interface ISystemInfo
    {
        VersionInfo ApplicationVersion { get; }

        bool IsDeveloperFlag { get; }

        DateTime ApplicationStartTime { get; }
    }

    /// <summary>
    /// Kinds of machine.
    /// </summary>
    public enum FamilyTypeEnumerator
    {
        Unknown,
        Desktop,
        Notebook,
        Workstation
    }

    /// <summary>
    /// The machine's family.
    /// </summary>
    public class SystemInformation
    {
        public FamilyTypeEnumerator FamilyType { get; set; }
    }

    /// <summary>
    /// The entry assembly's version, with the sprint it was built in.
    /// </summary>
    public class VersionInfo
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int PatchLevel { get; set; }

        public int Revision { get; set; }

        public DateTime CompileTime { get; set; }

        public int Sprint { get; set; }

        public int DaysSinceStartOfSprint { get; set; }

        public override string ToString()
        {
            return $"{Major}.{Minor}.{PatchLevel}.{Revision}";
        }
    }

    /// <summary>
    /// The program's and the machine's description, and the current language.
    /// </summary>
    public class SystemInfo : ISystemInfo, ILocalizeContext
    {
        private const string DmiFolder = "/sys/class/dmi/id";

        private DateTime projectStart = DateTime.MinValue;
        private int sprintDays = 14;

        private SystemInfo()
        {
            Product = ReadDmi("product_sku");
            var family = (ReadDmi("product_family") + " " + ReadDmi("product_name")).ToLowerInvariant();
            var chassis = ReadDmi("chassis_type");
            SystemInformation = new SystemInformation
            {
                FamilyType = family.Contains("workstation") ? FamilyTypeEnumerator.Workstation
                    : new[] { "8", "9", "10", "14", "31", "32" }.Contains(chassis) ? FamilyTypeEnumerator.Notebook
                    : new[] { "3", "4", "5", "6", "7", "13", "15", "16", "35", "36" }.Contains(chassis) ? FamilyTypeEnumerator.Desktop
                    : FamilyTypeEnumerator.Unknown
            };
            HPPlatformDetected = ReadDmi("sys_vendor").IndexOf("Veltrano", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The one instance.
        /// </summary>
        public static SystemInfo Instance { get; } = new SystemInfo();

        /// <summary>
        /// Starts unset; the director sets its default.
        /// </summary>
        public string Language { get; set; }

        public bool HPPlatformDetected { get; }

        public string Product { get; }

        public SystemInformation SystemInformation { get; }

        /// <summary>
        /// When this process started.
        /// </summary>
        public DateTime ApplicationStartTime { get; } = Process.GetCurrentProcess().StartTime;

        /// <summary>
        /// True when the entry assembly was built without optimisation.
        /// </summary>
        public bool IsDeveloperFlag
        {
            get
            {
                var debuggable = EntryAssembly.GetCustomAttribute<DebuggableAttribute>();
                return debuggable != null && debuggable.IsJITOptimizerDisabled;
            }
        }

        /// <summary>
        /// A small name-to-value table of the machine.
        /// </summary>
        public Dictionary<string, string> LocalizedSystemInfo
        {
            get
            {
                var memory = File.Exists("/proc/meminfo")
                    ? File.ReadLines("/proc/meminfo").FirstOrDefault(l => l.StartsWith("MemTotal:"))?.Substring(9).Trim()
                    : null;
                return new Dictionary<string, string>
                {
                    { "OS", Environment.OSVersion.ToString() },
                    { "ProcessorCount", Environment.ProcessorCount.ToString(CultureInfo.InvariantCulture) },
                    { "Memory", memory ?? "Unknown" },
                    { "MachineName", Environment.MachineName }
                };
            }
        }

        /// <summary>
        /// The entry assembly's version and build time, with the sprint counted from the project's
        /// start date.
        /// </summary>
        public VersionInfo ApplicationVersion
        {
            get
            {
                var assembly = EntryAssembly;
                var version = assembly.GetName().Version;
                var compileTime = File.GetLastWriteTime(assembly.Location);
                var days = Math.Max(0, (int)(compileTime.Date - projectStart.Date).TotalDays);
                return new VersionInfo
                {
                    Major = version.Major,
                    Minor = version.Minor,
                    PatchLevel = version.Build,
                    Revision = version.Revision,
                    CompileTime = compileTime,
                    Sprint = days / sprintDays + 1,
                    DaysSinceStartOfSprint = days % sprintDays
                };
            }
        }

        /// <summary>
        /// Sets the project's start date (month/day/year) and its sprint length.
        /// </summary>
        public void SetProjectInfo(string startDate, int sprintDays)
        {
            projectStart = DateTime.ParseExact(startDate, "MM/dd/yyyy", CultureInfo.InvariantCulture);
            this.sprintDays = sprintDays;
        }

        private static Assembly EntryAssembly
        {
            get { return Assembly.GetEntryAssembly() ?? typeof(SystemInfo).Assembly; }
        }

        private static string ReadDmi(string name)
        {
            try
            {
                var path = Path.Combine(DmiFolder, name);
                return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
