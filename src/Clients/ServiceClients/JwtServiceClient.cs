/*
 * Obtains a token string from the service's oauth/token endpoint without sending a bearer token.
 * The client id and name are serialized to JSON and encrypted by AES256Manager with a fresh random
 * 32-byte key passed as Base64. The result is posted as JSON, and the server reply is deserialized
 * as a string.
 */
using DGCClient.Cryptography;
using DGCClient.Extensions;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace DGCClient.Clients.ServiceClients
{
    public class JwtServiceClient
        : ServiceClient
    {
        public JwtServiceClient(string baseAddress) 
            : base(baseAddress) { }

        public JwtServiceClient(ClientContext context) 
            : base(context) { }

        public async Task<string> GetJwtToken(string clientId, string clientName)
        {
            if (String.IsNullOrEmpty(clientId))
                throw new ArgumentException("'clientId' cannot be null or empty.", nameof(clientId));
            if (String.IsNullOrEmpty(clientName))
                throw new ArgumentException("'clientName' cannot be null or empty.", nameof(clientName));

            try
            {
                var key = CryptographyUtilsManager.RandomNumberBytes(32);

                var data = new { clientId = clientId, clientName = clientName };

                var cipher = AES256Manager.Encrypt(JsonConvert.SerializeObject(data),
                    Convert.ToBase64String(key));

                var content = new StringContent(JsonConvert.SerializeObject(cipher), Encoding.UTF8, "application/json");

                _headers["X-DateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                _headers["X-Action"] = "GetJwtToken";
                // The transaction id is the hex text of the same 32 bytes used as the encryption
                // key, so each request gets a new id tied to its key.
                _headers["X-Transaction-Id"] = key.ToHexString();

                // No AccesToken is set, so no Authorization header is sent.
                return await _restClient.PostAsync<string>("/oauth/token", content,
                    new ClientRequestContext
                    {
                        Headers = _headers,
                    });
            }
            catch
            {
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
