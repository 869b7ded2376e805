/*
 * Plain data holder for a token reply: access and refresh tokens, token type, expires_in lifetime
 * and audience.
 */
namespace SolviRo.Auth
{
    public class AuthServerResponseModel
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string refresh_token { get; set; }
        public string audience { get; set; }
    }
}
