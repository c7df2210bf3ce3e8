// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// The program that hosts the framework.
    /// </summary>
    public interface IPlatform
    {
        /// <summary>
        /// Gets the running program's name.
        /// </summary>
        string GetProgramName();

        /// <summary>
        /// Gets the folder that holds this program's data.
        /// </summary>
        string AppDataPath { get; }
    }

    /// <summary>
    /// The running program: its name and its data folder under the user's local application data.
    /// </summary>
    public class Platform : IPlatform
    {
        /// <summary>
        /// The entry assembly's name, else the process name.
        /// </summary>
        public string GetProgramName()
        {
            return Assembly.GetEntryAssembly()?.GetName().Name ?? Process.GetCurrentProcess().ProcessName;
        }

        /// <summary>
        /// A folder named after the program under the user's local application data, created when
        /// missing.
        /// </summary>
        public string AppDataPath
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GetProgramName());
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
