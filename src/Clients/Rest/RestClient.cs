/*
 * Wraps one HttpClient for JSON calls against a fixed base address. The constructor checks the
 * ClientContext and builds the client once. GetAsync and PostAsync then build a request, add the
 * optional bearer token and headers from a ClientRequestContext, and send it. A success body
 * becomes TResponse through Newtonsoft.Json, and any other status becomes an Exception whose
 * message is the response body. Dispose releases the HttpClient, after which calls on it throw.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DGCClient.Clients.Rest
{
    public sealed class RestClient
        : IDisposable
    {
        private HttpClient _client;
        private bool _disposed;

        public RestClient(Uri baseAddress)
            : this(new ClientContext { BaseAddress = baseAddress })
        {

        }

        /// <summary>
        /// Both checks run before any handler is created, so a null context or base address throws
        /// ArgumentException and no HttpClient is built.
        /// </summary>
        public RestClient(ClientContext context)
        {
            if (context == null)
                throw new ArgumentException("context could not be null", nameof(context));

            if (context.BaseAddress == null)
                throw new ArgumentException("base address could not be null", nameof(context.BaseAddress));

            _client = this.CreateHttpClient(context);
        }

        private HttpClient CreateHttpClient(ClientContext context)
        {
            // Timeout is used twice: as ReadWriteTimeout in milliseconds and, converted, as
            // HttpClient.Timeout. The default of 30000 therefore caps both a stalled read and the
            // whole call at 30 seconds. Redirects are not followed, so a 3xx reply reaches the
            // caller as a non-success status.
            var handler = new WebRequestHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                AllowAutoRedirect = false,
                Proxy = null,
                PreAuthenticate = false,
                ReadWriteTimeout = context.Timeout
            };

            _client = new HttpClient(handler) { BaseAddress = context.BaseAddress };
            _client.Timeout = TimeSpan.FromMilliseconds(context.Timeout);

            // Clearing first leaves application/json as the only Accept value.
            _client.DefaultRequestHeaders.Accept.Clear();

            _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // Without a configured UserAgent, the header falls back to the executing assembly's
            // name and version joined by a slash.
            if (!string.IsNullOrEmpty(context.UserAgent))
                _client.DefaultRequestHeaders.Add("User-Agent", context.UserAgent);
            else
                _client.DefaultRequestHeaders.Add("User-Agent", String.Format("{0}/{1}", Assembly.GetExecutingAssembly().GetName().Name, Assembly.GetExecutingAssembly().GetName().Version));

            // Asks for connections to stay open between calls instead of sending Connection:
            // close.
            _client.DefaultRequestHeaders.ConnectionClose = false;

            return _client;
        }

        public async Task<TResponse> GetAsync<TResponse>(string requestUri, ClientRequestContext context = null)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Get, requestUri);

                // A null context sends the request with only the client's default headers.
                if (context != null)
                {
                    if (!string.IsNullOrEmpty(context.AccesToken))
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", context.AccesToken);

                    if (context.Headers != null && context.Headers.Count > 0)
                    {
                        foreach (var item in context.Headers)
                        {
                            // Headers.Add throws for names that HttpClient treats as content
                            // headers, such as Content-Type, so those cannot be passed this way.
                            request.Headers.Add(item.Key, item.Value);
                        }
                    }
                }

                HttpResponseMessage response = await _client.SendAsync(request);

                // Only 2xx counts as success. The body is read as text and deserialized as
                // TResponse, and for any other status the raw body text becomes the exception
                // message.
                if (response.IsSuccessStatusCode)
                    return JsonConvert.DeserializeObject<TResponse>(await response.Content.ReadAsStringAsync());
                else
                    throw new Exception(await response.Content.ReadAsStringAsync());
            }
            catch
            {
                throw;
            }
        }

        public async Task<TResponse> PostAsync<TResponse>(string requestUri, HttpContent content, ClientRequestContext context = null)
        {
            try
            {
                // Same flow as GetAsync, with the caller's HttpContent as the body; content
                // headers such as Content-Type travel with that content.
                var request = new HttpRequestMessage(HttpMethod.Post, requestUri) { Content = content };

                if (context != null)
                {
                    if (!string.IsNullOrEmpty(context.AccesToken))
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", context.AccesToken);

                    if (context.Headers != null && context.Headers.Count > 0)
                    {
                        foreach (var item in context.Headers)
                        {
                            request.Headers.Add(item.Key, item.Value);
                        }
                    }
                }

                HttpResponseMessage response = await _client.SendAsync(request);

                if (response.IsSuccessStatusCode)
                    return JsonConvert.DeserializeObject<TResponse>(await response.Content.ReadAsStringAsync());
                else
                    throw new Exception(await response.Content.ReadAsStringAsync());
            }
            catch
            {
                throw;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the client; a second call finds _disposed set
            // and does nothing.
            if (!_disposed && disposing)
            {
                if (_client != null)
                    _client.Dispose();

                _disposed = true;
            }
        }
    }
}
