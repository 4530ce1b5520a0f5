/*
 * Data holder describing one vaccine: its id, name, code, display name and total dose count. It
 * also holds references to its Group, Disease, Prophylaxis and Manufacturer objects. It has no
 * logic, so nothing ties DosesTotal here to the limits checked in VaccinationEntryValidator.
 */
namespace DGCClient.Models.DigitalGreenCertificate.Vaccination
{
    public class Vaccine
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Code
        {
            get;
            set;
        }

        public int DosesTotal
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public Group Group
        {
            get;
            set;
        }

        public Disease Disease
        {
            get;
            set;
        }

        public Prophylaxis Prophylaxis
        {
            get;
            set;
        }

        public Manufacturer Manufacturer
        {
            get;
            set;
        }
    }
}
