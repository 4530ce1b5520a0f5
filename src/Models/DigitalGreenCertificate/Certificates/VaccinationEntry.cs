using DGCClient.Converters.Json;
using Newtonsoft.Json;

namespace DGCClient.Models.DigitalGreenCertificate.Certificates
{
    /// <summary>
    /// JSON keys use the short certificate field names. Renaming the C# properties is harmless, but
    /// changing the JsonProperty names breaks parsing.
    /// </summary>
    public class VaccinationEntry
    {
        /// <summary>
        /// identifier
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// disease or agent targeted
        /// </summary>
        [JsonProperty("tg")]
        public string Disease { get; set; }
        
        /// <summary>
        /// covid-19 vaccine or prophylaxis
        /// </summary>
        [JsonProperty("vp")]
        public string Vaccine { get; set; }

        /// <summary>
        /// covid-19 vaccine medicinal product
        /// </summary>
        [JsonProperty("mp")]
        public string Product { get; set; }

        /// <summary>
        /// marketing authorisation holder or manufacturer
        /// </summary>
        [JsonProperty("ma")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// dose number
        /// </summary>
        [JsonProperty("dn")]
        public int DoseNumber { get; set; }

        /// <summary>
        /// total series of doses
        /// </summary>
        [JsonProperty("sd")]
        public int DosesTotal { get; set; }

        /// <summary>
        /// date of vaccination (YYYY-MM-DD)
        /// </summary>
        [JsonProperty("dt")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public System.DateTime? VaccinationDate { get; set; }

    }
    
}
