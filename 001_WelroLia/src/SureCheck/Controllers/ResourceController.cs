/*
 * Serves a GET endpoint at api/Resource that returns the sorted names of every entry in the root
 * of the injected file provider.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.FileProviders;

namespace SureCheck.Controllers
{
    [Route("api/[controller]")]
    public class ResourceController : Controller
    {
        private readonly IFileProvider fileProvider;

        public ResourceController(IFileProvider fileProvider)
        {
            this.fileProvider = fileProvider;
        }

        [HttpGet]
        public System.Collections.Generic.IEnumerable<string> Get()
        {
            // The query is deferred, so the directory is read when the response is serialized;
            // OrderBy uses the default culture-sensitive string comparison.
            var files = fileProvider.GetDirectoryContents("/").Select(f => f.Name).OrderBy(s => s);
            return files;
        }
    }
}
