using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Settings Class for Front End
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Settings" /> class.
        /// </summary>
        public Settings()
        {
        }

        /// <summary>
        /// Creates the specified settings from file or create new settings.
        /// </summary>
        /// <param name="platform">The platform.</param>
        /// <param name="cso">The cso.</param>
        /// <returns></returns>
        public static Settings Create(IPlatform platform, string cso)
        {
            // The default instance is built first, so it doubles as the fallback when the file is
            // missing, unreadable or invalid.
            var rval = new Settings(platform, cso);
            try
            {
                if (System.IO.File.Exists(rval.FileName))
                {
                    var jsonString = System.IO.File.ReadAllText(rval.FileName);
                    // Deserialization uses the parameterless constructor, so FileName and
                    // SearchPaths come only from the JSON. A file holding just "null" makes
                    // settings null; the resulting exception is caught and the defaults are
                    // returned.
                    var settings = Newtonsoft.Json.JsonConvert.DeserializeObject<Settings>(jsonString);
                    // RepairMode is always recomputed from the program name; any stored value is
                    // overwritten.
                    settings.RepairMode = platform.GetProgramName().ToLowerInvariant().Contains("repair");
                    return settings;
                }
                else
                {
                    return rval;
                }
            }
            catch (Exception)
            {
                return rval;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Settings"/> class.
        /// </summary>
        /// <param name="platform">The platform.</param>
        /// <param name="cso">The cso.</param>
        public Settings(IPlatform platform, string cso)
        {
            // Case-insensitive substring test, so any program name containing "repair" turns
            // repair mode on.
            RepairMode = platform.GetProgramName().ToLowerInvariant().Contains("repair");
            // One file per cso, e.g. cso "ABC" gives "<AppDataPath>\ABC.settings.json".
            FileName = System.IO.Path.Combine(platform.AppDataPath, $@"{cso}.settings.json");
            // Only this constructor sets a default search path. The parameterless one leaves
            // SearchPaths null unless the JSON supplies it.
            SearchPaths = new List<string>() {"tools"};
        }

        /// <summary>
        /// Gets the CSO.
        /// </summary>
        /// <value>
        /// The CSO.
        /// </value>
        public string CSO { get; set; } = "";

        /// <summary>
        /// Gets or sets staged tools to execute
        /// </summary>
        /// <value>
        /// The staged tool ids.
        /// </value>
        public List<Guid> StagedToolIds { get; set; } = new List<Guid>();

        /// <summary>
        /// Gets or sets the window height.
        /// </summary>
        /// <value>
        /// The height of the window.
        /// </value>
        public int WindowHeight { get; set; } = 768;

        /// <summary>
        /// Gets or sets the width of the window.
        /// </summary>
        /// <value>
        /// The width of the window.
        /// </value>
        public int WindowWidth { get; set; } = 1024;

        /// <summary>
        /// Gets or sets the duration ms.
        /// </summary>
        /// <value>
        /// The duration ms.
        /// </value>
        //20 minutes in milliseconds
        public long DurationMs { get; set; } = (long)TimeSpan.FromMinutes(20).TotalMilliseconds;

        /// <summary>
        /// Gets or sets Settings File Name
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [repair mode].
        /// </summary>
        /// <value>
        /// <c>true</c> if [repair mode]; otherwise, <c>false</c>.
        /// </value>
        public bool RepairMode { get; set; }

        /// <summary>
        /// Gets or sets the zoom level.
        /// </summary>
        /// <value>
        /// The zoom level.
        /// </value>
        public int ZoomLevel { get; set; }

        /// <summary>
        /// Gets or sets the search paths.
        /// </summary>
        /// <value>
        /// The search paths.
        /// </value>
        public List<string> SearchPaths { get; set; }

    }
}
