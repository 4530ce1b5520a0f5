/*
 * Base for the service clients: it owns one RestClient and a header dictionary that subclasses
 * rewrite and pass along on every call. Disposing it disposes the RestClient.
 */
using DGCClient.Clients.Rest;
using System;
using System.Collections.Generic;

namespace DGCClient.Clients.ServiceClients
{
    public abstract class ServiceClient
        : IDisposable
    {
        protected readonly RestClient _restClient;
        protected readonly Dictionary<string, string> _headers;
        private bool _disposed;

        /// <summary>
        /// new Uri throws for a null or malformed address before any RestClient exists.
        /// </summary>
        public ServiceClient(string baseAddress)
            : this(new ClientContext { BaseAddress = new Uri(baseAddress) })
        {

        }

        public ServiceClient(ClientContext context)
        {
            _restClient = new RestClient(context);
            _headers = new Dictionary<string, string>()
            {
                { "X-DateTime",  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") }
            };
        }

        /// <summary>
        /// Passes false, which the check in Dispose(bool) turns into a no-op; only Dispose()
        /// releases the RestClient.
        /// </summary>
        ~ServiceClient()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed && disposing)
            {
                if (_restClient != null)
                    _restClient.Dispose();

                _disposed = true;
            }
        }
    }
}
