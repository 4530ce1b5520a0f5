/*
 * Reply from the certificate endpoints. Newtonsoft throws if PdfBytes or TransactionId is missing,
 * and reads PdfBytes from a Base64 string.
 */
using Newtonsoft.Json;

namespace DGCClient.Models.DigitalGreenCertificate
{
    public class DigitalGreenCertificateResponse
    {
        [JsonProperty(Required = Required.Always)]
        public byte[] PdfBytes
        {
            get;
            set;
        }

        [JsonProperty(Required = Required.Always)]
        public string TransactionId
        {
            get;
            set;
        }
    }
}
