/*
 * Cancels the meal bookings of the date chosen in dtData by issuing a reversal document (Extornar)
 * for each one. It loads that day's meals and drops those with no booking or whose booking
 * document has no base third party. It feeds the rest into MarcacoesParaAnularList and reverses
 * each entry that the list returns for cancellation, each in its own transaction. ActualizarPG
 * reports progress on the bar and label, and the failures are collected and shown in one message
 * box at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Extornos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Data;
using QuabeLor.Forms.Common;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.SIGE3.Gestor;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class frmAnularRefeicoes : Form
    {
        /// <summary>
        /// The resource texts replace the captions set by the designer, so the title and buttons
        /// follow the resource strings.
        /// </summary>
        public frmAnularRefeicoes()
        {
            InitializeComponent();
            this.Text = CalteviaResources.AnularRefeicoes;
            calteviaBotao2.Text = CalteviaResources.Ok;
            calteviaBotao1.Text = CalteviaResources.Cancel;
            
            
        }

        /// <summary>
        /// Shows the form modally; the dialog result is not read.
        /// </summary>
        public static void Run()
        {
            var frm = new frmAnularRefeicoes();
            frm.ShowDialog();
        }

        /// <summary>
        /// Matches the signature of ActualizarPG so that Invoke can call it back on the UI thread.
        /// </summary>
        delegate void ActualizarPGDelegate(int total, int qtd, string msg);

        private void calteviaBotao2_Click(object sender, EventArgs e)
        {
            var log = new List<string>();
            string erros = "";
            var lSelRef = new RefeicaoList(Sige3AppBase.Database);
            lSelRef.SelectByData(dtData.Value);
            // GetMarcacao is checked for null before its document is used, so the later steps can
            // rely on both existing.
            lSelRef.RemoveAll(p => p.GetMarcacao() == null || p.GetMarcacao().DocumentoLinha.Documento.GetTerceiroBase() == null);
            ActualizarPG(lSelRef.Count, 0, "Items a processar: " + lSelRef.Count);
            var lSelRefMap = new MarcacoesParaAnularList();
            for (int i = 0; i < lSelRef.Count; i++)
            {
                lSelRefMap.AddToProcessar(lSelRef[i]);
                ActualizarPG(lSelRef.Count, i + 1, "A processar: " + lSelRef[i].ID);
            }

            // The map's Count can differ from the number of meals, so the bar is reset with the
            // new total.
            ActualizarPG(lSelRefMap.Count, 0, "A contruir lista de utilizadores: " + lSelRefMap.Count);
            for (int i = 0; i < lSelRefMap.Count; i++)
            {
                ActualizarPG(lSelRefMap.Count, i + 1, "A processar: " + lSelRefMap[i].UserID);
                var lista = lSelRefMap[i].GetListaParaAnular();
                // Every entry is attempted even if an earlier one failed; each outcome goes into
                // log, and the failures are shown at the end.
                if (lista.Count > 0)
                    foreach (var item in lista)
                    {
                        var r = AnularMarcacao(item);
                        if (r.Ok)
                            log.Add(r.Value.Descricao);
                        else
                        {
                            log.Add("Não foi possivel anular marcacao " + lSelRefMap[i].UserID);
                            // log[log.Count - 1] is the message just added, so each failure
                            // appears as that message, a colon and the reason, on a new line.
                            erros += "\n" + log[log.Count - 1] + ": " + r.Message;
                        }
                    }
            }
            // An empty erros string means that every attempted reversal succeeded, or that nothing
            // was selected.
            MessageBox.Show(erros == "" ? CalteviaResources.ProcessamentoEfectuadoSucesso : CalteviaResources.Ocorreram_erros_a_mensagem + erros);
        }

        private Result<Documento> AnularMarcacao(Refeicao item)
        {
            if (item.GetMarcacao() == null) return Result<Documento>.Error(CalteviaResources.Numero_de_marcacoes_insuficientes);
            // The document is cloned so that trimming its lines below does not change the
            // booking's own document object.
            var doc = (item.GetMarcacao().GetDocumento() as Documento).Clone();
            string obs = "";
            // The note is asked for before the transaction starts; for example, an amount to
            // reverse of 150 prompts for it and one of 100 does not.
            if (CalteviaApplication.SIGE.Params.Contabilidade.ObrigaObsCredito && doc.ValorAEstornar > 100)
            {
                obs = frmObs.Run();
            }
            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {

                doc.LinhasRefresh();
                // After the lines are reloaded, only the line of this booking is kept, so the
                // reversal covers just that line.
                doc.Linhas.RemoveAll(p => p.ID != item.GetMarcacao().DocumentoLinha.ID);
                for (int i = 0; i < doc.Linhas.Count; i++)
                {
                    // The line is narrowed to the single meal date, with the quantity set to the
                    // meals booked on that day.
                    doc.Linhas[i].MarcacaoInicio = item.Data;
                    doc.Linhas[i].MarcacaoFim = item.Data;
                    doc.Linhas[i].Quant = item.RefeicoesMarcadas;
                }
                Documento nDoc = null;
                var acc = doc.Extornar(false, out nDoc, Sige3AppBase.Now, false);
                if (!acc.IsOk())
                {
                    CalteviaApplication.Log("Extorno not ok " + item.GetMarcacao().DocumentoLinha.ID + " " + acc.ErrorMsg, System.Diagnostics.EventLogEntryType.Error);
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return Result<Documento>.Error(acc.ErrorMsg);
                }
                else
                {
                    // The note is written only after a successful reversal, and Update saves it
                    // before the commit.
                    if (!string.IsNullOrEmpty(obs))
                    {
                        nDoc.Obs = obs;
                        nDoc.Update();
                    }
                    CalteviaApplication.Log("Extorno ok ", System.Diagnostics.EventLogEntryType.Warning);
                    Sige3AppBase.Database.CommitIfStartedByMe(true);
                    return Result<Documento>.NewOk(nDoc);

                }
            }
            catch (Exception ex)
            {
                // Any exception rolls back the transaction opened here and is returned as an
                // error, so the caller's loop moves on to the next entry.
                CalteviaApplication.Log("Extorno not ok " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return Result<Documento>.Error(ex);
            }
        }

        public void ActualizarPG(int total, int qtd, string msg)
        {
            if (pb.InvokeRequired)
            {
                pb.Invoke(new ActualizarPGDelegate(ActualizarPG), total, qtd, msg);
            }
            else
            {
                // Maximum is set before Value, so a Value above the old maximum is already within
                // range when it is assigned.
                pb.Maximum = total;
                pb.Value = qtd;
                lbInfo.Text = msg;
            }
        }
    }
}
