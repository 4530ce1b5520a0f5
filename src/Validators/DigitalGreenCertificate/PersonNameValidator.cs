/*
 * Checks a person's family and given names: each must be non-empty and at most 50 characters.
 */
using FluentValidation;

namespace DGCClient.Validators.DigitalGreenCertificate
{
    public class PersonNameValidator : AbstractValidator<Models.DigitalGreenCertificate.Certificates.PersonName>
    {
        public PersonNameValidator()
        {
            RuleFor(x => x.FamilyName).NotEmpty().WithMessage("• Nachname darf nicht leer sein");
            // FluentValidation fills {TotalLength} with the actual length, and it skips this
            // length check when the value is null.
            RuleFor(x => x.FamilyName).MaximumLength(50).WithMessage("• Nachname darf nicht länger als 50 Zeichen sein (Länge: {TotalLength})");

            RuleFor(x => x.GivenName).NotEmpty().WithMessage("• Vorname darf nicht leer sein");
            RuleFor(x => x.GivenName).MaximumLength(50).WithMessage("• Vorname darf nicht länger als 50 Zeichen sein (Länge: {TotalLength})");
        }
    }
}
