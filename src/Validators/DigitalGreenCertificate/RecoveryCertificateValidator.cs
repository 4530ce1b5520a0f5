/*
 * Validates a recovery certificate by handing the name and birth date to their own validators,
 * then requiring exactly one recovery entry.
 */
using DGCClient.Models.DigitalGreenCertificate.Certificates;
using FluentValidation;

namespace DGCClient.Validators.DigitalGreenCertificate
{
    public class RecoveryCertificateValidator : AbstractValidator<RecoveryCertificate>
    {
        public RecoveryCertificateValidator()
        {
            RuleFor(x => x.PersonName).SetValidator(new PersonNameValidator());

            RuleFor(x => x.DateOfBirth).SetValidator(new DateOfBirthValidator());

            // A null list fails, because null?.Count is never equal to 1; this rule has no custom
            // message.
            RuleFor(x => x.RecoveryEntry).Must(list => list?.Count == 1);

            RuleForEach(x => x.RecoveryEntry).SetValidator(new RecoveryEntryValidator());
        }
    }
}
