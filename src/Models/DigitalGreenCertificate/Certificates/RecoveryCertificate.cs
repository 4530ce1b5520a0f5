/*
 * Recovery variant of CertificateBase whose entries serialize under "r". ToJson writes indented
 * JSON and omits null values, so an unset entry list leaves "r" out entirely.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DGCClient.Models.DigitalGreenCertificate.Certificates
{
    public class RecoveryCertificate
        : CertificateBase
    {
        [JsonProperty("r", Order = 4)]
        public List<RecoveryEntry> RecoveryEntry
        {
            get;
            set;
        }

        public override string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
            });
        }
    }
}
