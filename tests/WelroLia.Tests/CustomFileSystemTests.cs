/*
 * Checks how CustomFileSystem maps request paths onto the embedded resources of an assembly:
 * different spellings of one path, a path that misses, and the root listing.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace WelroLia.Tests
{
    /// <summary>
    /// CustomFileSystem's path rules, against a resource of this assembly embedded as
    /// "Resources.scripts.my_lib.lib.1.js", the name the build gives Resources/scripts/my-lib/lib.1.js.
    /// </summary>
    public class CustomFileSystemTests
    {
        /// <summary>
        /// Built over the test assembly itself, so the embedded resource is known.
        /// </summary>
        private readonly CustomFileSystem files = new CustomFileSystem(typeof(CustomFileSystemTests).Assembly);

        /// <summary>
        /// The folder path written with '-' or '@', and the full resource name itself, must all
        /// reach the same resource.
        /// </summary>
        [Theory]
        [InlineData("/scripts/my-lib/lib.1.js")]
        [InlineData("/scripts/my@lib/lib.1.js")]
        [InlineData("/Resources.scripts.my_lib.lib.1.js")]
        public void PathsReachTheEmbeddedResource(string path)
        {
            var file = files.GetFileInfo(path);
            Assert.True(file.Exists);
            using (var reader = new StreamReader(file.CreateReadStream()))
            {
                Assert.Equal("var lib = 1;", reader.ReadToEnd().Trim());
            }
        }

        [Fact]
        public void UnknownPathIsNotFound()
        {
            // Dropping the folder part must not match.
            Assert.False(files.GetFileInfo("/scripts/lib.1.js").Exists);
        }

        [Fact]
        public void RootListsTheResources()
        {
            // The root lists resources by their full embedded names.
            Assert.Contains("Resources.scripts.my_lib.lib.1.js", files.GetDirectoryContents("/").Select(f => f.Name));
        }
    }
}
