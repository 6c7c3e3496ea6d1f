/*
 * Binds the document menu commands to handlers that open search, list or edit dialogs, or that
 * create a document and load it into the main form. Init stores the Main instance in a static
 * field, and every handler reaches the form and its Commands through it. Commands are bound by
 * passing the Securities entries themselves, where the tables and listings registrars pass their
 * ActionName. Creating a new document is the only handler that guards its work with a try/catch.
 */
using System;
using System.Windows.Forms;
using QuabeLor.Forms.FormBases.Commands;
using SecurityNS;
using QuabeLor.Forms;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.SIGE3.Gestor.Utilizadores;
using QuabeLor.SIGE3.Facturacao.Forms.Multibanco;
using QuabeLor.SIGE3.Gestor.Utilizadores.Avencas;
using QuabeLor.Types.Enums2;
using QuabeLor.SIGE3.Gestor.Documentos.DocumentosPagamento;
using QuabeLor.SIGE3.Gestor.Documentos.Deferimentos;
using WindowsApplication4;
using QuabeLor.Data;
using QuabeLor.Forms.FormBases.Commands;

namespace QuabeLor.SIGE3.Facturacao
{
    static class MainMenuDocumento
    {
        /// <summary>
        /// Set once by Init; the Commands property and the handlers that load documents dereference
        /// it.
        /// </summary>
        static Main _main;

        static QuabeLor.Forms.FormBases.Commands.Commands Commands
        {
            get { return _main.Commands; }
        }

        public static void Init(Main main)
        {
            _main = main;

            Commands.Set(Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocAbrir, AbrirDocumento);
            Commands.Set(Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocNovo, NovoDocumento);
            Commands.Set(Securities.Utilizadores.Utilizador, Utilizadores);
            Commands.Set(Securities.ComprasVendasCarregamentos.Documentos.FacturacaoDocMBProcessados, MBProcessados);
            Commands.Set(Securities.Financeiro.AlterarModosPagamento, AlterarModosPagamento);
            Commands.Set(Securities.Financeiro.AlterarDeferimentos, AlterarDeferimentos);
        }

        /// <summary>
        /// Shows the new-document dialog and acts only on OK: it chooses a status from the document
        /// type, stores the document as temporary, loads it into the main form and calls RunTester.
        /// An exception from any of these steps is shown in an error box instead of propagating.
        /// </summary>
        public static void NovoDocumento(object sender, object tag)
        {
            try
            {
                frmNewDoc x = new frmNewDoc();
                DialogResult dr = x.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // Only the two PosShadow document types get the PosShadow status; a null
                    // TipoDocumento or any other type gets Processo.
                    if (x.Documento.TipoDocumento != null && (x.Documento.TipoDocumento.Tipo == TiposDocumento.FaturaReciboPosShadow || x.Documento.TipoDocumento.Tipo == TiposDocumento.NotaCreditoPosShadow))
                        x.Documento.Status = DocumentoStatus.PosShadow;
                    else
                        x.Documento.Status = DocumentoStatus.Processo;
                    // The status is assigned before InsertTemp, so the insert sees the chosen
                    // value.
                    x.Documento.InsertTemp();
                    _main.LoadDoc(x.Documento);
                    _main.Commands.RunTester();
                }
            }
            catch (Exception e)
            {
                MsgBox.ShowError(e);
            }
        }

        static void AbrirDocumento(object sender, object tag)
        {
            // The search result is passed straight to LoadDoc, and RunTester is not called
            // afterwards.
            _main.LoadDoc(PesquisaDocumento.Run());
        }

        static void Utilizadores(object sender, object tag)
        {
            lvUtilizadores.ShowAll();            
        }

        static void MBProcessados(object sender, object tag)
        {
            frmMBReferenciaClientes.Run();
        }

        static void AlterarModosPagamento(object sender, object tag)
        {
            frmAlterarDocumentoPagamentos.Run();
        }

        static void AlterarDeferimentos(object sender, object tag)
        {
            frmAlterarDeferimentos.Run();
        }
    }
}
