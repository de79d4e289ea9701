/*
 * Registers a waiter device: it records the trimmed id through OperationsController, then joins
 * the caller's connection to a SignalR group with that same id.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using ZalmeTro.Controllers;

namespace ZalmeTro.Hubs
{
    public class WaiterHub : Hub
    {
        public async Task Register(string deviceId)
        {
            // Null, empty or whitespace-only ids return at once, so nothing is recorded and no
            // group is joined.
            if (string.IsNullOrWhiteSpace(deviceId))
            {
                return;
            }

            OperationsController.WaiterRegisterDevice(deviceId.Trim());
            await Groups.AddToGroupAsync(Context.ConnectionId, deviceId.Trim());
        }
    }
}
