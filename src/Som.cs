using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Brarivel
{
    class Som
    {
        // https://www.pinvoke.net/default.aspx/coredll.PlaySound
        private enum Flags
        {
            /// <summary>
            /// Flags are bits combined with OR, so SND_ASYNC | SND_FILENAME gives 0x00020001.
            /// </summary>
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_FILENAME = 0x00020000, /* name is file name */
        }

        [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern int WCE_PlaySound(string szSound, IntPtr hMod, int flags);
        public static void PlaySound(string filename)
        {
            // SND_FILENAME makes the string a file path, and SND_ASYNC returns without waiting for
            // playback to end.
            WCE_PlaySound(filename, IntPtr.Zero, (int)(Flags.SND_ASYNC | Flags.SND_FILENAME));
        }
    }
}
