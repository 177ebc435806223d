/*
 * Keeps one SignalR connection to the cart hub, whose URL is the API base with "/api/" replaced by
 * "/cartHub". After the connection closes it waits a random delay and starts again.
 * StartConnection only starts a disconnected connection, and SendOrderCompleted calls the hub
 * method "OnCompletedOrder" with the order uuid and document id.
 */
using Microsoft.AspNetCore.SignalR.Client;

namespace Kiosko.Services.SignalR
{
    public class SignalRService
    {
        private static readonly string apiUrl = Environment.GetEnvironmentVariable("KIOSKO_API_URL") ?? "https://api.kiosk.example/api/";
        private HubConnection _hubConnection;

        public SignalRService()
        {
            _hubConnection = new HubConnectionBuilder()
                .WithUrl(apiUrl.Replace("/api/","/cartHub"))
                .Build();

            _hubConnection.Closed += async (error) =>
            {
                // Random.Next(0, 5) yields 0 to 4, so the wait before reconnecting is 0, 1000,
                // 2000, 3000 or 4000 ms.
                await Task.Delay(new Random().Next(0, 5) * 1000);
                await _hubConnection.StartAsync();
            };
        }
        /// <summary>
        /// Starts the connection once; a call while it is already started does nothing.
        /// </summary>
        public async Task StartConnection()
        {
            if (_hubConnection.State == HubConnectionState.Disconnected)
                await _hubConnection.StartAsync();
        }
        public async Task SendOrderCompleted(string uuid, int idDoc)
        {
            await _hubConnection.InvokeAsync("OnCompletedOrder", uuid, idDoc);
        }
    }
}
