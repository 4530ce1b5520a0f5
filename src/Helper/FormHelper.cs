using System.Linq;
using System.Windows.Forms;

namespace DGCClient.Helper
{
    public static class FormHelper
    {
        public static bool IsShown(string formName)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Select(f => f.Name))
            {
                if(form == formName)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
