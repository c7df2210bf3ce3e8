// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Where a tool stands, and the results the framework records for its runs.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum State
    {
        New,
        ReadyToInstall,
        ReadyToExecute,
        Passed,
        Failed,
        Cancelled,
        Aborted
    }
}
