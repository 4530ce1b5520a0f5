/*
 * Exposes a COM entry point that shows the certificate dialog modally over the caller's window and
 * returns its result. Show returns null when the dialog is already open or an exception occurs; in
 * the latter case every message in the exception chain is shown to the user.
 */
using DGCClient.Helper;
using DGCClient.Models;
using DGCClient.Views;
using DGCClient.Extensions;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;

namespace DGCClient.Interop
{

    [ComVisible(true)]
    [GuidAttribute("FE377EB5-761E-4F24-879C-B15840F34C36")]
    public interface ICovid19Zertifikat
    {
        [DispId(100)]
        Covid19ZertifikatResult Show(int hWnd, Covid19ZertifikatContext context);
    }

    [ComVisible(true)]
    [GuidAttribute("CBA58576-CA82-4F77-877D-2370F072957F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Covid19Zertifikat : ICovid19Zertifikat
    {
        public Covid19ZertifikatResult Show(int hWnd, Covid19ZertifikatContext context)
        {
            try
            {
                // Allows one dialog at a time: an open form named like the view class makes this
                // call return null at once.
                if(FormHelper.IsShown(nameof(Covid19ZertifikatView)))
                {
                    return null;
                }

                var view = new Covid19ZertifikatView(context);
                view.ShowDialog(new COMWindowHelper(new IntPtr(hWnd)));
                // ShowDialog does not dispose the form, so Result is read before Dispose.
                var result = view.Result;
                view.Dispose();

                return result;
            }
            catch(Exception ex)
            {
                MessageBox.Show(string.Join("\n", ex.GetExceptions().Select(s => s.Message)), "Hinweis ...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return null;
        }
    }

    /// <summary>
    /// Adds nothing to the inherited response; it only joins it with the COM result interface.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("34C0F846-AFDF-43B5-AD21-4C68D2A0F110")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Covid19ZertifikatResult : Models.DigitalGreenCertificate.DigitalGreenCertificateResponse, ICovid19ZertifikatResult
    {
    }

}
