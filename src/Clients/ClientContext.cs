/*
 * Settings a RestClient is built from: base address, User-Agent text and a timeout in
 * milliseconds, default 30000.
 */
using System;

namespace DGCClient.Clients
{
    public class ClientContext
    {
        public Uri BaseAddress
        {
            get;
            set;
        }

        public string UserAgent
        {
            get;
            set;
        }

        public int Timeout
        {
            get;
            set;
        }
            = 30000;
    }
}
