/*
 * Wraps native calls that hide or show the window of class "HHTaskBar", and writes the current
 * user's "Disable Auto SIP" string value.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Brarivel
{
    class Util
    {
        /// <summary>
        /// Show commands passed to ShowWindow: 0 hides the window and 1 shows and activates it at
        /// its normal size.
        /// </summary>
        private const Int32 SW_HIDE = 0x00000000;
        private const Int32 SW_SHOWNORMAL = 0x00000001;

        // https://docs.microsoft.com/en-us/windows/win32/api/winuser/nf-winuser-findwindowa
        [DllImport("coredll.dll")]
        public static extern IntPtr FindWindow(String className, String windowName);

        // https://docs.microsoft.com/en-us/windows/win32/api/winuser/nf-winuser-showwindow
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern Boolean ShowWindow(IntPtr hWnd, Int32 cmdShow);

        public static void hideTaskbar()
        {
            // The window is looked up by its class name alone, and the resulting handle goes
            // straight to ShowWindow.
            IntPtr hWnd = FindWindow("HHTaskBar", string.Empty);

            ShowWindow(hWnd, SW_HIDE);
        }

        public static void showTaskbar()
        {
            IntPtr hWnd = FindWindow("HHTaskBar", string.Empty);

            ShowWindow(hWnd, SW_SHOWNORMAL);            
        }

        /// <summary>
        /// The value is stored as a string. Any exception is caught and shown in a message box with
        /// its full text, so it never reaches the caller.
        /// </summary>
        public static void desabilitarAutoSip(string v)
        {
            try
            {
                // Only "Main" is opened, writable, because SetValue needs write access, and it is
                // closed on leaving. A missing key makes OpenSubKey return null and SetValue throw.
                using (RegistryKey rkInternetExplorer = Registry.CurrentUser
                    .OpenSubKey(@"Software\Microsoft\Internet Explorer\Main", true))
                {
                    rkInternetExplorer.SetValue("Disable Auto SIP", v, RegistryValueKind.String);
                }
            }

            catch (Exception ex) { MessageBox.Show( ex.ToString() ); }

        }

    }
}
