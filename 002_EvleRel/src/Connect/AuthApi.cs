using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SolviRo.Account;
using SolviRo.Auth;

namespace EvleRel.Connect
{
    /// <summary>
    /// Sign-in (OAuth2 token endpoint) and account calls; the tokens are kept in Storage.
    /// </summary>
    public class AuthApi
    {
        /// <summary>
        /// One client serves every call. Each response is disposed after use, but the client lives
        /// as long as the process.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        public static AuthApi Instance { get; } = new AuthApi();

        public static class Settings
        {
            public static string ClientId { get; set; }
            public static string ClientSecret { get; set; }
        }

        /// <summary>
        /// False when the server refuses the user name or password.
        /// </summary>
        public Task<bool> Login(string username, string password)
        {
            // A non-success status gives false rather than an exception. Storage changes only on
            // success.
            return RequestTokens(username, new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = username,
                ["password"] = password
            });
        }

        public async Task RefreshTokens()
        {
            // Reuses the stored user name, so RequestTokens writes it back unchanged. Unlike
            // Login, a refusal throws instead of returning false.
            if (!await RequestTokens(Storage.Username, new Dictionary<string, string>
            {
                ["grant_type"] = "refresh_token",
                ["refresh_token"] = await Storage.GetRefreshToken()
            }))
            {
                throw new HttpRequestException("The refresh token was refused.");
            }
        }

        /// <summary>
        /// Blocks until both tokens are cleared, then drops the expiry and the user fields.
        /// </summary>
        public void Logout()
        {
            Storage.SetAccessToken(null).Wait();
            Storage.SetRefreshToken(null).Wait();
            Storage.ExpiresIn = null;
            Storage.Username = null;
            Storage.UserId = null;
        }

        /// <summary>
        /// 201 Created for a new account, 409 Conflict when the user exists.
        /// </summary>
        public async Task<HttpStatusCode> Register(string email, string password)
        {
            // ConfirmPassword is always the same password, so the server's confirmation check
            // cannot fail here.
            var model = new RegisterUserModel { UserName = email, Password = password, ConfirmPassword = password };
            using (var response = await Post("api/v1/Account/Register", model))
            {
                // Any status is returned, not only 201 or 409.
                return response.StatusCode;
            }
        }

        public Task<bool> ForgotPassword(string email)
        {
            return Succeeds(Post("api/v1/Account/ForgotPassword", new ForgotPasswordDto { Username = email }));
        }

        public Task<bool> TriggerMailConfirmation(string username)
        {
            // The body is the user name serialized as a JSON string, quotes included.
            return Succeeds(Post("api/v1/Account/RequestConfirmationEmail", username));
        }

        /// <summary>
        /// Writes the client id and secret into the caller's dictionary. On a non-success status
        /// Storage is left as it was. On success the tokens, expiry and user name are all replaced.
        /// </summary>
        private async Task<bool> RequestTokens(string username, Dictionary<string, string> grant)
        {
            grant["client_id"] = Settings.ClientId;
            grant["client_secret"] = Settings.ClientSecret;
            using (var response = await Http.PostAsync(ApiUrl.Get() + "connect/token", new FormUrlEncodedContent(grant)))
            {
                if (!response.IsSuccessStatusCode)
                    return false;

                var tokens = JsonConvert.DeserializeObject<AuthServerResponseModel>(await response.Content.ReadAsStringAsync());
                await Storage.SetAccessToken(tokens.access_token);
                await Storage.SetRefreshToken(tokens.refresh_token);
                Storage.ExpiresIn = tokens.expires_in;
                Storage.Username = username;
                return true;
            }
        }

        /// <summary>
        /// The path is appended to ApiUrl.Get() with no separator added.
        /// </summary>
        private static Task<HttpResponseMessage> Post(string path, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return Http.PostAsync(ApiUrl.Get() + path, content);
        }

        private static async Task<bool> Succeeds(Task<HttpResponseMessage> request)
        {
            using (var response = await request)
            {
                return response.IsSuccessStatusCode;
            }
        }
    }
}
