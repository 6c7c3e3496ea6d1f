/*
 * Issues a receipt through a two-page wizard. Page one picks a customer from a searchable grid.
 * Page two lists that customer's open documents, and the user types or double-clicks amounts into
 * the editable fifth column while a running total sums them. CreateRecibo reads those cell amounts
 * and builds a receipt with one line per paid document, then runs the late-payment interest,
 * withholding and payment-mode dialogs before saving through UpdateAndIntegrate. A customer passed
 * to the constructor replaces the grid selection throughout and makes the wizard jump straight to
 * page two. The dependents combo is shown only when EmitirAvencaParaOUtilizador is set, and it
 * filters the documents by user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.MultasFaturacao;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Financeiro;
using QuabeLor.Business.Licences;
using QuabeLor.Business.CalteviaApplication;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Exceptions;
using QuabeLor.Forms;
using QuabeLor.Multilanguage;
using QuabeLor.SIGE3.Facturacao.Forms.Main;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using System.Linq;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public partial class frmWizardRecibo : FormCalteviaBase
    {
        private Documento doc;
        /// <summary>
        /// Customer preset by the caller, or null. When set, it is used instead of the selected row
        /// of gridClientes in every handler and in CreateRecibo.
        /// </summary>
        private Terceiro _cliente;

        /// <summary>
        /// Stores the preset customer before InitMe runs. Grid and page handlers are wired later in
        /// the Shown handler.
        /// </summary>
        public frmWizardRecibo(Terceiro cliente = null)
        {
            _cliente = cliente;
            InitializeComponent();
            InitMe();

            Shown += frmWizardRecibo_Shown;

            header1.Image = Properties.Resources.icon_documento_edit.ToBitmap();
        }

        /// <summary>
        /// The page-two handler is attached before the jump below, so it is in place when page two
        /// is shown for a preset customer.
        /// </summary>
        void frmWizardRecibo_Shown(object sender, EventArgs e)
        {
            gridClientes.SelectionChanged += gridClientes_SelectionChanged;
            wizard1.Pages[1].ShowFromNext += frmWizardRecibo_ShowFromNext;

            if (!CalteviaApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
                cmbDependentes.Visible = false;

            if (_cliente != null)
                wizard1.NextTo(wizardPage2, true);
        }

        /// <summary>
        /// Runs each time page two is reached by going forward. With a preset customer, page one
        /// was never used, so Back is disabled. If there is neither a selected customer row nor a
        /// preset customer, nothing is loaded and both the documents grid and the combo keep their
        /// previous contents.
        /// </summary>
        void frmWizardRecibo_ShowFromNext(object sender, EventArgs e)
        {
            if (_cliente != null)
                wizard1.BackEnabled = false;

            DocumentoList d = new DocumentoList(Sige3AppBase.Database);
            if (gridClientes.SelectedRows.Count > 0 || _cliente != null)
            {
                Terceiro c = _cliente == null ? gridClientes.SelectedRows[0].DataBoundItem as Terceiro : _cliente;
                d.SelectAbertosByTerceiroExcludingExtornos(c);

                // When dependents are in use, the first view shows only documents with no user.
                // For documents with refUtilizador 0, 5 and 0, two rows appear. Otherwise every
                // loaded document is shown.
                gridDocsAbertos.DataSource =
                    (CalteviaApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador ? d.FindAll(p => p.refUtilizador == 0).ConvertAll(p => (object)p) : d.ConvertAll(p => (object)p));

                // The blank Utilizador at index 0 has ID 0 and stands for "no dependent". The
                // filter and CreateRecibo both treat ID 0 that way. It goes into a fresh list, not
                // the customer's own Dependentes, so coming back to this page adds no second one.
                UtilizadorList dependentes = c.GetDependentes();
                dependentes.Insert(0, new Utilizador(Sige3AppBase.Database));

                cmbDependentes.DataSource = dependentes;
                cmbDependentes.DisplayMember = "Nome";
                cmbDependentes.ValueMember = "ID";

                cmbDependentes.SelectedValueChanged += cmbDependentes_SelectedValueChanged;
            }
        }

        /// <summary>
        /// Reloads the customer's open documents and filters them by the chosen dependent. It does
        /// nothing unless gridClientes has a selected row, even when a preset customer is used.
        /// Rebinding the grid rebuilds its rows, so amounts typed before the change are not kept.
        /// </summary>
        void cmbDependentes_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gridClientes.SelectedRows.Count > 0)
            {
                Terceiro cliente = _cliente == null ? gridClientes.SelectedRows[0].DataBoundItem as Terceiro : _cliente;
                DocumentoList d = new DocumentoList(Sige3AppBase.Database);
                d.SelectAbertosByTerceiroExcludingExtornos(cliente);

                gridDocsAbertos.DataSource =
                    d.FindAll(p =>
                    {
                        // With the blank entry (ID 0), the filter keeps this customer's documents
                        // that have no user. With user 7, it keeps documents whose refUtilizador
                        // is 7. In both cases, any other document is kept only if its type is
                        // Avenca_alimeda or Nota_credito.
                        long utilizador = (cmbDependentes.SelectedItem as Utilizador).ID;

                        if (utilizador == 0 && p.refTerceiro == cliente.ID && p.refUtilizador == 0)
                            return true;
                        else
                            if ((utilizador == 0 || p.refUtilizador != utilizador) && p.TipoDocumento.Tipo !=
                                TiposDocumento.Avenca_alimeda && p.TipoDocumento.Tipo != TiposDocumento.Nota_credito)
                                return false;

                        return true;
                    });
            }
        }

        /// <summary>
        /// Loads every customer into page one and builds the columns of both grids by hand. The
        /// handlers and CreateRecibo address the amount column by index 4, so the order in which
        /// the columns are added here must stay as it is.
        /// </summary>
        void InitMe()
        {
            doc = new Documento(Sige3AppBase.Database);

            TerceiroList lstTemp = new TerceiroList(Sige3AppBase.Database);
            lstTemp.SelectByTipo(TerceiroTipos.Cliente);

            gridClientes.AutoGenerateColumns = false;
            gridClientes.ReadOnly = true;
            gridClientes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // In Fill mode, weights of 0.2 and 0.8 give the code column one fifth of the width and
            // the name column four fifths.
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn
            {
                HeaderText = Strings.CalteviaResources.Codigo,
                DataPropertyName = "Codigo",
                FillWeight = 0.2f,
            };
            gridClientes.Columns.Add(col);

            col = new DataGridViewTextBoxColumn
            {
                HeaderText = Strings.CalteviaResources.Nome,
                DataPropertyName = "Nome",
                FillWeight = 0.8f,
            };
            gridClientes.Columns.Add(col);

            gridClientes.SetDataSource(lstTemp.AsGeneric);
            gridClientes.Show_integrated_search = true;
            gridClientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            gridDocsAbertos.AutoGenerateColumns = false;
            gridDocsAbertos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridDocsAbertos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            col = new DataGridViewTextBoxColumn
            {
                HeaderText = CalteviaResources.Documento,
                DataPropertyName = "Descricao",
                ReadOnly = true
            };
            gridDocsAbertos.Columns.Add(col);

            col = new DataGridViewTextBoxColumn
            {
                HeaderText = Strings.CalteviaResources.Emissao,
                DataPropertyName = "Data",
                DefaultCellStyle = { Format = "d" },
                ReadOnly = true
            };
            gridDocsAbertos.Columns.Add(col);

            col = new DataGridViewTextBoxColumn
            {
                HeaderText = Strings.CalteviaResources.Vencimento,
                DataPropertyName = "DataVencimento",
                DefaultCellStyle = { Format = "d" },
                ReadOnly = true
            };
            gridDocsAbertos.Columns.Add(col);

            col = new DataGridViewTextBoxColumn
            {
                HeaderText = "Em Dívida",
                DataPropertyName = "ValorFaltaExcludingExtorno",
                DefaultCellStyle = { Format = "c" },
                ReadOnly = true
            };
            gridDocsAbertos.Columns.Add(col);

            // Fifth column (index 4), the amount paid now. It has no DataPropertyName, so it is
            // unbound and the only editable one. Its values exist only in the grid cells, which
            // RefreshTotal and CreateRecibo read back.
            col = new DataGridViewTextBoxColumn
            {
                HeaderText = CalteviaResources.Entregue,
                DefaultCellStyle = { Format = "c" },
                ReadOnly = false
            };
            gridDocsAbertos.Columns.Add(col);

            gridDocsAbertos.CellDoubleClick += gridDocsAbertos_CellDoubleClick;
            gridDocsAbertos.CellEndEdit += gridDocsAbertos_CellEndEdit;
            gridDocsAbertos.CellFormatting += gridDocsAbertos_CellFormatting;

            gridClientes.CellDoubleClick += gridClientes_CellDoubleClick;

            if (!CalteviaApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
            {
                cmbDependentes.Visible = false;
                label1.Visible = false;
            }
        }

        /// <summary>
        /// Checks an edited amount against the document's outstanding value, then refreshes the
        /// total.
        /// </summary>
        void gridDocsAbertos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Skips edit events whose row index is beyond the current rows.
            if (gridDocsAbertos.Rows.Count <= e.RowIndex)
                return;

            Documento doc = (Documento)gridDocsAbertos.Rows[e.RowIndex].DataBoundItem;

            if (e.ColumnIndex == 4)
            {
                // An emptied cell returns here without being checked and without refreshing the
                // total.
                if (gridDocsAbertos[e.ColumnIndex, e.RowIndex].Value == null)
                    return;

                decimal v = CalteviaConv.ToDecimal(gridDocsAbertos[e.ColumnIndex, e.RowIndex].Value.ToString());

                // The amount must lie between zero and the outstanding value, with the same sign.
                // If 100 is outstanding, 0 to 100 is allowed and 150 is reset to 0. If -40 is
                // outstanding (a credit), -40 to 0 is allowed. With 0 outstanding, neither branch
                // applies and any amount is accepted.
                if (((doc.GetPorPagarEcludingExtornos() > 0 && (v > doc.GetPorPagarEcludingExtornos() || v < 0)) ||
                    (doc.GetPorPagarEcludingExtornos() < 0 && (v < doc.GetPorPagarEcludingExtornos() || v > 0))))
                {
                    MsgBox.ShowError("O valor a pagar não pode ser maior do que o valor do documento");
                    gridDocsAbertos[e.ColumnIndex, e.RowIndex].Value = 0;
                }
            }

            RefreshTotal();
        }

        /// <summary>
        /// Typed values arrive as strings, and the "c" format set on the column has no effect on a
        /// string. Converting the value to decimal here lets the amount show as currency.
        /// </summary>
        void gridDocsAbertos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.Value != null)
            {
                e.Value = CalteviaConv.ToDecimal(e.Value.ToString());
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Double-clicking a customer advances to page two, which raises the same loading as
        /// pressing Next.
        /// </summary>
        void gridClientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            wizard1.Next();
        }

        /// <summary>
        /// Double-clicking a row fills its amount with the full outstanding value, but only if the
        /// cell is empty or zero. A typed 30 is kept, and an empty cell on a document owing 120
        /// becomes 120.
        /// </summary>
        void gridDocsAbertos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridDocsAbertos.SelectedRows.Count > 0)
            {
                object v = gridDocsAbertos.SelectedRows[0].Cells[4].Value;
                if (v == null || CalteviaConv.ToDecimal(v.ToString()) == 0m)
                {
                    Documento doc = (Documento)gridDocsAbertos.SelectedRows[0].DataBoundItem;
                    gridDocsAbertos.SelectedRows[0].Cells[4].Value = doc.GetPorPagarEcludingExtornos();
                }
            }

            RefreshTotal();
        }

        /// <summary>
        /// Sums column 4 over all rows into lTotal. Empty cells are skipped and a cell that
        /// decimal.TryParse cannot read adds 0. Negative amounts from credits lower the total.
        /// </summary>
        private void RefreshTotal()
        {
            decimal total = 0;

            for (int i = 0; i < gridDocsAbertos.Rows.Count; i++)
            {
                if (gridDocsAbertos.Rows[i].Cells[4].Value != null)
                {
                    decimal v = 0;
                    decimal.TryParse(gridDocsAbertos.Rows[i].Cells[4].Value.ToString(), out v);
                    total += v;
                }
            }

            lTotal.Text = CalteviaConv.ToStr(total);
        }

        private void gridClientes_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds and saves the receipt from the amounts in page two and returns the reloaded
        /// document. It returns null if the series is missing, the total is negative, the
        /// interest-days dialog returns -1, the payment dialog is not confirmed, or the save fails.
        /// If no row has a non-zero amount, it returns the filled but unsaved document without
        /// showing any dialog. TransStart is passed on to UpdateAndIntegrate.
        /// </summary>
        public Documento CreateRecibo(bool TransStart)
        {
            decimal TotalARecibo = 0m;
            bool haVenceAEntregar = false;

            DateTime dDoc = Sige3AppBase.Now;

            // Looks up the receipt series for the current date. Without one, no document can be
            // numbered.
            TipoDocumentoSerie ns = CalteviaApplication.SIGE.Params.Serie.GetSerie(dDoc, TipoConfiguracaoSerie.Recebimento);
            if (ns == null)
            {
                MsgBox.Go(MsgTipo.Error, "Falta configurar a série dos recibos", MsgBots.Ok);
                return null;
            }

            List<Documento> docsToPay = new List<Documento>();
            Documento doc = new Documento(Sige3AppBase.Database);

            // With no preset customer, this needs a selected row in gridClientes.
            doc.FillTerceiro(ns, dDoc, _cliente == null ? gridClientes.SelectedRows[0].DataBoundItem as Terceiro : _cliente);
            Utilizador utilizador = cmbDependentes.SelectedItem as Utilizador;

            // A chosen dependent replaces the customer's tax number and name on the receipt and
            // becomes its user.
            if (utilizador != null && utilizador.ID != 0)
            {
                doc.NIF = utilizador.NContribuinte;
                doc.Nome = utilizador.Nome;
                doc.refUtilizador = utilizador.ID;
            }

            List<long> utilizadores = new List<long>();
            bool consumidorFinal = false;

            // Every row's amount goes into the total, including negative credits. Only rows with a
            // non-zero amount add a receipt line and are passed to the interest step.
            for (int i = 0; i < gridDocsAbertos.Rows.Count; i++)
            {
                bool isMultaJuro = false;
                decimal pagAqui = 0m;

                if (gridDocsAbertos.Rows[i].Cells[4].Value != null)
                    pagAqui = CalteviaConv.ToDecimal(gridDocsAbertos.Rows[i].Cells[4].Value.ToString());

                TotalARecibo += pagAqui;

                if (pagAqui != 0m)
                {
                    haVenceAEntregar = true;
                    Documento docTemp = (Documento)gridDocsAbertos.Rows[i].DataBoundItem;

                    docsToPay.Add(docTemp);
                    
                    if (!isMultaJuro)
                    {
                        doc.Linhas.AddRecibo(docTemp, pagAqui);
                    }

                    // Collects the distinct users of the paid documents. A paid document with no
                    // user sets consumidorFinal, which stops the single-user assignment below.
                    if (docTemp.refUtilizador > 0 && utilizadores.IndexOf(docTemp.refUtilizador) == -1)
                        utilizadores.Add(docTemp.refUtilizador);
                    else if (docTemp.refUtilizador == 0)
                        consumidorFinal = true;
                }
            }

            // This applies only when no dependent is chosen (no item or the blank one). If every
            // paid document belongs to one user, the receipt goes to that user. Users 7 and 7
            // give 7. Users 7 and 9, or 7 plus a document with no user, leave it unset.
            if ((utilizador == null || utilizador.ID == 0) && utilizadores.Count == 1 && !consumidorFinal)
                doc.refUtilizador = utilizadores[0];

            // Credits can outweigh payments. For example, 100 paid plus -150 from a credit note
            // gives -50, and the receipt is refused.
            if (TotalARecibo < 0)
            {
                MsgBox.Go(MsgTipo.Error, "ATENÇÃO: O valor do recibo é negativo. Não é possível continuar", MsgBots.Ok);
                return null;
            }

            // ### Arranque da configuração do sistema de multas ###
            if (MultaFaturacao.NecessarioProcessarMulta(docsToPay, dDoc))
            {
                if (MessageBox.Show(Translator.Translate("Existem faturas vencidas, é para aplicar juros de mora?"), Translator.Translate("Emitir Recibo"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < docsToPay.Count; i++)
                    {
                        // Late-payment interest applies only to overdue Fatura and Fatura_recibo
                        // documents.
                        if (docsToPay[i].TipoDocumentoTipo != TiposDocumento.Fatura &&
                                docsToPay[i].TipoDocumentoTipo != TiposDocumento.Fatura_recibo ||
                                docsToPay[i].DataVencimento.Date >= doc.Data.Date)
                            continue;

                        // Passes the days overdue to the dialog. For a document due ten days
                        // before the receipt date, that is 10. A result of -1 abandons the whole
                        // receipt, and a positive result is stored as the document's interest
                        // days.
                        int dias = frmJurosMora.Run
                        ((int)(doc.Data.Date - docsToPay[i].DataVencimento.Date).TotalDays, docsToPay[i]);

                        if (dias == -1)
                            return null;
                        else
                            if (dias > 0)
                            {
                                docsToPay[i].DiasJurosMora = dias;
                            }
                    }

                    // A second question decides whether the interest is charged now. Its answer
                    // goes to ProcessarMulta as go.
                    bool go = false;

                    if (MessageBox.Show(Translator.Translate("Realiza o pagamento de juros de mora?"), Translator.Translate("Emitir Recibo"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        go = true;

                    MultaFaturacao.ProcessarMulta(docsToPay, doc, go);
                }
            }
            
            // #### Fim do sistema de multas ###

            if (haVenceAEntregar)
            {
                // Withholding is offered only for a Recibo with a positive total under licence
                // region Angola.
                if (doc.TipoDocumentoTipo == TiposDocumento.Recibo && doc.Totais.TotalComIva > 0 &&
                    Licenca.Regiao == RegiaoTipos.Angola)
                {
                    // The chosen withholding is capped at the receipt total. It is added as a line
                    // with quantity 1 and a negative unit price, so it reduces the receipt. The
                    // dialog is disposed whether or not it was confirmed.
                    frmEscolheRetencao frmRetencao = new frmEscolheRetencao();
                    frmRetencao.ValorMaximo = doc.Totais.TotalComIva;
                    DialogResult resposta = frmRetencao.ShowDialog();

                    if (resposta == DialogResult.OK)
                    {
                        Business.Produtos.Retencoes.RetencaoFonte r =
                            Business.Produtos.Retencoes.RetencaoFonte.GetByID(frmRetencao.Retencao);

                        if (r != null)
                        {
                            doc.Linhas.Add(    new DocumentoLinha(Sige3AppBase.Database)
                            {
                                refRetencaoFonte = frmRetencao.Retencao,
                                Tipo = DocumentoLinhaTipos.Normal,
                                Descricao = r.Nome,
                                PrecoUnitario = -frmRetencao.GetValor(),
                                Quant = 1
                            });
                        }
                    }
                    frmRetencao.Dispose();
                }

                #region Modos de Pagamento

                // Runs after the withholding step and reads TotalComIva after any withholding line
                // has been added. Cancelling here abandons the receipt before anything is saved.
                frmModoPagamento frm = new frmModoPagamento(doc);
                frm.ValorTotal = doc.Totais.TotalComIva;

                if (frm.ShowDialog() != DialogResult.OK)
                {
                    frm.Dispose();
                    return null;
                }
                else
                {
                    doc.Obs = frm.Observacoes;
                    doc.Total = frm.Total;
                    frm.Dispose();
                }

                // On success, the document is read back by its new DocumentoID so the caller gets
                // the stored state. On failure, the error is shown and null is returned.
                InsertAndIntegrateResult r_insert = doc.UpdateAndIntegrate(TransStart);
                
                if (!r_insert.IsOk())
                {
                    MsgBox.ShowError(r_insert.GetErrorMessage());
                    return null;
                }
                else
                {
                    doc.Select(doc.DocumentoID);
                }
                #endregion
            }

            return doc;
        }

        private void wizardPage2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
