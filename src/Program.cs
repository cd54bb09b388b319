/*
 * Starts the application by recording the folder holding the executable, showing the settings
 * dialog when no "dominio" setting is stored, then running the main window. Any exception on this
 * path is shown in a message box before exiting.
 */
using System;
using System.Windows.Forms;

using System.Reflection;
using System.IO;

namespace Brarivel
{
    static class Program
    {
        public static string pathBase;

        [MTAThread]
        static void Main()
        {
            try { 
                pathBase = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

                // "-" is the default passed to get, so this matches an unset value as well as one
                // stored as "-".
                if (Config.get("dominio", "-").CompareTo("-") == 0)
                {
                    Configuracoes configuracoes = new Configuracoes();
                    configuracoes.ShowDialog();
                    configuracoes.Focus();
                }

                Application.Run(new Tela());
            }

            catch (Exception ex) {
                MessageBox.Show( ex.Message, "Brarivel");
                Application.Exit();
            }
        }
    }
}
