/*
 * Shared JSON shape of the certificate types: a fixed version, a PersonName and a date of birth.
 * These serialize with Order 1 to 3, so each subclass's entry list, with Order 4, follows them.
 */
using DGCClient.Converters.Json;
using Newtonsoft.Json;
using System;

namespace DGCClient.Models.DigitalGreenCertificate.Certificates
{
    public abstract class CertificateBase
    {
        [JsonProperty("ver", Order = 1)]
        public string Version
        {
            // Read-only and constant, so every serialized certificate carries ver as 1.3.0.
            get { return "1.3.0"; }
        }

        [JsonProperty("nam", Order = 2)]
        public PersonName PersonName
        {
            get;
            set;
        }

        [JsonProperty("dob", Order = 3)]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime DateOfBirth
        {
            get;
            set;
        }

        public abstract string ToJson();
    }

    public class PersonName
    {
        [JsonProperty("fn")]
        public string FamilyName
        {
            get;
            set;
        }

        [JsonProperty("gn")]
        public string GivenName
        {
            get;
            set;
        }
    }
}
