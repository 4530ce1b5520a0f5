/*
 * Shows a dialog that collects a person's data plus either vaccination or recovery details and
 * turns them into a certificate object. If the certificate passes validation, the dialog requests
 * it from a server and keeps the returned PDF bytes and transaction id in Result. The constructor
 * pre-fills the fields from the context and binds the vaccine list read from an embedded JSON
 * resource. The radio buttons decide which group box is editable and which certificate
 * CreateCertificate builds. A click runs CreateCertificate and then RequestCertificate, which
 * fetches a token before the certificate, and on success sets DialogResult to OK.
 */
using DGCClient.Clients;
using DGCClient.Clients.ServiceClients;
using DGCClient.Extensions;
using DGCClient.Interop;
using DGCClient.Models;
using DGCClient.Models.DigitalGreenCertificate;
using DGCClient.Models.DigitalGreenCertificate.Certificates;
using DGCClient.Models.DigitalGreenCertificate.Vaccination;
using DGCClient.Validators.DigitalGreenCertificate;
using FluentValidation.Results;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DGCClient.Views
{
    public partial class Covid19ZertifikatView : Form
    {
        /// <summary>
        /// COVID-19 (SNOMED CT 840539006), the disease of a recovery entry.
        /// </summary>
        private const string DiseaseCovid19 = "840539006";

        /// <summary>
        /// Source of both the pre-filled person fields and the server settings used by
        /// RequestCertificate; the constructor rejects null.
        /// </summary>
        private readonly Covid19ZertifikatContext _context;

        public Covid19ZertifikatView(Covid19ZertifikatContext context)
        {
            // Must run first: it creates the controls that the following lines fill, which are
            // null before it.
            InitializeComponent();

            _context = context ?? throw new ArgumentNullException(nameof(context));

            textBoxName.Text = context.Name;
            textBoxVorname.Text = context.Vorname;
            textBoxGeburtsdatum.Text = context.Geburtsdatum;
            textBoxKennung.Text = context.Kennung;

            // The combo box shows each Vaccine's DisplayName, while SelectedItem still yields the
            // Vaccine object itself, which CreateCertificate reads.
            comboBoxImpfstoff.DisplayMember = nameof(Vaccine.DisplayName);
            comboBoxImpfstoff.DataSource = LoadVaccines();
            // The designer leaves this button unchecked, so checking it raises CheckedChanged,
            // which enables the Impfung group and disables Genesung as the start state.
            radioButtonImpfzertifikat.Checked = true;
        }

        /// <summary>
        /// Stays null until a certificate request succeeds; it is only set in
        /// buttonErstellen_Click.
        /// </summary>
        public Covid19ZertifikatResult Result
        {
            get;
            private set;
        }

        private static List<Vaccine> LoadVaccines()
        {
            // GetManifestResourceStream returns null when no resource has this name, and
            // StreamReader then throws, so the form cannot be constructed.
            using (var stream = typeof(Covid19ZertifikatView).Assembly.GetManifestResourceStream("DGCClient.Data.Vaccines.json"))
            using (var reader = new StreamReader(stream))
            {
                return JsonConvert.DeserializeObject<List<Vaccine>>(reader.ReadToEnd());
            }
        }

        private void radioButtonImpfzertifikat_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share the form as container and so exclude each other; checking
            // Genesenenzertifikat unchecks this one and also raises this handler, so one handler
            // covers both.
            groupBoxImpfung.Enabled = radioButtonImpfzertifikat.Checked;
            groupBoxGenesung.Enabled = !radioButtonImpfzertifikat.Checked;
        }

        private (CertificateBase Certificate, DCCType Type, ValidationResult Validation) CreateCertificate()
        {
            var personName = new PersonName { FamilyName = textBoxName.Text, GivenName = textBoxVorname.Text };
            // Unparsable text becomes default(DateTime), 0001-01-01, which is passed on to the
            // validator rather than rejected here.
            var dateOfBirth = textBoxGeburtsdatum.Text.TryParse() ?? default(DateTime);

            if (radioButtonImpfzertifikat.Checked)
            {
                // Null when nothing is selected; the ?. chains below then leave the codes null and
                // DosesTotal 0.
                var vaccine = comboBoxImpfstoff.SelectedItem as Vaccine;
                // On unparsable text such as "zwei", doseNumber stays 0 and the validator sees 0.
                int.TryParse(textBoxImpfdosis.Text, out var doseNumber);

                var vaccination = new VaccinationCertificate
                {
                    PersonName = personName,
                    DateOfBirth = dateOfBirth,
                    VaccinationEntry = new List<VaccinationEntry>
                    {
                        new VaccinationEntry
                        {
                            Id = textBoxKennung.Text,
                            Disease = vaccine?.Disease?.Code,
                            Vaccine = vaccine?.Prophylaxis?.Code,
                            Product = vaccine?.Code,
                            Manufacturer = vaccine?.Manufacturer?.Code,
                            DoseNumber = doseNumber,
                            DosesTotal = vaccine?.DosesTotal ?? 0,
                            VaccinationDate = textBoxImpfdatum.Text.TryParse(),
                        }
                    }
                };

                // Validation runs here, but the caller decides whether to send; DCCType.V tells
                // the server which entry list to expect.
                return (vaccination, DCCType.V, new VaccinationCertificateValidator().Validate(vaccination));
            }

            // Reached only when the vaccination button is unchecked; the disease is always the
            // fixed COVID-19 code.
            var recovery = new RecoveryCertificate
            {
                PersonName = personName,
                DateOfBirth = dateOfBirth,
                RecoveryEntry = new List<RecoveryEntry>
                {
                    new RecoveryEntry
                    {
                        Id = textBoxKennung.Text,
                        Disease = DiseaseCovid19,
                        FirstPositiveTest = textBoxPositiverTest.Text.TryParse(),
                        ValidFrom = textBoxGueltigAb.Text.TryParse(),
                        ValidUntil = textBoxGueltigBis.Text.TryParse(),
                    }
                }
            };

            return (recovery, DCCType.R, new RecoveryCertificateValidator().Validate(recovery));
        }

        private async Task<DigitalGreenCertificateResponse> RequestCertificate(string certificate, DCCType type)
        {
            var clientContext = new ClientContext
            {
                BaseAddress = new UriBuilder(_context.ServerAddress) { Port = _context.ServerPort }.Uri
            };

            string token;

            // Each request fetches a fresh token, and both clients share the same base address.
            using (var jwtClient = new JwtServiceClient(clientContext))
            {
                token = await jwtClient.GetJwtToken(_context.ClientId, _context.ClientName);
            }

            using (var certificateClient = new CertificateServiceClient(clientContext))
            {
                // Dev mode uses the test call, which receives no DCCType.
                return _context.IsDevMode
                    ? await certificateClient.GetCertificateTest(token, certificate)
                    : await certificateClient.GetCertificate(token, certificate, type);
            }
        }

        private void SetBusy(bool busy)
        {
            pictureBoxWait.Visible = busy;
            // Both buttons stay disabled while a request runs, so a second click cannot start a
            // second request.
            buttonErstellen.Enabled = !busy;
            buttonAbbrechen.Enabled = !busy;
        }

        private async void buttonErstellen_Click(object sender, EventArgs e)
        {
            var (certificate, type, validation) = CreateCertificate();

            // Each validation error goes on its own line; no request is sent and the buttons stay
            // enabled.
            if (!validation.IsValid)
            {
                MessageBox.Show(string.Join("\n", validation.Errors.Select(s => s.ErrorMessage)), "Hinweis ...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SetBusy(true);

            try
            {
                var response = await RequestCertificate(certificate.ToJson(), type);

                // Result is set before DialogResult, because setting DialogResult closes a dialog
                // shown with ShowDialog and the caller reads Result afterwards.
                Result = new Covid19ZertifikatResult { PdfBytes = response.PdfBytes, TransactionId = response.TransactionId };
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Join("\n", ex.GetExceptions().Select(s => s.Message)), "Hinweis ...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Re-enables the buttons so the user can correct the input and try again.
                SetBusy(false);
            }
        }
    }
}
