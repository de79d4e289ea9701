/*
 * Joins a guest's SignalR connection to the group named after one order, so order 42 gives group
 * order-42; ids of zero or below are ignored without an error.
 */
using Microsoft.AspNetCore.SignalR;
using System.Threading.Tasks;

namespace ZalmeTro.Hubs
{
    public sealed class GuestHub : Hub
    {
        public Task RegisterOrder(int orderId)
        {
            if (orderId <= 0)
                return Task.CompletedTask;

            return Groups.AddToGroupAsync(Context.ConnectionId, $"order-{orderId}");
        }
    }
}
