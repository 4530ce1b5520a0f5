using DGCClient.Converters.Json;
using Newtonsoft.Json;
using System;

namespace DGCClient.Models.DigitalGreenCertificate.Certificates
{
    /// <summary>
    /// Both timestamps are non-nullable DateTimeOffset values, so ToJson writes them even when
    /// unset.
    /// </summary>
    public class TestEntry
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
        /// type of test (PCR, Antigen, ... )
        /// </summary>
        [JsonProperty("tt")]
        public string TestType
        {
            get;
            set;
        }

        /// <summary>
        /// NAA test name
        /// </summary>
        [JsonProperty("nm")]
        public string TestName
        {
            get;
            set;
        }

        /// <summary>
        /// test sample collection date time
        /// </summary>
        [JsonProperty("sc")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd'T'HH:mm:sszzz")]
        public DateTimeOffset SampleCollectionDateTime
        {
            // zzz keeps the UTC offset, for example +02:00.
            get;
            set;
        }

        /// <summary>
        /// result of test date time
        /// </summary>
        [JsonProperty("dr")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd'T'HH:mm:sszzz")]
        public DateTimeOffset TestResultDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// test result
        /// </summary>
        [JsonProperty("tr")]
        public string TestResult
        {
            get;
            set;
        }

        /// <summary>
        /// testing center
        /// </summary>
        [JsonProperty("tc")]
        public string TestingCenter
        {
            get;
            set;
        }
    }
}
