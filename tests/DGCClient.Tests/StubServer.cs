/*
 * Gets a free loopback port by binding a listener to port 0 and reading back the port the OS
 * chose. It then starts the certificate server on that port and returns it for the caller to
 * dispose.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace DGCClient.Tests
{
    /// <summary>
    /// Starts the certification server's stand-in in-process on a free loopback port.
    /// </summary>
    internal static class StubServer
    {
        public static CertificateServer.Server Start(out Uri address)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            // The probe listener is released so the server can bind the same port.
            probe.Stop();

            address = new Uri($"http://127.0.0.1:{port}/");
            var server = new CertificateServer.Server(address.ToString());
            server.Start();
            return server;
        }
    }
}
