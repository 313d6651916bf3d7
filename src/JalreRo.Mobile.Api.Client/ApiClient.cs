/*
 * Implements client interfaces at run time. Create builds a DispatchProxy for interface T that
 * holds the configuration, and Invoke hands each interface call to SendAsync, typed by the Task's
 * result. SendAsync builds a POST from the method name and arguments, sends it on one shared
 * HttpClient and reads the JSON reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client.Interfaces;
using Newtonsoft.Json;

namespace JalreRo.Mobile.Api.Client
{
    /// <summary>
    /// Serves every I*ApiClient interface: a call to {Area}_{Action}Async is sent as POST {BaseUrl}/api/{Area}/{Action},
    /// its parameters in the query string, its body as JSON, its api_version as the api-version header.
    /// </summary>
    public class ApiClient : DispatchProxy
    {
        /// <summary>
        /// Shared by every proxy; per-call headers go on the request message, never on this client.
        /// </summary>
        static readonly HttpClient HttpClient = new HttpClient();
        static readonly MethodInfo SendMethod = typeof(ApiClient).GetMethod(nameof(SendAsync), BindingFlags.NonPublic | BindingFlags.Instance);

        IApiConfigurationService _configuration;

        /// <summary>
        /// The cast through object reaches the proxy's ApiClient instance; the configuration must
        /// be set before the first call.
        /// </summary>
        public static T Create<T>(IApiConfigurationService configuration)
        {
            var client = Create<T, ApiClient>();
            ((ApiClient)(object)client)._configuration = configuration;
            return client;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            var returnType = targetMethod.ReturnType;
            // For Task<X> the result type is X; a plain Task gets object, and the Task<object>
            // that SendAsync returns still satisfies it.
            var resultType = returnType.IsGenericType ? returnType.GetGenericArguments()[0] : typeof(object);
            return SendMethod.MakeGenericMethod(resultType).Invoke(this, new object[] { targetMethod, args });
        }

        async Task<T> SendAsync<T>(MethodInfo method, object[] args)
        {
            // Example: CompanyLocationScheduledLoads_GetSchedulerLoadsAsync drops Async and turns
            // its underscore into a slash, giving CompanyLocationScheduledLoads/GetSchedulerLoads.
            var route = method.Name.Substring(0, method.Name.Length - "Async".Length).Replace('_', '/');
            var query = new List<string>();
            string body = null;
            string apiVersion = null;
            var cancellationToken = CancellationToken.None;
            var parameters = method.GetParameters();

            for (var i = 0; i < parameters.Length; i++)
            {
                var name = parameters[i].Name;
                if (name == "body")
                    body = JsonConvert.SerializeObject(args[i]);
                else if (name == "api_version")
                    apiVersion = (string)args[i];
                else if (name == "cancellationToken")
                    cancellationToken = (CancellationToken)args[i];
                else
                {
                    // A non-string sequence adds one pair per element, so ids [1, 2] gives
                    // ids=1&ids=2; null values and null elements are skipped.
                    var values = args[i] is IEnumerable list && !(args[i] is string) ? list.Cast<object>() : new[] { args[i] };
                    query.AddRange(values.Where(v => v != null).Select(v => name + "=" + Uri.EscapeDataString(FormatValue(v))));
                }
            }

            // The trailing slash is trimmed so that exactly one slash precedes api; with no query
            // items there is no question mark.
            var url = _configuration.BaseUrl.TrimEnd('/') + "/api/" + route + (query.Count > 0 ? "?" + string.Join("&", query) : "");
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                request.Content = new StringContent(body ?? "", Encoding.UTF8, "application/json");
                if (apiVersion != null)
                    request.Headers.Add("api-version", apiVersion);

                // With no provider, or no access token, the request goes out without an
                // Authorization header.
                var token = _configuration.AuthTokenProvider == null ? null : await _configuration.AuthTokenProvider.GetTokenAsync(cancellationToken).ConfigureAwait(false);
                if (token?.AccessToken != null)
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);

                using (var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The body is read first so that ApiException can carry it; a 401 runs the
                    // expired-token handler and still throws.
                    if (response.StatusCode == HttpStatusCode.Unauthorized && _configuration.TokenExpiredHandlerService != null)
                        await _configuration.TokenExpiredHandlerService.OnTokenExpiredAsync(cancellationToken).ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                        throw new ApiException("The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").", (int)response.StatusCode, text, null);

                    // An empty reply gives default(T), which is null for reference types.
                    return string.IsNullOrEmpty(text) ? default(T) : JsonConvert.DeserializeObject<T>(text);
                }
            }
        }

        /// <summary>
        /// Invariant culture keeps query text independent of the device locale: dates use the
        /// round-trip ISO 8601 format and booleans are lowercase.
        /// </summary>
        static string FormatValue(object value)
        {
            switch (value)
            {
                case DateTimeOffset date:
                    return date.ToString("o", CultureInfo.InvariantCulture);
                case bool flag:
                    return flag ? "true" : "false";
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
