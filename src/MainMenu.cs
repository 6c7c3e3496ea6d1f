/*
 * Sets up every menu command of the main form by passing the same Main instance to four registrars
 * in turn: documents, tables, processing and listings.
 */
using System.Windows.Forms;
using QuabeLor.Forms.FormBases.Commands;
using SecurityNS;
using QuabeLor.Forms;
using QuabeLor.SIGE3.Gestor.Terceiros;
using QuabeLor.SIGE3.Gestor.Produtos;
using QuabeLor.SIGE3.Gestor.Iva;
using QuabeLor.SIGE3.Gestor.Documentos.Tipos;
using QuabeLor.SIGE3.Gestor.Fecho_Caixa;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Data.Sige3;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Gestor.Utilizadores;
using QuabeLor.SIGE3.Gestor.Utilizadores.Avencas;
using QuabeLor.SIGE3.Facturacao.Forms.Multibanco;
using QuabeLor.SIGE3.Facturacao.Forms.Processamentos;
using WindowsApplication4;
using QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos;
using QuabeLor.Types;
using QuabeLor.SIGE3.Gestor.Documentos;
using QuabeLor.SIGE3.Gestor.Documentos.DocumentosPagamento;

namespace QuabeLor.SIGE3.Facturacao
{
    static class MainMenu
    {
        /// <summary>
        /// Each registrar keeps main in its own static field, which its handlers read, so Init must
        /// run before any menu command fires.
        /// </summary>
        public static void Init(Main main)
        {
            MainMenuDocumento.Init(main);
            MainMenuTabelas.Init(main);
            MainMenuProcessamento.Init(main);
            MainMenuListagens.Init(main);
        }
    }
}
