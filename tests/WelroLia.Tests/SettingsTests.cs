/*
 * Checks Settings.Create against a PlatformDouble whose data lies in a new temporary folder. xUnit
 * builds a new class instance for each test, so each test gets its own folder, which Dispose
 * deletes along with any settings file written into it. The cases are: no file gives the defaults;
 * a saved file is read, except for RepairMode; unparsable or null content gives the defaults; and
 * the program name turns on repair mode.
 */
using System;
using System.IO;
using ToolFrameworkPackage;
using Xunit;

namespace WelroLia.Tests
{
    /// <summary>
    /// Settings.Create: defaults, a saved file, a broken file and repair mode.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private readonly PlatformDouble platform = new PlatformDouble("WelroLia");

        public void Dispose()
        {
            Directory.Delete(platform.AppDataPath, true);
        }

        [Fact]
        public void WithoutAFileTheDefaultsServe()
        {
            var settings = Settings.Create(platform, "cso1");
            // The file is named after the CSO session, "cso1.settings.json", inside the platform's
            // data folder.
            Assert.Equal(Path.Combine(platform.AppDataPath, "cso1.settings.json"), settings.FileName);
            Assert.Equal(new[] { "tools" }, settings.SearchPaths);
            Assert.Equal(1024, settings.WindowWidth);
            Assert.False(settings.RepairMode);
        }

        [Fact]
        public void ASavedFileIsRead()
        {
            // RepairMode is saved as true but read back as false, so Create does not take it from
            // the file.
            var saved = new Settings(platform, "cso1") { WindowWidth = 1600, RepairMode = true };
            File.WriteAllText(saved.FileName, Newtonsoft.Json.JsonConvert.SerializeObject(saved));
            var settings = Settings.Create(platform, "cso1");
            Assert.Equal(1600, settings.WindowWidth);
            Assert.False(settings.RepairMode);
        }

        /// <summary>
        /// Both content that does not parse and JSON null fall back to the default width of 1024.
        /// </summary>
        [Theory]
        [InlineData("{ not json")]
        [InlineData("null")]
        public void ABrokenFileGivesTheDefaults(string content)
        {
            File.WriteAllText(new Settings(platform, "cso1").FileName, content);
            Assert.Equal(1024, Settings.Create(platform, "cso1").WindowWidth);
        }

        [Fact]
        public void RepairModeFollowsTheProgramName()
        {
            var repair = new PlatformDouble("WelroLiaRepair");
            try
            {
                // A program named "WelroLiaRepair" gives repair mode, even with a null session.
                Assert.True(Settings.Create(repair, null).RepairMode);
            }
            finally
            {
                Directory.Delete(repair.AppDataPath, true);
            }
        }

        /// <summary>
        /// A program of the given name whose data lies in a new temporary folder.
        /// </summary>
        private class PlatformDouble : IPlatform
        {
            private readonly string name;

            public PlatformDouble(string name)
            {
                this.name = name;
                // Format "N" gives 32 hex digits without hyphens, so each double gets a new,
                // unique folder.
                AppDataPath = Path.Combine(Path.GetTempPath(), "WelroLia.Tests." + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(AppDataPath);
            }

            public string AppDataPath { get; }

            public string GetProgramName()
            {
                return name;
            }
        }
    }
}
