/*
 * Tests the token and certificate HTTP clients against the stub server. The first test gets a JWT,
 * sends a serialized test certificate with it, and looks for the certificate's fields in the PDF
 * that comes back. A second test sends a token the server never issued and expects the server's
 * error message in an exception. A third test checks that missing arguments are rejected with the
 * right parameter name, with no server started.
 */
using DGCClient.Clients.ServiceClients;
using DGCClient.Models.DigitalGreenCertificate;
using DGCClient.Models.DigitalGreenCertificate.Certificates;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DGCClient.Tests
{
    public class ServiceClientTests
    {
        [Fact]
        public async Task TokenThenTestCertificate_ReturnsPdfWithTheCertificate()
        {
            // The stub must keep running while both clients send their requests, so the whole test
            // sits inside this using block.
            using (StubServer.Start(out var address))
            {
                string token;
                using (var jwtClient = new JwtServiceClient(address.ToString()))
                {
                    // This token authorizes both certificate requests below; a second call on the
                    // same client returns a different token.
                    token = await jwtClient.GetJwtToken("client", "Praxis");
                    // One client serves several requests, each with its own headers.
                    Assert.NotEqual(token, await jwtClient.GetJwtToken("client", "Praxis"));
                }

                var certificate = new TestCertificate
                {
                    PersonName = new PersonName { FamilyName = "Muster", GivenName = "Max" },
                    DateOfBirth = new DateTime(1980, 3, 14),
                    TestEntry = new List<TestEntry>
                    {
                        new TestEntry
                        {
                            Id = "T1",
                            Disease = "840539006",
                            TestType = "LP6464-4",
                            SampleCollectionDateTime = new DateTimeOffset(2021, 6, 1, 8, 30, 0, TimeSpan.FromHours(2)),
                            TestResultDateTime = new DateTimeOffset(2021, 6, 1, 12, 0, 0, TimeSpan.FromHours(2)),
                            TestResult = "260415000",
                            TestingCenter = "Praxis",
                        }
                    }
                };

                DigitalGreenCertificateResponse response;
                using (var certificateClient = new CertificateServiceClient(address.ToString()))
                {
                    // DCCType.T marks the JSON as a test certificate for the server.
                    response = await certificateClient.GetCertificate(token, certificate.ToJson(), DCCType.T);
                    // GetCertificateTest on the same client also returns a transaction id 64
                    // characters long.
                    Assert.Equal(64, (await certificateClient.GetCertificateTest(token, certificate.ToJson())).TransactionId.Length);
                }

                Assert.Equal(64, response.TransactionId.Length);
                var pdf = Encoding.ASCII.GetString(response.PdfBytes);
                Assert.StartsWith("%PDF", pdf);
                // The date of birth appears in the PDF as a date only, with no time part.
                Assert.Contains("dob: 1980-03-14", pdf);
                Assert.Contains("t[0].sc: 2021-06-01T08:30:00+02:00", pdf);
            }
        }

        [Fact]
        public async Task CertificateWithUnknownToken_FailsWithTheServersMessage()
        {
            using (StubServer.Start(out var address))
            using (var certificateClient = new CertificateServiceClient(address.ToString()))
            {
                // ThrowsAsync needs the exact type, so the client must throw a plain Exception
                // that carries the server's message.
                var ex = await Assert.ThrowsAsync<Exception>(() => certificateClient.GetCertificate("forged", "{\"v\":[{}]}", DCCType.V));
                Assert.Contains("not issued by this server", ex.Message);
            }
        }

        [Fact]
        public async Task Clients_RefuseMissingArgumentsBeforeSending()
        {
            // No server is started here, so these assertions pass only if each client throws
            // before it tries to send anything.
            using (var jwtClient = new JwtServiceClient("http://127.0.0.1/"))
            using (var certificateClient = new CertificateServiceClient("http://127.0.0.1/"))
            {
                // ParamName tells which argument was refused; an empty string counts as missing.
                Assert.Equal("clientName", (await Assert.ThrowsAsync<ArgumentException>(() => jwtClient.GetJwtToken("client", ""))).ParamName);
                Assert.Equal("token", (await Assert.ThrowsAsync<ArgumentException>(() => certificateClient.GetCertificate("", "{}", DCCType.V))).ParamName);
                Assert.Equal("certificate", (await Assert.ThrowsAsync<ArgumentException>(() => certificateClient.GetCertificate("token", "", DCCType.V))).ParamName);
                // DCCType.Unset is refused like a missing argument, under the name "type".
                Assert.Equal("type", (await Assert.ThrowsAsync<ArgumentException>(() => certificateClient.GetCertificate("token", "{}", DCCType.Unset))).ParamName);
                Assert.Equal("certificate", (await Assert.ThrowsAsync<ArgumentException>(() => certificateClient.GetCertificateTest("token", ""))).ParamName);
            }
        }
    }
}
