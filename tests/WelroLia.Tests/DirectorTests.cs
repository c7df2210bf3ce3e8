/*
 * Checks Director.Instance: its localized texts, the fallback for unknown keys, the language its
 * constructor chooses when none is set, and its single tool group. SystemInfo.Instance is shared
 * across the process, so any test that changes Language sets English back afterwards.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using ToolFrameworkPackage;
using Xunit;

namespace WelroLia.Tests
{
    /// <summary>
    /// The Director's texts, its default language and its tool groups.
    /// </summary>
    public class DirectorTests
    {
        [Fact]
        public void TextsFollowTheLanguage()
        {
            var director = Director.Instance;
            try
            {
                SystemInfo.Instance.Language = "Deutsch";
                Assert.Equal("Eingabegeräte", director.GetLocalizedString("inputdevices"));
                SystemInfo.Instance.Language = "English";
                Assert.Equal("Yes", director.GetLocalizedString("Yes"));
            }
            finally
            {
                SystemInfo.Instance.Language = "English";
            }
        }

        [Fact]
        public void UnknownKeyComesBackAsGiven()
        {
            // An unknown key is returned unchanged rather than empty or null.
            Assert.Equal("NoSuchText", Director.Instance.GetLocalizedString("NoSuchText"));
        }

        [Fact]
        public void ConstructorSetsTheDefaultLanguage()
        {
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // Invariant culture and no language set leave the constructor to choose the
                // default. Clearing the private static fields "instance" and "defaultLanguage" by
                // reflection makes the next Instance access build a new Director, which must set
                // Language to English.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                SystemInfo.Instance.Language = null;
                foreach (var name in new[] { "instance", "defaultLanguage" })
                {
                    typeof(Director).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }

                Assert.NotNull(Director.Instance);
                Assert.Equal("English", SystemInfo.Instance.Language);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ToolGroupsHoldTheKeyboardTestAsGroupLoadReadsThem()
        {
            // Single asserts that there is exactly one group, holding exactly one tool; no system
            // tests may be offered.
            var group = Director.Instance.ToolGroups().Single();
            Assert.Equal("InputDevices", group.InvariantName);
            Assert.Equal(Director.Instance.GetLocalizedString("InputDevices"), group.LocalizedName);
            Assert.False(group.IsView);
            Assert.Equal("Keyboard Test", group.Tools.Single().ToolName);
            Assert.False(Director.Instance.HasSystemTests);
        }
    }
}
