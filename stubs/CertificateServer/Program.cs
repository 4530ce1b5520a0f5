// Stand-in for the certification server that DGCClient calls; see Server.cs.
using System;
using System.Threading;

namespace CertificateServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5000/";

            using (var server = new Server(prefix))
            {
                server.Start();
                Console.WriteLine("Stand-in for the certification server: no real certificates, no signing, no QR code.");
                Console.WriteLine("Listening on " + prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
