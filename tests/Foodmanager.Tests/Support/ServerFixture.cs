using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Foodmanager.Server;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using SolviRo.Account;
using SolviRo.Auth;
using Xunit;

namespace Foodmanager.Tests.Support
{
    /// <summary>
    /// Runs stubs/Server on a free 127.0.0.1 port and points the app at it through FOODMANAGER_API_URL.
    /// </summary>
    public class ServerFixture : IAsyncLifetime
    {
        /// <summary>
        /// Meets every register password rule, so registration succeeds.
        /// </summary>
        public const string Password = "Secret#123";

        public WebApplication App { get; private set; }

        /// <summary>http://127.0.0.1:{port}/</summary>
        public string BaseUrl { get; private set; }

        public async Task InitializeAsync()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped only so the server
            // can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = $"http://127.0.0.1:{port}/";
            App = ServerApp.Build(new[] { "--urls", $"http://127.0.0.1:{port}" });
            await App.StartAsync();
            // Set only after the server has started, so the app is never pointed at a port that is
            // not yet listening.
            Environment.SetEnvironmentVariable("FOODMANAGER_API_URL", BaseUrl);
        }

        public async Task DisposeAsync()
        {
            // Stopped before disposal so requests still in flight can finish.
            await App.StopAsync();
            await App.DisposeAsync();
        }

        /// <summary>
        /// Registers a new user (a fresh address unless one is given) and returns its access token.
        /// </summary>
        public async Task<string> RegisterAndGetToken(string userName = null)
        {
            // A fresh address per call keeps registrations from colliding with users created by
            // other tests.
            userName = userName ?? Guid.NewGuid().ToString("N") + "@example.com";
            using (var http = new HttpClient { BaseAddress = new Uri(BaseUrl) })
            {
                var user = new RegisterUserModel { UserName = userName, Password = Password, ConfirmPassword = Password };
                var json = new StringContent(JsonConvert.SerializeObject(user), Encoding.UTF8, "application/json");
                (await http.PostAsync("api/v1/Account/Register", json)).EnsureSuccessStatusCode();
                // Password grant against the token endpoint, which expects a form-encoded body
                // with the client credentials.
                var token = await http.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["grant_type"] = "password",
                    ["username"] = userName,
                    ["password"] = Password,
                    ["client_id"] = "FoodManagerAndroidClient",
                    ["client_secret"] = "YOUR_SHARED_SECRET"
                }));
                token.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<AuthServerResponseModel>(await token.Content.ReadAsStringAsync()).access_token;
            }
        }
    }
}
