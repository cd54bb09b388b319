/*
 * Shows a full-screen browser for the saved domain. On load it hides the taskbar, sets auto SIP to
 * "1" and navigates over plain http. Closing the form shows the taskbar again and sets auto SIP
 * back to "0". Every finished document plays som.wav from the program's base folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Brarivel
{
    class Tela : Form
    {
        private WebBrowser navegador = new WebBrowser();

        public Tela()
        {
            Text = "Brarivel";
            WindowState = FormWindowState.Maximized;
            navegador.Dock = DockStyle.Fill;
            navegador.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(navegador_DocumentCompleted);
            Controls.Add(navegador);
            Load += new EventHandler(Tela_Load);
            FormClosed += new FormClosedEventHandler(Tela_FormClosed);
        }

        private void Tela_Load(object sender, EventArgs e)
        {
            Util.hideTaskbar();
            Util.desabilitarAutoSip("1");
            navegador.Navigate("http://" + Config.get("dominio", ""));
        }

        private void Tela_FormClosed(object sender, FormClosedEventArgs e)
        {
            Util.showTaskbar();
            Util.desabilitarAutoSip("0");
        }

        private void navegador_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted also fires for frames, so a page with frames can play the sound
            // more than once.
            Som.PlaySound(Path.Combine(Program.pathBase, "som.wav"));
        }
    }
}
