/*
 * Runs a SignalR persistent connection whose connect and disconnect steps defer to the base class;
 * received messages drive group membership.
 */
using Microsoft.AspNet.SignalR;
using System.Threading.Tasks;

namespace WelroLia
{
    public class SignalRPersistentConnection: PersistentConnection
    {
        protected override Task OnConnected(IRequest request, string connectionId)
        {
            var url = request.Url;

            return base.OnConnected(request, connectionId);
        }

        protected override Task OnDisconnected(IRequest request, string connectionId, bool stopCalled)
        {
            return base.OnDisconnected(request, connectionId, stopCalled);
        }

        /// <summary>
        /// Each received message names a group to join; several messages join several groups.
        /// </summary>
        protected override Task OnReceived(IRequest request, string connectionId, string key)
        {
            return Groups.Add(connectionId, key);
        }
    }
}
