/*
 * Plain data holder with an integer id, a name and a code, referenced from Vaccine.
 */
namespace DGCClient.Models.DigitalGreenCertificate.Vaccination
{
    public class Manufacturer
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
    }
}
