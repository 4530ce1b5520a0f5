/*
 * Runs the certificate dialog end to end against an in-process stub server, once for a vaccination
 * and once for a recovery certificate. A Windows Forms timer waits for the dialog to open, fills
 * the fields for the chosen type and clicks the create button while `Show` is running. The test
 * then checks the PDF that comes back for the person's name and for one field specific to the
 * certificate type.
 */
using DGCClient.Interop;
using DGCClient.Models;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DGCClient.Tests
{
    public class Covid19ZertifikatTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Show_FilledDialog_ReturnsTheServersPdf(bool recovery)
        {
            // The stub server lives for the whole test and is disposed when the using block ends,
            // after the assertions.
            using (var server = StubServer.Start(out var address))
            {
                var context = new Covid19ZertifikatContext
                {
                    ServerAddress = "http://127.0.0.1",
                    ServerPort = address.Port,
                    ClientId = "client",
                    ClientName = "Praxis",
                    IsDevMode = recovery,
                    Name = "Müller",
                    Vorname = "Erika",
                    Geburtsdatum = "1980-03-14",
                    Kennung = "ABC123",
                };

                // A Windows Forms timer ticks on the UI thread's message loop, so it can fire only
                // while the dialog opened by Show is pumping messages; every 200 ms it checks
                // whether the form is open yet.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    var view = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "Covid19ZertifikatView");
                    // On early ticks the dialog may not be open yet, so the handler returns and
                    // tries again on the next tick.
                    if (view == null)
                        return;

                    // The timer is stopped before the fields are filled, so a later tick cannot
                    // fill the form and click a second time.
                    timer.Stop();
                    // Find searches all nested child controls; Single throws if the name is
                    // missing or appears twice, and that fails the test.
                    Control Find(string name) => view.Controls.Find(name, true).Single();
                    if (recovery)
                    {
                        ((RadioButton)Find("radioButtonGenesenenzertifikat")).Checked = true;
                        Find("textBoxPositiverTest").Text = "2021-05-01";
                        Find("textBoxGueltigAb").Text = "2021-05-29";
                        Find("textBoxGueltigBis").Text = "2021-08-27";
                    }
                    else
                    {
                        Find("textBoxImpfdosis").Text = "2";
                        Find("textBoxImpfdatum").Text = "2021-06-01";
                    }
                    ((Button)Find("buttonErstellen")).PerformClick();
                };
                timer.Start();

                var result = new Covid19Zertifikat().Show(0, context);
                timer.Dispose();

                Assert.NotNull(result);
                Assert.False(string.IsNullOrEmpty(result.TransactionId));
                // Latin-1 maps every byte to exactly one character, so any PDF bytes decode and
                // the text checks below run on the raw content.
                var pdf = Encoding.GetEncoding("iso-8859-1").GetString(result.PdfBytes);
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains("nam.fn: Müller", pdf);
                // Only the entry for the chosen type is expected: the recovery end date, or the
                // vaccine product.
                Assert.Contains(recovery ? "r[0].du: 2021-08-27" : "v[0].mp: EU/1/20/1528", pdf);
            }
        }
    }
}
