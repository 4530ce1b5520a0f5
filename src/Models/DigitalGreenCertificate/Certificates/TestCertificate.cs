/*
 * Test variant of CertificateBase whose entries serialize under "t". ToJson produces indented JSON
 * and leaves out null properties, including a null entry list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DGCClient.Models.DigitalGreenCertificate.Certificates
{
    public class TestCertificate
        : CertificateBase
    {
        [JsonProperty("t", Order = 4)]
        public List<TestEntry> TestEntry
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
