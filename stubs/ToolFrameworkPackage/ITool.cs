// Stand-in for the maker's ToolFrameworkPackage, which no registry serves.
using System;
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// A diagnostic tool that the framework loads, stages and runs.
    /// </summary>
    public interface ITool
    {
        Guid Id { get; }

        string ToolName { get; }

        string Description { get; }

        string InstructionsLocalizedText { get; }

        /// <summary>
        /// The fragment of HTML that the page shows while the tool is staged.
        /// </summary>
        string GuiHtml { get; }

        /// <summary>
        /// The script that goes with GuiHtml.
        /// </summary>
        string GuiJavascript { get; }

        /// <summary>
        /// The devices this tool can test.
        /// </summary>
        IEnumerable<string> Instances { get; }

        /// <summary>
        /// The instance the next run tests.
        /// </summary>
        string Instance { get; set; }

        /// <summary>
        /// True when the tool applies to this machine.
        /// </summary>
        bool ExPreInstall();

        /// <summary>
        /// Runs the tool once and answers its result. It talks to the page through the run.
        /// </summary>
        State Run(ToolRun run);
    }

    /// <summary>
    /// Groups tools under a name.
    /// </summary>
    public interface IToolGroup
    {
        string InvariantName { get; set; }

        string LocalizedName { get; set; }

        bool IsView { get; set; }

        IEnumerable<ITool> Tools { get; set; }
    }

    /// <summary>
    /// A group of tools.
    /// </summary>
    public class ToolGroup : IToolGroup
    {
        public string InvariantName { get; set; }

        public string LocalizedName { get; set; }

        public bool IsView { get; set; }

        public IEnumerable<ITool> Tools { get; set; }
    }

    /// <summary>
    /// Supplies the framework with its tools and the rule for running them together.
    /// </summary>
    public interface IDirector
    {
        IEnumerable<ITool> Tools { get; }

        IEnumerable<IToolGroup> ToolGroups();

        bool IsLaunchable(IEnumerable<ITool> staged, ITool candidate);
    }
}
