/*
 * Tests the startup flow, the domain form and the browser form with xUnit, reading the stored
 * domain at HKCU\Brarivel\dominio. semDominio clears that value for one test and then restores it.
 * comFormularios uses a WinForms timer to record each window that opens while a step runs, and
 * lets the test fill or close it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Brarivel
{
    public class BrarivelTests
    {
        // Runs teste with no "dominio" saved, then puts back what was there.
        private static void semDominio(Action teste)
        {
            // CreateSubKey opens the key if it already exists, so the old value is read before
            // removal. DeleteValue with false does not throw when the value is absent.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Brarivel");
            object antes = rk.GetValue("dominio");
            rk.DeleteValue("dominio", false);
            try
            {
                teste();
            }
            finally
            {
                if (antes == null) rk.DeleteValue("dominio", false);
                else rk.SetValue("dominio", antes);
            }
        }

        // Runs acao while a WinForms timer hands each open form to trata, so that no modal window
        // is left waiting; returns the names of the forms it saw.
        private static List<string> comFormularios(Action<Form> trata, Action acao)
        {
            List<string> vistos = new List<string>();
            Timer timer = new Timer();
            // Ticks arrive only through this thread's message loop. So trata runs only while acao
            // is pumping messages, for example inside a modal window's loop.
            timer.Tick += delegate
            {
                // The forms are copied to an array first, because trata may close forms and that
                // changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!vistos.Contains(f.GetType().Name)) vistos.Add(f.GetType().Name);
                    trata(f);
                }
            };
            timer.Start();
            try
            {
                acao();
            }
            finally
            {
                timer.Dispose();
            }
            return vistos;
        }

        private static void salvar(Form f, string dominio)
        {
            // Single throws unless the form has exactly one text box and exactly one button.
            // PerformClick runs the save handler before it returns.
            f.Controls.OfType<TextBox>().Single().Text = dominio;
            f.Controls.OfType<Button>().Single().PerformClick();
        }

        private static object autoSip()
        {
            return Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Main").GetValue("Disable Auto SIP");
        }

        [Fact]
        public void ProgramaPedeODominioEAbreATela()
        {
            semDominio(() =>
            {
                MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                List<string> vistos = comFormularios(f =>
                {
                    if (f is Configuracoes) salvar(f, "  exemplo.com.br ");
                    else f.Close();
                }, () => main.Invoke(null, null));

                // The domain form must appear before the browser form, and the stored value must
                // be the trimmed input.
                Assert.Equal(new[] { "Configuracoes", "Tela" }, vistos);
                Assert.Equal("exemplo.com.br", Config.get("dominio", "-"));
            });
        }

        [Fact]
        public void ConfiguracoesRecusaDominioEmBranco()
        {
            semDominio(() =>
            {
                Configuracoes configuracoes = new Configuracoes();
                configuracoes.Show();
                List<string> vistos = comFormularios(f =>
                {
                    if (f != configuracoes) f.Close();
                }, () => salvar(configuracoes, "   "));

                // The blank input opens a modal message box, and that box's loop lets the timer
                // close it. The form was shown before the timer started, so it is seen first.
                Assert.Equal(new[] { "Configuracoes", "MessageBoxForm" }, vistos);
                Assert.Equal("-", Config.get("dominio", "-"));
                Assert.True(configuracoes.Visible);
                configuracoes.Close();
            });
        }

        [Fact]
        public void TelaDesabilitaOAutoSipEnquantoAberta()
        {
            Tela tela = new Tela();
            object aberta = null;
            comFormularios(f =>
            {
                if (f != tela) f.Close();
            }, () =>
            {
                tela.Show();
                // On first display, Show raises Load before it returns, so auto SIP is already set
                // when it is read here. Close then raises FormClosed, which resets it.
                aberta = autoSip();
                tela.Close();
            });

            Assert.Equal("1", aberta);
            Assert.Equal("0", autoSip());
        }
    }
}
