/*
 * Registers the reference-table menu commands, binding each one by its security ActionName to a
 * handler that opens a list view. Every handler calls Commands.RunTester after its list call
 * returns. Clients and suppliers share the lvTerceiro view, told apart only by the TerceiroTipos
 * value passed to ShowByTipo. Init stores the Main instance first, because the Commands property
 * reads it for every Set call that follows.
 */
using QuabeLor.Forms.FormBases.Commands;
using SecurityNS;
using QuabeLor.Forms;
using QuabeLor.SIGE3.Gestor.Terceiros;
using QuabeLor.SIGE3.Gestor.Produtos;
using QuabeLor.SIGE3.Gestor.Iva;
using QuabeLor.SIGE3.Gestor.Documentos.Tipos;
using QuabeLor.Business;
using QuabeLor.SIGE3.Gestor.Utilizadores;
using QuabeLor.Data.Sige3;

namespace QuabeLor.SIGE3.Facturacao
{
    static class MainMenuTabelas
    {
        /// <summary>
        /// Assigned in Init before the first Set; the handlers reach the commands through
        /// _main.Commands.
        /// </summary>
        static Main _main;

        static QuabeLor.Forms.FormBases.Commands.Commands Commands
        {
            get { return _main.Commands; }
        }

        public static void Init(Main main)
        {
            _main = main;
            Commands.Set(Securities.ComprasVendasCarregamentos.Produtos.Produto.ActionName, FormProdutos);
            Commands.Set(Securities.Financeiro.TerceirosClientes.ActionName, FormClientes);
            Commands.Set(Securities.Financeiro.Configuracao.IVA.ActionName, FormIva);
            Commands.Set(Securities.Financeiro.TerceirosFornecedores.ActionName, FormFornecedores);
            Commands.Set(Securities.Financeiro.Configuracao.TiposDocumentos.ActionName, FormTipoDocumentos);
            Commands.Set(Securities.Financeiro.Configuracao.CondicoesPagamento.ActionName, FormCondicaoPagamentos);
            // The same action name MainMenuDocumento binds to the user list; this later Set
            // replaces that binding with one that also re-tests the commands.
            Commands.Set(Securities.Utilizadores.Utilizador.ActionName, FormUtilizadores);
            
        }

        static void FormProdutos(object sender, object tag)
        {
            lvProdutos.ShowAll();
            _main.Commands.RunTester();
        }

        /// <summary>
        /// Opens the same user list as MainMenuDocumento.Utilizadores and then also calls
        /// RunTester.
        /// </summary>
        static void FormUtilizadores(object sender, object tag)
        {
            lvUtilizadores.ShowAll();
            _main.Commands.RunTester();
        }

        static void FormClientes(object sender, object tag)
        {
            // Cliente here and Fornecedor in FormFornecedores are the only difference between the
            // two handlers.
            QuabeLor.SIGE3.Gestor.Terceiros.lvTerceiro.ShowByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Cliente);
            _main.Commands.RunTester();
        }

        static void FormIva(object sender, object tag)
        {
            lvIva.ShowAll();
            _main.Commands.RunTester();
        }

        static void FormFornecedores(object sender, object tag)
        {
            QuabeLor.SIGE3.Gestor.Terceiros.lvTerceiro.ShowByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Fornecedor);
            _main.Commands.RunTester();
        }

        static void FormTipoDocumentos(object sender, object tag)
        {
            lvTipoDocumentos.ShowAll();
            _main.Commands.RunTester();
        }

        static void FormCondicaoPagamentos(object sender, object tag)
        {
            lvCondicaoPagamento.ShowAll();
            _main.Commands.RunTester();
        }
    }
}
