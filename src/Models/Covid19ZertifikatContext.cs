/*
 * Settings and person data exposed to COM under a fixed Guid. With ClassInterfaceType.None, COM
 * callers reach it only through ICovid19ZertifikatContext. The string properties start empty
 * rather than null, ServerPort starts at 0 and IsDevMode at false.
 */
using System;
using System.Runtime.InteropServices;

namespace DGCClient.Models
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4E9D8335-E071-44BB-BD3C-271E02395FA4")]
    public class Covid19ZertifikatContext
        : ICovid19ZertifikatContext
    {
        public string ServerAddress
        {
            get;
            set;
        }
            = String.Empty;

        /// <summary>
        /// Stays 0 unless set; nothing in this class combines it with ServerAddress.
        /// </summary>
        public int ServerPort
        {
            get;
            set;
        }

        public bool IsDevMode
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
            = String.Empty;

        public string Vorname
        {
            get;
            set;
        }
            = String.Empty;

        public string Geburtsdatum
        {
            get;
            set;
        }
            = String.Empty;

        public string Kennung
        {
            get;
            set;
        }
            = String.Empty;

        public string ClientId
        {
            get;
            set;
        }
            = String.Empty;

        public string ClientName
        {
            get;
            set;
        }
            = String.Empty;
    }
}
