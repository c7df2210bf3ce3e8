// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// A loaded tool.
    /// </summary>
    public class ToolContext
    {
        public ToolContext(ITool tool)
        {
            Tool = tool;
        }

        public ITool Tool { get; }
    }

    /// <summary>
    /// Loads the tools that apply to this machine, from the director or from folders of tool
    /// assemblies.
    /// </summary>
    public class ToolLoader
    {
        /// <summary>
        /// The loaded tools by id.
        /// </summary>
        public ConcurrentDictionary<Guid, ToolContext> ToolContextDictionary { get; } = new ConcurrentDictionary<Guid, ToolContext>();

        /// <summary>
        /// Loads those tools whose ExPreInstall() is true.
        /// </summary>
        public Task Load(IEnumerable<ITool> tools)
        {
            return Task.Run(() =>
            {
                foreach (var tool in tools.Where(t => t.ExPreInstall()))
                {
                    ToolContextDictionary[tool.Id] = new ToolContext(tool);
                }
            });
        }

        /// <summary>
        /// Loads every public, concrete tool type with a parameterless constructor from the *.dll
        /// files of each existing folder; relative folders are taken against the program's folder.
        /// </summary>
        public Task Load(List<string> searchPaths)
        {
            var tools = new List<ITool>();
            foreach (var folder in (searchPaths ?? new List<string>()).Select(p => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p)).Where(Directory.Exists))
            {
                foreach (var file in Directory.GetFiles(folder, "*.dll"))
                {
                    tools.AddRange(Assembly.LoadFrom(file).GetExportedTypes()
                        .Where(t => typeof(ITool).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                        .Select(t => (ITool)Activator.CreateInstance(t)));
                }
            }

            return Load(tools);
        }

        /// <summary>
        /// Unloads every loaded tool.
        /// </summary>
        public void UnInstall()
        {
            ToolContextDictionary.Clear();
        }
    }
}
