using System.Runtime.InteropServices;

namespace DGCClient.Models
{
    /// <summary>
    /// Callers bind to these DispIds by number, so existing numbers must not be reused or
    /// reordered. New members need fresh numbers.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("9A596E9E-F37F-4BDE-AB32-8B892B5FA837")]
    public interface ICovid19ZertifikatContext
    {
        /// <summary>
        /// Gets or sets the birthdate.
        /// </summary>
        [DispId(1)]
        string Geburtsdatum { get; set; }

        /// <summary>
        /// Gets or sets the identitification number.
        /// </summary>
        [DispId(2)]
        string Kennung { get; set; }

        /// <summary>
        /// Gets or sets the family name.
        /// </summary>
        [DispId(3)]
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the server address.
        /// </summary>
        [DispId(4)]
        string ServerAddress { get; set; }

        /// <summary>
        /// Gets or sets the server port.
        /// </summary>
        [DispId(5)]
        int ServerPort { get; set; }

        /// <summary>
        /// Gets or sets the givenname
        /// </summary>
        [DispId(6)]
        string Vorname { get; set; }

        /// <summary>
        /// Gets or sets the client id.
        /// </summary>
        [DispId(7)]
        string ClientId { get; set; }

        /// <summary>
        /// Gets or sets the client name.
        /// </summary>
        [DispId(8)]
        string ClientName { get; set; }

        /// <summary>
        /// Gets or sets the dev mode parameter.
        /// </summary>
        [DispId(9)]
        bool IsDevMode { get; set; }

    }

}
