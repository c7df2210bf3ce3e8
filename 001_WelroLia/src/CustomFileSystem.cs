using System;
using System.IO;
using System.Reflection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.FileProviders.Embedded;
using Microsoft.Extensions.Primitives;

namespace WelroLia
{
    /// <summary>
    /// CustomFileSystem
    /// </summary>
    public class CustomFileSystem : IFileProvider
    {
        /// <summary>
        /// Transforms asset path to embedded resource path
        /// </summary>
        /// <param name="path">A path to a resource asseccible by index.html.
        ///                     i.e '/scripts/libs/moment/min/moment.min.js' </param>
        /// <returns> Embedded resource path i.e '/Resources.scripts.libs.moment.min.moment.min.js' </returns>
        private string TransformPath(string path)
        {
            // A one-character path such as "/" has no directory part to transform and is handed to
            // the embedded provider unchanged.
            if (path.Length == 1)
            {
                return path;
            }

            string fileName = @Path.GetFileName(path);
            string directories = @Path.GetDirectoryName(path);

            //handles asp.net core files whose path starts with '/'
            //works on user-defined files
            const string Resources = "/Resources.";
            // A path already starting with "/Resources." only needs its separator restored. Any
            // other path gets the prefix, e.g. "/scripts/a.js" becomes "/Resources.scripts.a.js".
            string startswith = (path.StartsWith(Resources)) ? "/" : Resources;

            // Seems counter-intuitive to be replacing "-" and "@" with "_", but embedded
            // resource path can't have those characters, yet they exist as directory names.
            // So transform them to something that can at least read correctly without
            // the usual _ prefix. Then below we'll correct directories that use "_" as a
            // prefix.
            path = Path.Combine(directories.Replace("-", "_").Replace("@", "_"), fileName);
            // GetDirectoryName returns backslash-separated folders on Windows, so backslashes
            // become the dots used in manifest resource names.
            var transform = path.Replace("\\", ".");
            // Substring(1) drops the leading dot left by the root separator. Folder segments
            // starting with 1 or 4 get the underscore that resource names give digit-led names, e.g.
            // "/scripts/1x/a.js" becomes "/Resources.scripts._1x.a.js". The file name keeps its
            // dots and digits, as it does in resource names, e.g. "a.1.js". Other leading digits
            // are not mapped.
            return $@"{startswith}{transform.Substring(1, transform.Length - 1 - fileName.Length).Replace(".1", "._1").Replace(".4", "._4")}{fileName}";
        }

        /// <summary>
        /// Resolves the transformed names against the manifest resources of the assembly passed to
        /// the constructor.
        /// </summary>
        private EmbeddedFileProvider efp;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFileSystem"/> class.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        public CustomFileSystem(Assembly assembly)
        {
            efp = new EmbeddedFileProvider(assembly);
        }

        /// <summary>
        /// Gets information about the file at the specified path and whether the file exists.
        /// </summary>
        /// <param name="subpath">A path that identifies the file.</param>
        /// <returns>
        /// Information about the file or an <c>IFileInfo</c> such that
        /// <c>Exists</c> is <c>false</c> if the file is not found. This method never returns
        /// <c>null</c>.
        /// </returns>
        public IFileInfo GetFileInfo(string subpath)
        {
            // Every lookup goes through TransformPath, so subpath must be non-null.
            return efp.GetFileInfo(TransformPath(subpath));
        }

        /// <summary>
        /// Enumerate a directory at the specified path, if any exists.
        /// </summary>
        /// <param name="subpath">A path under the root directory</param>
        /// <returns>
        /// Contents of the directory or an <c>IDirectoryContents</c> such that
        /// <c>Exists</c> is <c>false</c> if the directory is not found. This method never returns
        /// <c>null</c>.
        /// </returns>
        public IDirectoryContents GetDirectoryContents(string subpath)
        {
            return efp.GetDirectoryContents(TransformPath(subpath));
        }

        /// <summary>
        /// Creates an <c>IChangeToken</c> for the specified <c>filter</c>.
        /// </summary>
        /// <param name="filter">Filter string used to determine what files or folders to monitor. Example: **/*.cs, *.*, subFolder/**/*.cshtml.</param>
        /// <returns>
        /// An <c>IChangeToken</c> that is notified when files change that match the <c>filter</c>.
        /// </returns>
        public IChangeToken Watch(string filter)
        {
            // The filter is passed through without TransformPath, unlike the lookups above.
            return efp.Watch(filter);
        }
    }
}
