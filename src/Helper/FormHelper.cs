/*
 * Reports whether any currently open form has exactly the given Name, compared ordinally and
 * case-sensitively.
 */
using System.Linq;
using System.Windows.Forms;

namespace DGCClient.Helper
{
    public static class FormHelper
    {
        public static bool IsShown(string formName)
        {
            foreach (var name in Application.OpenForms.Cast<Form>().Select(f => f.Name))
            {
                if(name == formName)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
