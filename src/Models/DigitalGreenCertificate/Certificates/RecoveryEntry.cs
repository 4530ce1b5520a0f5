using DGCClient.Converters.Json;
using Newtonsoft.Json;
using System;

namespace DGCClient.Models.DigitalGreenCertificate.Certificates
{
    /// <summary>
    /// Dates are nullable, so ToJson drops the unset ones; set dates are written as yyyy-MM-dd.
    /// </summary>
    public class RecoveryEntry
    {
        /// <summary>
        /// Certificate identifier
        /// </summary>
        [JsonProperty("id")]
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// disease or agent targeted
        /// </summary>
        [JsonProperty("tg")]
        public string Disease
        {
            get;
            set;
        }

        /// <summary>
        /// Date of the first positive test result
        /// </summary>
        [JsonProperty("fr")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? FirstPositiveTest
        {
            get;
            set;
        }

        /// <summary>
        /// Certificate valid from (the receiver can travel, …)
        /// </summary>
        [JsonProperty("df")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? ValidFrom
        {
            get;
            set;
        }

        /// <summary>
        /// Certificate valid until
        /// </summary>
        [JsonProperty("du")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? ValidUntil
        {
            get;
            set;
        }
    }
}
