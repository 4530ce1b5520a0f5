/*
 * Tests the FluentValidation validators for certificate parts by comparing the exact messages each
 * one gives, in order. Helpers build a vaccination entry that passes every rule, which a test can
 * change in one field, and recovery entries made from date strings. The checks go from single
 * entries, date of birth and names up to whole certificates, which must combine the messages of
 * their parts.
 */
using DGCClient.Models.DigitalGreenCertificate.Certificates;
using DGCClient.Validators.DigitalGreenCertificate;
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DGCClient.Tests
{
    public class ValidatorTests
    {
        /// <summary>
        /// The error texts keep the order the validator reported them in, so Assert.Equal checks
        /// both which messages appear and in what order.
        /// </summary>
        private static string[] Messages<T>(IValidator<T> validator, T value)
        {
            return validator.Validate(value).Errors.Select(e => e.ErrorMessage).ToArray();
        }

        /// <summary>
        /// The default entry passes every rule, as the first assertion in the test shows, so each
        /// change tests one fault on its own; the vaccination date is today, which does not count
        /// as the future.
        /// </summary>
        private static VaccinationEntry Vaccination(Action<VaccinationEntry> change = null)
        {
            var entry = new VaccinationEntry
            {
                Id = "ABC123",
                Disease = "840539006",
                Vaccine = "1119349007",
                Product = "EU/1/20/1528",
                Manufacturer = "ORG-100030215",
                DoseNumber = 1,
                DosesTotal = 2,
                VaccinationDate = DateTime.Today,
            };
            change?.Invoke(entry);
            return entry;
        }

        private static RecoveryEntry Recovery(string firstPositiveTest, string validFrom, string validUntil, string id = "R1")
        {
            // Null leaves a date unset so the rules for empty dates can be tested; ISO strings
            // parse to midnight of that day.
            DateTime? Date(string value) => value == null ? (DateTime?)null : DateTime.Parse(value);
            return new RecoveryEntry { Id = id, Disease = "840539006", FirstPositiveTest = Date(firstPositiveTest), ValidFrom = Date(validFrom), ValidUntil = Date(validUntil) };
        }

        [Fact]
        public void VaccinationEntry_ReportsEachFault()
        {
            var validator = new VaccinationEntryValidator();

            Assert.Empty(Messages(validator, Vaccination()));
            // An empty Id breaks both the empty rule and the format rule, so two messages come
            // back in that order.
            Assert.Equal(new[] { "• Kennung darf nicht leer sein", "• Kennung hat kein gülitges Format" }, Messages(validator, Vaccination(e => e.Id = "")));
            // Lower-case letters and a hyphen break only the format rule.
            Assert.Equal(new[] { "• Kennung hat kein gülitges Format" }, Messages(validator, Vaccination(e => e.Id = "abc-1")));
            Assert.Equal(4, Messages(validator, Vaccination(e => e.Disease = e.Vaccine = e.Product = e.Manufacturer = null)).Length);
            // 0 and 10 lie just outside the allowed range of 1 to 9.
            Assert.Equal(new[] { "• Impfdosis muss ein Wert zwischen 1 und 9 sein" }, Messages(validator, Vaccination(e => e.DoseNumber = 0)));
            Assert.Equal(new[] { "• Impfdosis muss ein Wert zwischen 1 und 9 sein" }, Messages(validator, Vaccination(e => e.DoseNumber = 10)));
            Assert.Equal(new[] { "• Gesmatanzahl der Impfdosen muss ein Wert zwischen 1 und 9 sein" }, Messages(validator, Vaccination(e => e.DosesTotal = 0)));
            Assert.Equal(new[] { "• Impfdatum darf nicht leer sein" }, Messages(validator, Vaccination(e => e.VaccinationDate = null)));
            Assert.Equal(new[] { "• Impfdatum darf nicht in der Zukunft liegen" }, Messages(validator, Vaccination(e => e.VaccinationDate = DateTime.Today.AddDays(1))));
        }

        [Fact]
        public void RecoveryEntry_ChecksIdDatesAndTheNinetyDayRange()
        {
            var validator = new RecoveryEntryValidator();

            // From 2021-01-01 to 2021-04-01 is 31+28+31 = 90 days, which is allowed; 2021-04-02 is
            // 91 days and gives the one range message.
            Assert.Empty(Messages(validator, Recovery("2021-01-01", "2021-01-01", "2021-04-01")));
            Assert.Equal(new[] { "• Datum Gültig bis darf höchstens 90 Tage nach dem gültig von liegen." },
                Messages(validator, Recovery("2021-01-01", "2021-01-01", "2021-04-02")));
            // The range counts from ValidFrom, not from the first positive test.
            Assert.Empty(Messages(validator, Recovery("2020-12-01", "2021-01-01", "2021-04-01")));

            // The "past" rule compares ValidUntil with the first positive test, not with today:
            // 2021-02-01 equals the test date and passes, while 2021-01-31 is one day earlier and
            // fails.
            Assert.Empty(Messages(validator, Recovery("2021-02-01", "2021-01-01", "2021-02-01")));
            Assert.Equal(new[] { "• Datum Gültig bis darf nicht in der Vergangenheit liegen." },
                Messages(validator, Recovery("2021-02-01", "2021-01-01", "2021-01-31")));

            // The dates are built from today so the test stays valid over time; only the first
            // positive test lies in the future, so only that rule fires.
            Assert.Equal(new[] { "• Datum erster positiver Test darf nicht in der Zukunft liegen" },
                Messages(validator, Recovery(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd"), DateTime.Today.AddDays(2).ToString("yyyy-MM-dd"))));
            // With all three dates null, each date gives only its empty message and no comparison
            // messages.
            Assert.Equal(new[] { "• Datum erster positiver Test darf nicht leer sein", "• Datum Gültig ab darf nicht leer sein", "• Datum Gültig bis darf nicht leer sein" },
                Messages(validator, Recovery(null, null, null)));

            // A space breaks only the format rule, while a null Id also breaks the empty rule.
            Assert.Equal(new[] { "• Kennung hat kein gültiges Format" }, Messages(validator, Recovery("2021-01-01", "2021-01-01", "2021-02-01", "r 1")));
            Assert.Equal(new[] { "• Kennung darf nicht leer sein", "• Kennung hat kein gültiges Format" }, Messages(validator, Recovery("2021-01-01", "2021-01-01", "2021-02-01", null)));
        }

        [Fact]
        public void DateOfBirth_LiesBetween1900AndToday()
        {
            var validator = new DateOfBirthValidator();

            // Both ends of the range are inclusive: 1900-01-01 and the current moment pass.
            Assert.Empty(Messages(validator, new DateTime(1900, 1, 1)));
            Assert.Empty(Messages(validator, DateTime.Now));
            // Only the start of the message is fixed; the rest changes with today's date.
            Assert.Single(Messages(validator, new DateTime(1899, 12, 31)), m => m.StartsWith("• Geburtsdatum muss zwischen 01.01.1900 und"));
            Assert.Equal(2, Messages(validator, DateTime.Today.AddDays(1)).Length);
            // default(DateTime) is treated as an empty date of birth.
            Assert.Contains("• Gebutrsdatum darf nicht leer sein", Messages(validator, default(DateTime)));
        }

        [Fact]
        public void PersonName_RequiresBothNamesOfAtMostFiftyCharacters()
        {
            var validator = new PersonNameValidator();

            // 50 characters pass; 51 fail with a message that gives the actual length.
            Assert.Empty(Messages(validator, new PersonName { FamilyName = new string('a', 50), GivenName = "Max" }));
            Assert.Equal(new[] { "• Nachname darf nicht länger als 50 Zeichen sein (Länge: 51)" },
                Messages(validator, new PersonName { FamilyName = new string('a', 51), GivenName = "Max" }));
            Assert.Equal(new[] { "• Vorname darf nicht leer sein" }, Messages(validator, new PersonName { FamilyName = "Muster", GivenName = "" }));
        }

        [Fact]
        public void Certificates_NeedExactlyOneValidEntryAndReportEveryPart()
        {
            var vaccination = new VaccinationCertificate
            {
                PersonName = new PersonName { FamilyName = "Muster", GivenName = "" },
                DateOfBirth = new DateTime(1980, 3, 14),
                VaccinationEntry = new List<VaccinationEntry> { Vaccination(e => e.DoseNumber = 0) },
            };
            // The certificate validator runs its parts' validators and reports the name fault
            // before the entry fault.
            Assert.Equal(new[] { "• Vorname darf nicht leer sein", "• Impfdosis muss ein Wert zwischen 1 und 9 sein" },
                Messages(new VaccinationCertificateValidator(), vaccination));

            vaccination.PersonName.GivenName = "Max";
            vaccination.VaccinationEntry = new List<VaccinationEntry> { Vaccination(), Vaccination() };
            // Two valid entries give exactly one message, and so does a null list, because a
            // certificate needs exactly one entry.
            Assert.Single(Messages(new VaccinationCertificateValidator(), vaccination));
            vaccination.VaccinationEntry = null;
            Assert.Single(Messages(new VaccinationCertificateValidator(), vaccination));

            // PersonName points to the same object as above, which now has GivenName "Max", so the
            // name adds no message here.
            var recovery = new RecoveryCertificate
            {
                PersonName = vaccination.PersonName,
                DateOfBirth = default(DateTime),
                RecoveryEntry = new List<RecoveryEntry>(),
            };
            var messages = Messages(new RecoveryCertificateValidator(), recovery);
            Assert.Contains("• Gebutrsdatum darf nicht leer sein", messages);
            Assert.Equal(3, messages.Length);
            recovery.RecoveryEntry = null;
            // A null entry list gives the same three messages as an empty one.
            Assert.Equal(messages, Messages(new RecoveryCertificateValidator(), recovery));
        }
    }
}
