/*
 * Registers the listings menu against the main form and stores Main for later handlers; the
 * current-accounts statements action, bound to Extratos, is the only command set here.
 */
using QuabeLor.Forms.FormBases.Commands;
using SecurityNS;
using QuabeLor.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.SIGE3.Gestor.Utilizadores;
using QuabeLor.SIGE3.Facturacao.Forms.Multibanco;
using QuabeLor.SIGE3.Gestor.Utilizadores.Avencas;

namespace QuabeLor.SIGE3.Facturacao
{
    static class MainMenuListagens
    {
        static Main _main;

        static QuabeLor.Forms.FormBases.Commands.Commands Commands
        {
            get { return _main.Commands; }
        }

        public static void Init(Main main)
        {
            _main = main;

            // Binds by the entry's ActionName, as MainMenuTabelas does, rather than by the
            // Securities entry itself.
            Commands.Set(Securities.Financeiro.Contas.ContasCorrentes.ActionName, Extratos);
        }

        static void Extratos(object sender, object tag)
        {
        }

        static bool ExtratosTest()
        {
            return true;
        }

        static void Balancetes(object sender, object tag)
        {
        }
    }
}
