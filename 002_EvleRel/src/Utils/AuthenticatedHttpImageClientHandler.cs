/*
 * Adds a bearer token to each request sent through this handler, reading the token from a delegate
 * on every send.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace EvleRel.Utils
{
    public class AuthenticatedHttpImageClientHandler : HttpClientHandler
    {
        private readonly Func<string> _getToken;

        public AuthenticatedHttpImageClientHandler(Func<string> getToken)
        {
            _getToken = getToken ?? throw new ArgumentNullException(nameof(getToken));
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The delegate runs per request, so a token replaced after construction is used by
            // later requests.
            request.Headers.Add("Authorization", "Bearer " + _getToken());
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
