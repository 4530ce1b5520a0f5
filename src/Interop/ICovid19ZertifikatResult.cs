using System.Runtime.InteropServices;

namespace DGCClient.Interop
{
    /// <summary>
    /// The GUID and DispIds form the COM contract. Late-bound callers address members by these
    /// numbers, so they must stay fixed.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("60DFEDD4-F87F-4A3A-B34B-431628ABD2E9")]
    public interface ICovid19ZertifikatResult
    {
        /// <summary>
        /// Gets or sets the Transaction ID.
        /// </summary>
        [DispId(2)]
        string TransactionId { get; set; }

        /// <summary>
        /// Gets or sets the PDF bytes.
        /// </summary>
        [DispId(1)]
        byte[] PdfBytes { get; set; }
    }

}
