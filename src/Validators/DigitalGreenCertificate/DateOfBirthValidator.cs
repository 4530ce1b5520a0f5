/*
 * Checks a birth date: it must not be the default DateTime, must not be after today and must lie
 * between 1 January 1900 and today. Each check compares only the date part against the local
 * current date and has its own German message.
 */
using FluentValidation;
using System;
using System.Linq;

namespace DGCClient.Validators.DigitalGreenCertificate
{
    public class DateOfBirthValidator : AbstractValidator<DateTime>
    {
        public DateOfBirthValidator()
        {
            RuleFor(x => x).NotEmpty().WithMessage("• Gebutrsdatum darf nicht leer sein");

            RuleFor(x => x).Must(IsDateNotInFuture).WithMessage("• Geburtsdatum darf nicht in der Zukunft liegen");

            // This range also covers the future check, so a future date produces two messages, and
            // a default DateTime fails both NotEmpty and this rule.
            RuleFor(x => x).Must(x => IsDateInRange(x, new DateTime(1900, 1, 1), DateTime.Today)).WithMessage(x =>
                $"• Geburtsdatum muss zwischen 01.01.1900 und {DateTime.Today:dd.MM.yyyy} liegen ({x.Date:dd.MM.yyyy})");
        }

        private bool IsDateNotInFuture(DateTime date)
        {
            return date.Date <= (DateTime.Today.Date);
        }

        private bool IsDateInRange(DateTime date, DateTime from, DateTime until)
        {
            return date.Date >= from && date.Date <= until;
        }
    }
}
