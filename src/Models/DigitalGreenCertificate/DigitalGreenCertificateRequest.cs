/*
 * Body posted to the certificate endpoints. Required.Always makes Newtonsoft throw when
 * Certificate is null on writing or missing on reading, and DCCType is written as its enum name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DGCClient.Models.DigitalGreenCertificate
{
    public class DigitalGreenCertificateRequest
    {
        [JsonProperty(Required = Required.Always)]
        public string Certificate
        {
            get;
            set;
        }


        /// <summary>
        /// The DCC type.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(Required = Required.Always)]
        public DCCType DCCType
        {
            get;
            set;
        }
    }
}
