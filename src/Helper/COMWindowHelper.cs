/*
 * Wraps a raw window handle as an IWin32Window so a WinForms dialog can take the caller's window
 * as owner.
 */
using System;
using System.Windows.Forms;

namespace DGCClient.Helper
{
    public class COMWindowHelper : IWin32Window
    {
        public COMWindowHelper(IntPtr hWnd)
        {
            _hWnd = hWnd;
        }

        private IntPtr _hWnd;

        public IntPtr Handle
        {
            get
            {
                return _hWnd;
            }
        }

    }
}
