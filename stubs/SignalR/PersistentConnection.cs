// Stand-in for ASP.NET SignalR 2 (Microsoft.AspNet.SignalR.Core), which cannot be restored here.
// It serves a persistent connection over plain HTTP requests in the ASP.NET Core pipeline.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Microsoft.AspNet.SignalR
{
    /// <summary>
    /// The request that reached a connection.
    /// </summary>
    public interface IRequest
    {
        Uri Url { get; }
    }

    /// <summary>
    /// Keeps which connections belong to which groups.
    /// </summary>
    public class GroupManager
    {
        private readonly ConcurrentDictionary<string, HashSet<string>> groups = new ConcurrentDictionary<string, HashSet<string>>();

        /// <summary>
        /// Adds the connection to the group.
        /// </summary>
        public Task Add(string connectionId, string groupName)
        {
            var members = groups.GetOrAdd(groupName, name => new HashSet<string>());
            lock (members)
            {
                members.Add(connectionId);
            }

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A connection that clients open, send text to and close.
    /// </summary>
    public abstract class PersistentConnection
    {
        public GroupManager Groups { get; } = new GroupManager();

        protected virtual Task OnConnected(IRequest request, string connectionId)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnReceived(IRequest request, string connectionId, string data)
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnDisconnected(IRequest request, string connectionId, bool stopCalled)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Answers connect, send and abort under the connection's path.
        /// </summary>
        internal async Task ProcessRequest(HttpContext context)
        {
            var request = new Request(context.Request);
            var connectionId = context.Request.Query["connectionId"].ToString();
            switch (context.Request.Path.Value.Trim('/'))
            {
                case "connect":
                    connectionId = Guid.NewGuid().ToString();
                    await OnConnected(request, connectionId);
                    await context.Response.WriteAsync(connectionId);
                    break;
                case "send" when connectionId != "":
                    string data;
                    using (var reader = new StreamReader(context.Request.Body))
                    {
                        data = await reader.ReadToEndAsync();
                    }

                    await OnReceived(request, connectionId, data);
                    break;
                case "abort" when connectionId != "":
                    await OnDisconnected(request, connectionId, true);
                    break;
                default:
                    context.Response.StatusCode = StatusCodes.Status400BadRequest;
                    break;
            }
        }

        private class Request : IRequest
        {
            public Request(HttpRequest request)
            {
                Url = new Uri($"{request.Scheme}://{request.Host}{request.PathBase}{request.Path}{request.QueryString}");
            }

            public Uri Url { get; }
        }
    }

    /// <summary>
    /// Maps a persistent connection into the ASP.NET Core pipeline.
    /// </summary>
    public static class PersistentConnectionExtensions
    {
        /// <summary>
        /// Serves one connection of type T at the path.
        /// </summary>
        public static IApplicationBuilder MapSignalR<T>(this IApplicationBuilder app, string path) where T : PersistentConnection, new()
        {
            var connection = new T();
            return app.Map(path, branch => branch.Run(connection.ProcessRequest));
        }
    }
}
