/*
 * Plain data holder pairing an integer id with a name.
 */
namespace DGCClient.Models.DigitalGreenCertificate.Vaccination
{
    public class Group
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
    }
}
