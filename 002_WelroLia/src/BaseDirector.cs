/*
 * Abstract base whose subclasses supply the text for a lookup key.
 */
using Interfaces;

namespace WelroLia
{
    public abstract class BaseDirector : ILocalizer
    {
        public abstract string GetLocalizedString(string key);
    }
}
