using System;
using Interfaces;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using ToolFrameworkPackage;
using WelroLia;

namespace SureCheck
{
    /// <summary>
    /// Hosts the web API and the page that the program's window shows.
    /// </summary>
    public class Startup
    {
        /// <summary>
        /// Starts the web host on the scheme, host and port of the page's address and calls onStart.
        /// </summary>
        /// <param name="url">The page's whole address, e.g. http://127.0.0.1:8080/index.html.</param>
        /// <returns>The started host, or null when the server cannot start.</returns>
        public static IWebHost Start(string url, IToolFramework framework, IUserInterface userInterface, ISureCheckDirector director, Settings settings, Action onStart)
        {
            var files = new CustomFileSystem(typeof(Startup).Assembly);
            var host = new WebHostBuilder()
                .UseKestrel()
                .UseUrls(new Uri(url).GetLeftPart(UriPartial.Authority))
                .ConfigureServices(services =>
                {
                    services.AddSingleton(framework);
                    services.AddSingleton(userInterface);
                    services.AddSingleton(director);
                    services.AddSingleton(settings);
                    services.AddSingleton<ISystemInfo>(SystemInfo.Instance);
                    services.AddSingleton<ILocalizeContext>(SystemInfo.Instance);
                    services.AddSingleton<IFileProvider>(files);
                    // Only this assembly's controllers: the entry assembly holds the WPF windows.
                    services.AddMvc().ConfigureApplicationPartManager(parts =>
                    {
                        parts.ApplicationParts.Clear();
                        parts.ApplicationParts.Add(new AssemblyPart(typeof(Startup).Assembly));
                    });
                })
                .Configure(app =>
                {
                    // The page answers "/" and every path under /restart/ too.
                    app.Use((context, next) =>
                    {
                        if (context.Request.Path == "/" || context.Request.Path.StartsWithSegments("/restart"))
                        {
                            context.Request.Path = "/index.html";
                        }

                        return next();
                    });
                    app.UseStaticFiles(new StaticFileOptions { FileProvider = files });
                    app.MapSignalR<SignalRPersistentConnection>("/signalr");
                    app.UseMvc();
                })
                .Build();
            try
            {
                host.Start();
            }
            catch (Exception)
            {
                host.Dispose();
                return null;
            }

            onStart();
            return host;
        }
    }
}
