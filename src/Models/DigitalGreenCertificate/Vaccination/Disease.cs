/*
 * Plain data holder with an integer id, a name and a code; it has no serialization attributes or
 * logic.
 */
namespace DGCClient.Models.DigitalGreenCertificate.Vaccination
{
    public class Disease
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
