/*
 * Validates one recovery entry: an uppercase alphanumeric identifier, a disease, a first positive
 * test date that is not in the future, and validity dates that are present, at most 90 days apart
 * and not earlier than the test. Each nullable date helper treats a missing value as passing, so a
 * missing date is reported only by the NotEmpty rules.
 */
using DGCClient.Models.DigitalGreenCertificate.Certificates;
using FluentValidation;
using System;
using System.Text.RegularExpressions;

namespace DGCClient.Validators.DigitalGreenCertificate
{
    public class RecoveryEntryValidator : AbstractValidator<RecoveryEntry>
    {
        public RecoveryEntryValidator()
        {
            RuleFor(x => x.Id).NotEmpty().WithMessage("• Kennung darf nicht leer sein");

            // An empty Id fails both this rule and NotEmpty, so it produces two messages.
            RuleFor(x => x.Id).Must(IsIdValid).WithMessage("• Kennung hat kein gültiges Format");

            RuleFor(x => x.Disease).NotEmpty().WithMessage("• Krankheit/Erreger darf nicht leer sein");

            RuleFor(x => x.FirstPositiveTest).NotEmpty().WithMessage("• Datum erster positiver Test darf nicht leer sein");

            RuleFor(x => x.FirstPositiveTest).Must(IsDateNotInFuture)
                .WithMessage("• Datum erster positiver Test darf nicht in der Zukunft liegen");

            RuleFor(x => x.ValidFrom).NotEmpty().WithMessage("• Datum Gültig ab darf nicht leer sein");

            RuleFor(x => x.ValidUntil).NotEmpty().WithMessage("• Datum Gültig bis darf nicht leer sein");

            // If either date is null, the range check passes.
            RuleFor(x => x).Must(x => IsValidDaysRange(x.ValidFrom, x.ValidUntil, 90))
                .WithMessage("• Datum Gültig bis darf höchstens 90 Tage nach dem gültig von liegen.");

            RuleFor(x => x).Must(x => IsDateBefore(x.FirstPositiveTest, x.ValidUntil))
                .WithMessage("• Datum Gültig bis darf nicht in der Vergangenheit liegen.");
        }


        private bool IsIdValid(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }
            // The pattern accepts only digits and uppercase ASCII letters, so a lowercase letter
            // or a hyphen fails.
            return Regex.Match(id, "^[0-9A-Z]+$").Success;
        }

        private bool IsDateNotInFuture(DateTime? date)
        {
            // A null date makes the lifted comparison false, so the negation returns true.
            return !(date?.Date > (DateTime.Today.Date));
        }

        /// <summary>
        /// Both values are cut to whole days before subtracting. For example, validFrom on day 0
        /// and until on day 90 gives 90 days and passes, while day 91 fails. If either value is
        /// null, the difference is null and the method returns true.
        /// </summary>
        public bool IsValidDaysRange(DateTime? validFrom, DateTime? until, int maxDays)
        {
            DateTime? untilDate = until?.Date;
            DateTime? validFromDate = validFrom?.Date;
            TimeSpan? timeSpan = untilDate - validFromDate;
            if (timeSpan?.TotalDays > maxDays)
            {                       
                return false;
            }
            return true;
        }

        /// <summary>
        /// The method returns false only when both dates exist and until falls on an earlier day
        /// than the first positive test. An equal day passes.
        /// </summary>
        public bool IsDateBefore(DateTime? firstPositivTest, DateTime? until)
        {
            DateTime? untilDate = until?.Date;
            DateTime? firstPositivTestDate = firstPositivTest?.Date;
            return !(untilDate < firstPositivTestDate);
        }
    }
}
