/*
 * Requests a certificate from the service by posting a DigitalGreenCertificateRequest as JSON with
 * a bearer token. Both methods check their arguments, refresh three tracking headers in the
 * _headers dictionary inherited from ServiceClient, and post through the inherited RestClient.
 * That client returns the parsed DigitalGreenCertificateResponse or throws with the server's error
 * body. The methods differ only in endpoint, X-Action value and whether a DCCType is sent.
 */
using DGCClient.Cryptography;
using DGCClient.Extensions;
using DGCClient.Models.DigitalGreenCertificate;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DGCClient.Clients.ServiceClients
{
    public class CertificateServiceClient
        : ServiceClient
    {
        public CertificateServiceClient(string baseAddress) 
            : base(baseAddress) { }

        public CertificateServiceClient(ClientContext context) 
            : base(context) { }

        public async Task<DigitalGreenCertificateResponse> GetCertificate(string token, string certificate, DCCType type)
        {
            if (String.IsNullOrEmpty(token))
                throw new ArgumentException("token is null or empty", nameof(token));

            if (String.IsNullOrEmpty(certificate))
                throw new ArgumentException("certificate is null or empty", nameof(certificate));

            // Unset is refused here, so this endpoint receives a concrete type.
            if (type == DCCType.Unset)
                throw new ArgumentException("type is not set", nameof(type));

            try
            {
                var data = new DigitalGreenCertificateRequest()
                {
                    Certificate = certificate,
                    DCCType = type,
                };

                StringContent content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

                // These entries overwrite the values left in _headers by the constructor or an
                // earlier call. The same dictionary object is handed to RestClient, which adds
                // each entry to the request. X-DateTime is local time with milliseconds, and
                // X-Transaction-Id is the hex text of 32 fresh random bytes, so each call carries
                // a new id.
                _headers["X-DateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                _headers["X-Action"] = "GetCertificate";
                _headers["X-Transaction-Id"] = CryptographyUtilsManager.RandomNumberBytes(32).ToHexString();

                return await _restClient.PostAsync<DigitalGreenCertificateResponse>("/api/certify/v2/issue", content,
                    new ClientRequestContext
                    {
                        AccesToken = token,
                        Headers = _headers,
                    });
            }
            catch
            {
                throw;
            }
        }

        public async Task<DigitalGreenCertificateResponse> GetCertificateTest(string token, string certificate)
        {
            if (String.IsNullOrEmpty(token))
                throw new ArgumentException("token is null or empty", nameof(token));

            if (String.IsNullOrEmpty(certificate))
                throw new ArgumentException("certificate is null or empty", nameof(certificate));

            try
            {
                // DCCType is neither set nor checked here, so it is serialized with the enum's
                // default value.
                var data = new DigitalGreenCertificateRequest()
                {
                    Certificate = certificate
                };

                StringContent content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

                _headers["X-DateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                _headers["X-Action"] = "GetCertificateTest";
                _headers["X-Transaction-Id"] = CryptographyUtilsManager.RandomNumberBytes(32).ToHexString();

                return await _restClient.PostAsync<DigitalGreenCertificateResponse>("/api/certify/v2/issuetest", content,
                    new ClientRequestContext
                    {
                        AccesToken = token,
                        Headers = _headers,
                    });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adds nothing to the base disposal; ServiceClient releases the RestClient.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
