/*
 * Checks a VaccinationEntry with FluentValidation and reports a German message for each broken
 * rule. Each RuleFor runs on its own, so one field can yield two messages; an empty Id fails both
 * the NotEmpty rule and IsIdValid. The two private helpers back the custom Must rules.
 */
using DGCClient.Models.DigitalGreenCertificate.Certificates;
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DGCClient.Validators.DigitalGreenCertificate
{
    public class VaccinationEntryValidator : AbstractValidator<VaccinationEntry>
    {
        public VaccinationEntryValidator()
        {
            RuleFor(x => x.Id)
                .NotEmpty()
                .WithMessage("• Kennung darf nicht leer sein");

            RuleFor(x => x.Id)
                .Must(IsIdValid)
                .WithMessage("• Kennung hat kein gülitges Format");

            RuleFor(x => x.Disease)
                .NotEmpty()
                .WithMessage("• Krankheit/Erreger darf nicht leer sein");

            RuleFor(x => x.Vaccine)
                .NotEmpty()
                .WithMessage("• Impfstoff darf nicht leer sein");

            RuleFor(x => x.Product)
                .NotEmpty()
                .WithMessage("• Impfstoffname darf nicht leer sein");

            RuleFor(x => x.Manufacturer)
                .NotEmpty()
                .WithMessage("• Hersteller darf nicht leer sein");

            // The two bounds are separate rules sharing one message. A value of 0 fails only the
            // lower one and 10 only the upper one, so a single value produces this message once.
            RuleFor(x => x.DoseNumber)
                .LessThanOrEqualTo(9)
                .WithMessage("• Impfdosis muss ein Wert zwischen 1 und 9 sein");

            RuleFor(x => x.DoseNumber)
                .GreaterThanOrEqualTo(1)
                .WithMessage("• Impfdosis muss ein Wert zwischen 1 und 9 sein");

            RuleFor(x => x.DosesTotal)
                .LessThanOrEqualTo(9)
                .WithMessage("• Gesmatanzahl der Impfdosen muss ein Wert zwischen 1 und 9 sein");

            RuleFor(x => x.DosesTotal)
                .GreaterThanOrEqualTo(1)
                .WithMessage("• Gesmatanzahl der Impfdosen muss ein Wert zwischen 1 und 9 sein");

            RuleFor(x => x.VaccinationDate)
                .NotEmpty()
                .WithMessage("• Impfdatum darf nicht leer sein");

            RuleFor(x => x.VaccinationDate)
                .Must(IsDateNotInFuture)
                .WithMessage("• Impfdatum darf nicht in der Zukunft liegen");
        }

        private bool IsIdValid(string id)
        {
            if (string.IsNullOrEmpty(id))
                return false;

            // Only uppercase ASCII letters and digits pass: "AB12" matches, while "ab12" and
            // "AB-12" fail.
            var regex = new Regex(@"^[0-9A-Z]+$");
            return regex.Match(id).Success;
        }

        private bool IsDateNotInFuture(DateTime? date)
        {
            // A null date makes the lifted comparison false, so null passes here and is left to
            // the NotEmpty rule. Today passes and tomorrow fails.
            return !(date?.Date > DateTime.Today.Date);
        }
    }
}
