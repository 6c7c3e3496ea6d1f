/*
 * Binds the batch-processing menu commands to the forms that carry them out, mixing named handlers
 * with inline lambdas that ignore their sender and tag. Handlers that can change documents call
 * Commands.RunTester after their dialog closes, and the receipt and invoicing handlers also load a
 * document into the main form. Init finishes by hiding the IfThenPay import menu item when its
 * configuration is incomplete.
 */
using System;
using QuabeLor.Forms.FormBases.Commands;
using SecurityNS;
using QuabeLor.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using WindowsApplication4;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Facturacao.Forms.Processamentos;
using QuabeLor.SIGE3.Gestor.Utilizadores;
using QuabeLor.SIGE3.Gestor.Utilizadores.Avencas;
using QuabeLor.SIGE3.Facturacao.Forms.Multibanco;
using QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos;
using QuabeLor.Forms.FormBases.Commands;
using QuabeLor.Types.Enums2;

namespace QuabeLor.SIGE3.Facturacao
{
    static class MainMenuProcessamento
    {
        /// <summary>
        /// Set by Init; read by the Commands property and by the handlers that call LoadDoc or read
        /// Doc.
        /// </summary>
        static Main _main;

        static QuabeLor.Forms.FormBases.Commands.Commands Commands
        {
            get { return _main.Commands; }
        }

        public static void Init(Main main)
        {
            _main = main;

            Commands.Set(Securities.Financeiro.Processamentos.ProcessamentoAuto, ProcessAuto);
            Commands.Set(Securities.Financeiro.Processamentos.VendaMultipla, VendaMultipla);
            Commands.Set(Securities.Financeiro.Processamentos.PorcessarRecibo, ProcessarRecibo);
            Commands.Set(Securities.Financeiro.Processamentos.ImporessaoEmSerie, ImpressaoSerie);
            Commands.Set(Securities.Financeiro.Processamentos.IntegracaoSerie, IntegracaoSerie);
            Commands.Set(Securities.ComprasVendasCarregamentos.Caixa.FechoCaixas, FechodeCaixa);
            Commands.Set(Securities.Financeiro.Processamentos.AvencasMultiplas, AvencasMultiplas);
            Commands.Set(Securities.Financeiro.Processamentos.ProcessamentoMultibanco, ProcessamentoMultibanco);
            Commands.Set(Securities.Financeiro.Processamentos.RetirarAvencas, RetirarAvencas);
            // The lambdas' parameters p and j receive the sender and tag and are never used; each
            // lambda only opens its form.
            Commands.Set(Securities.Financeiro.Processamentos.IntegrarDesintegrarSerie, (p,j)=> 
            {
                QuabeLor.SIGE3.Facturacao.Forms.frmIntegrarDesintegrarSerie.Run();
            });
            Commands.Set(Securities.Financeiro.Processamentos.DebitoDirecto, (p,j) =>
            {
                frmProcessarDebitoDirecto.Run();
            });
            Commands.Set(Securities.Financeiro.Processamentos.EnviarDocumentos, (p, j) =>
            {
                QuabeLor.SIGE3.Facturacao.Forms.lvProcessarEnvio.ShowAll();
            });
            Commands.Set(Securities.Financeiro.Processamentos.EnviarEmails, (p, j) =>
            {
                // frmTolerancia.Run() is evaluated first and its result is passed to ShowAll, so
                // the tolerance dialog appears before the e-mail list.
                QuabeLor.SIGE3.Facturacao.Forms.lvEnviarEmailsDivida.ShowAll(frmTolerancia.Run());
            });
            Commands.Set(Securities.Financeiro.Processamentos.RecibosSerie, (p, j) =>
            {
                QuabeLor.SIGE3.Facturacao.Forms.frmReciboEmSerie.Run();
            });
            Commands.Set(Securities.Financeiro.Processamentos.LiquidarSerie, (p, j) =>
            {
                QuabeLor.SIGE3.Facturacao.Forms.frmLiquidacaoEmSerie.Run();
            });
            Commands.Set(Securities.Financeiro.Processamentos.LiquidarAdiantamentos, (p, j) =>
            {
                QuabeLor.SIGE3.Facturacao.Forms.Processamentos.frmLiquidarAdiantamentos.Run();
            });
            Commands.Set(Securities.Financeiro.Processamentos.GerirProlongamentos, (p, j) =>
            {
                QuabeLor.SIGE3.Facturacao.Forms.Processamentos.frmGerirProlongamento.Run();
            });

            Commands.Set(Securities.Financeiro.Processamentos.ProcessamentoAnularRefeicoes, (p, j) =>
            {
                QuabeLor.SIGE3.Facturacao.Forms.Processamentos.frmAnularRefeicoes.Run();
            });

            Commands.Set(Securities.Financeiro.Processamentos.ProcessamentoCarregamentosIfThen, (p, j) =>
            {
                QuabeLor.SIGE3.Facturacao.Forms.frmProcessarIfThen.Run();
            });

            // If any of the three IfThen parameters is null or empty, the import menu item is
            // hidden; the IfThen command above stays bound in either case.
            if (String.IsNullOrEmpty(CalteviaApplication.Params.IFThenChavebackoffice) || String.IsNullOrEmpty(CalteviaApplication.Params.IFThenEntidade) || String.IsNullOrEmpty(CalteviaApplication.Params.IFThenSubEntidade))
                main.importaçãoDePagamentoIfThenPayImportIfThenPayToolStripMenuItem.Visible = false;

        }

        static void ProcessAuto(object sender, object tag)
        {
            frmProcessamentos.Run();
            Commands.RunTester();
        }

        static void VendaMultipla(object sender, object tag)
        {
            frmVendaClientesMultiplos f = new frmVendaClientesMultiplos();
            f.ShowDialog();
            Commands.RunTester();
        }

        static void ProcessarRecibo(object sender, object tag)
        {
            // The wizard is built with a null argument; only an OK result leads to
            // CreateRecibo(true), and RunTester runs whatever the outcome.
            frmWizardRecibo x = new frmWizardRecibo(null);
            if (x.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                Documento reciboGerado = x.CreateRecibo(true);

                // A null receipt leaves the document shown in the main form as it was.
                if (reciboGerado != null)
                    _main.LoadDoc(reciboGerado);
            }
            Commands.RunTester();
        }

        /// <summary>
        /// Parameterless entry that reuses the menu handler with null sender and tag; it returns
        /// true whatever the wizard result.
        /// </summary>
        public static bool ProcessarRecibo()
        {
            ProcessarRecibo(null, null);
            return true;
        }

        static void ImpressaoSerie(object sender, object tag)
        {
            frmImpressaoSerie f = new frmImpressaoSerie();
            f.ShowDialog();
            Commands.RunTester();
        }

        static void IntegracaoSerie(object sender, object tag)
        {
            frmFacturar f = new frmFacturar();
            f.ShowDialog();
            // Loads _main.Doc again through LoadDoc once the invoicing dialog has closed.
            _main.LoadDoc(_main.Doc);
            Commands.RunTester();
        }

        static void FechodeCaixa(object sender, object tag)
        {
            Gestor.Fecho_Caixa.lvFechoCaixa.ShowAll();
        }

        static void AvencasMultiplas(object sender, object tag)
        {
            frmUtilizadorSeleccaoWizard.Run();
        }

        static void ProcessamentoMultibanco(object sender, object tag)
        {
            frmMultiReferenciaCliente.Run();
        }

        static void RetirarAvencas(object sender, object tag)
        {
            frmRetirarAvencas.Run();
        }
    }
}
