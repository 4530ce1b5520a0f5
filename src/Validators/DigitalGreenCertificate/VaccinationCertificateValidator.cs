/*
 * Validates a vaccination certificate by handing the name and birth date to their own validators,
 * requiring exactly one vaccination entry and checking each entry with its own validator.
 */
using DGCClient.Models.DigitalGreenCertificate.Certificates;
using FluentValidation;

namespace DGCClient.Validators.DigitalGreenCertificate
{
    public class VaccinationCertificateValidator : AbstractValidator<VaccinationCertificate>
    {
        public VaccinationCertificateValidator()
        {
            RuleFor(x => x.PersonName).SetValidator(new PersonNameValidator());

            RuleFor(x => x.DateOfBirth).SetValidator(new DateOfBirthValidator());

            // A null or empty list fails this rule, and the default FluentValidation message is
            // used.
            RuleFor(x => x.VaccinationEntry).Must(list => list?.Count == 1);

            RuleForEach(x => x.VaccinationEntry).SetValidator(new VaccinationEntryValidator());
        }
    }
}
