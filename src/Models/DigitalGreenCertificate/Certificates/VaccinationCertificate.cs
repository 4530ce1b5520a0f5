/*
 * Vaccination variant of CertificateBase whose VaccinationEntry list serializes under "v" after
 * the shared fields. ToJson indents the output and drops null properties.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DGCClient.Models.DigitalGreenCertificate.Certificates
{
    public class VaccinationCertificate
        : CertificateBase
    {
        [JsonProperty("v", Order = 4)]
        public List<VaccinationEntry> VaccinationEntry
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
