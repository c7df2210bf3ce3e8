/*
 * Builds one framework the way the program does: history with three log writers, settings, and the
 * Director's tools loaded. It then starts the web host on a free loopback port and keeps an
 * HttpClient aimed at it. Through the "web host" collection, one fixture serves every API test and
 * is disposed after the last one. The assembly turns off parallel test runs because the tests
 * share singletons, environment variables and the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Interfaces;
using Microsoft.AspNetCore.Hosting;
using SureCheck;
using ToolFrameworkPackage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelroLia.Tests
{
    /// <summary>
    /// Starts the web host as UserInterface's constructor, LoadTools and SetUpWebServer do, with
    /// the program's data kept in a temporary folder.
    /// </summary>
    public class WebHostFixture : IDisposable
    {
        public WebHostFixture()
        {
            // Must run first, so that the platform, history and settings created below take any
            // data path from the temporary folder.
            DataFolder.Use();
            SystemInfo.Instance.SetProjectInfo("02/18/2017", 14);
            Framework = new ToolFramework(new Platform(), Director.Instance, SystemInfo.Instance);
            // The query over the loader's dictionary is deferred, so it yields the tools present
            // whenever it is enumerated, including those loaded below.
            Framework.History = History.Create(Framework.Platform, SystemInfo.Instance, Framework, new List<ILogWriter>
            {
                new HTMLLogger(Framework.Platform, SystemInfo.Instance, SystemInfo.Instance, Framework.ToolLoader.ToolContextDictionary.Values.Select(s => s.Tool)),
                new CEEmentLogger(Framework.Platform, SystemInfo.Instance, SystemInfo.Instance, Framework.CSOSession),
                new CSVLogger(Framework.Platform, SystemInfo.Instance)
            });
            Settings = Settings.Create(Framework.Platform, Framework.CSOSession);
            // Waits for loading so that the host starts with the keyboard tool already present.
            Framework.ToolLoader.Load(Framework.Director.Tools).Wait();

            // Port 0 gets a free port from the system; stopping the listener frees that port for
            // the host to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var started = false;
            // Start returns the host and calls the callback once it is running; the assert fails
            // construction if the callback never ran.
            Host = Startup.Start($"http://127.0.0.1:{port}/index.html", Framework, new UserInterfaceDouble(), Director.Instance, Settings, () => started = true);
            Assert.True(started);
            // The trailing slash lets relative paths such as "api/version" resolve under the root.
            Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
        }

        public ToolFramework Framework { get; }

        public Settings Settings { get; }

        public IWebHost Host { get; }

        public HttpClient Client { get; }

        public ITool Keyboard
        {
            get { return Framework.Director.Tools.Single(); }
        }

        /// <summary>
        /// Blocks on the results, sends a body only when JSON is given, and fails the calling test
        /// on any non-success status, reporting the method, path, status and body. Otherwise it
        /// returns the body text.
        /// </summary>
        public string Send(HttpMethod method, string path, string json = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }

            var response = Client.SendAsync(request).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, $"{method} {path}: {(int)response.StatusCode} {text}");
            return text;
        }

        public string Get(string path)
        {
            return Send(HttpMethod.Get, path);
        }

        /// <summary>
        /// Waits until the framework's run has ended.
        /// </summary>
        public void WaitForRun()
        {
            // Polls up to 200 times, 50 ms apart, so about 10 seconds, before the assert fails.
            for (var i = 0; i < 200 && !Framework.ToolsCompletedExecution; i++)
            {
                Thread.Sleep(50);
            }

            Assert.True(Framework.ToolsCompletedExecution);
        }

        public void Dispose()
        {
            Client.Dispose();
            Host?.Dispose();
        }

    }

    /// <summary>
    /// Points the user's local application data at a new temporary folder, so that no run depends
    /// on an earlier one.
    /// </summary>
    public static class DataFolder
    {
        /// <summary>
        /// Static, so the folder is chosen once per test process; every use within the process
        /// shares it, and each process gets a new one.
        /// </summary>
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "WelroLia.Tests." + Guid.NewGuid().ToString("N"));

        public static void Use()
        {
            Directory.CreateDirectory(folder);
            // Both variables are set so the folder is used whichever one the runtime reads for
            // local application data.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            Environment.SetEnvironmentVariable("LOCALAPPDATA", folder);
        }
    }

    /// <summary>
    /// Stands in for the WPF UserInterface, which cannot load under Mono.
    /// </summary>
    public class UserInterfaceDouble : IUserInterface
    {
        /// <summary>
        /// Every member does nothing; the API tests only need an IUserInterface to pass to
        /// Startup.Start.
        /// </summary>
        public void IncreaseSize() { }

        public void DecreaseSize() { }

        public void FullScreen() { }

        public void RestoreDown() { }

        public void ShutDown() { }

        public void SetTextFlowDirection(TextFlowDirection textFlow) { }

        public void RedrawOverlay() { }
    }

    /// <summary>
    /// Binds WebHostFixture to the "web host" name, so xUnit creates one fixture for all classes in
    /// that collection.
    /// </summary>
    [CollectionDefinition("web host")]
    public class WebHostCollection : ICollectionFixture<WebHostFixture>
    {
    }
}
