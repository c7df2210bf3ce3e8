// Stand-in for the maker's shared Interfaces package, which no registry serves.
namespace Interfaces
{
    /// <summary>
    /// What the web API asks of the program's director.
    /// </summary>
    public interface ISureCheckDirector
    {
        /// <summary>
        /// True when the director offers system tests, the groups shown as a view.
        /// </summary>
        bool HasSystemTests { get; }
    }
}
