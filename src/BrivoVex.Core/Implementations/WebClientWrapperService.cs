/*
 * Downloads the body at a URL synchronously as a byte array. It adds a bearer header when the
 * token provider returns an access token. One static HttpClient is shared by every instance.
 */
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class WebClientWrapperService : IWebClientWrapperService
    {
        private static readonly HttpClient HttpClient = new HttpClient();
        private readonly IAuthTokenProviderService _authTokenProvider;

        public WebClientWrapperService(IAuthTokenProviderService authTokenProvider)
        {
            _authTokenProvider = authTokenProvider;
        }

        public byte[] DownloadData(string url)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            // The method blocks on the async token lookup so that it can stay synchronous.
            var token = _authTokenProvider.GetTokenAsync(default).GetAwaiter().GetResult();
            if (token?.AccessToken != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            }

            using (var response = HttpClient.Send(request))
            using (var bytes = new MemoryStream())
            {
                // A non-success status throws HttpRequestException before any bytes are read.
                response.EnsureSuccessStatusCode();
                response.Content.ReadAsStream().CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
