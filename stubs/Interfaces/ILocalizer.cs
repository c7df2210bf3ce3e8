// Stand-in for the maker's shared Interfaces package, which no registry serves.
namespace Interfaces
{
    /// <summary>
    /// Turns a text key into the text of the current language.
    /// </summary>
    public interface ILocalizer
    {
        /// <summary>
        /// Gets the localized text of the key.
        /// </summary>
        string GetLocalizedString(string key);
    }
}
