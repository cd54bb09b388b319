/*
 * Asks for the domain the app should open and saves it through Config. A blank entry gets a
 * message and the form stays open, while a valid entry is saved and the form closes.
 */
using System;
using System.Windows.Forms;

namespace Brarivel
{
    class Configuracoes : Form
    {
        private TextBox txtDominio = new TextBox();

        public Configuracoes()
        {
            Text = "Configurações";

            Label lblDominio = new Label();
            lblDominio.Text = "Domínio:";
            lblDominio.SetBounds(8, 8, 200, 20);
            txtDominio.SetBounds(8, 32, 200, 20);

            Button btnSalvar = new Button();
            btnSalvar.Text = "Salvar";
            btnSalvar.SetBounds(8, 64, 80, 24);
            btnSalvar.Click += new EventHandler(btnSalvar_Click);

            Controls.Add(lblDominio);
            Controls.Add(txtDominio);
            Controls.Add(btnSalvar);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Trimming comes before the check, so "  exemplo.com.br " is saved as "exemplo.com.br"
            // and input of only spaces counts as empty.
            string dominio = txtDominio.Text.Trim();
            if (dominio.Length == 0)
            {
                MessageBox.Show("Informe o domínio.", "Brarivel");
                return;
            }

            Config.set("dominio", dominio);
            Close();
        }
    }
}
