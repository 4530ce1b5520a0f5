/*
 * Per-request extras for RestClient: a bearer token for the Authorization header and extra headers
 * added to that one request.
 */
using System.Collections.Generic;

namespace DGCClient.Clients
{
    public class ClientRequestContext
    {
        public string AccesToken
        {
            get;
            set;
        }

        public Dictionary<string, string> Headers
        {
            get;
            set;
        }
    }
}
