/*
 * Runs a three-page wizard that settles one client's open advances against that client's open
 * debts by issuing receipts. The constructor fills the first page's search grid with third parties
 * that still have open documents. Arriving at page two loads the selected client's advances and
 * debts into two read-only grids. Arriving at page three starts a BackgroundWorker, which queries
 * the same documents again and, inside one database transaction, issues receipts pairing each
 * advance with debts until the advance's balance is used. Progress reaches the bar through
 * ProgressChanged, and RunWorkerCompleted re-enables Next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms;
using QuabeLor.Forms.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using NLog;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class frmLiquidarAdiantamentos : Form
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        
        private delegate void InvokeHandler();
        /// <summary>
        /// Marshals the handler onto the control's UI thread with Invoke when called from another
        /// thread. Otherwise, and whenever the control is already disposed, it runs the handler
        /// directly on the calling thread.
        /// </summary>
        private static void SafeInvoke(Control control, InvokeHandler handler)
        {
            if (!control.IsDisposed && control.InvokeRequired)
                control.Invoke(handler);
            else
                handler();
        }

        /// <summary>
        /// Shows the wizard modally and blocks until the user closes it.
        /// </summary>
        public static void Run()
        {
            frmLiquidarAdiantamentos f = new frmLiquidarAdiantamentos();

            f.ShowDialog();
        }

        private System.ComponentModel.IContainer components = null;

        public frmLiquidarAdiantamentos()
        {
            InitializeComponent();

            TerceiroList tl = new TerceiroList(Sige3AppBase.Database);
            tl.SelectAll();

            // Only third parties with at least one open document, reversals excluded, stay in the
            // list, so every client offered has something to settle.
            tl.RemoveAll(p => p.DocumentosEmAbertoExcludingEstornos.Count == 0);
            this.dgsTerceiro.SetDataSource(tl.AsGeneric);
            this.dgsTerceiro.InitWizard(this.calteviaWizard1);

            // The handlers are shifted by one page: the "Page1" handler runs when page two is
            // reached with Next, and the "Page2" handler runs on reaching page three.
            this.calteviaWizardPage2.ShowFromNext += this.calteviaWizardPage1_ShowFromNext;
            this.calteviaWizardPage3.ShowFromNext += this.calteviaWizardPage2_ShowFromNext;

            // With generation off, the grids show only the three designer columns, not every
            // property of the bound documents.
            this.dgvAdiantamento.AutoGenerateColumns = false;
            this.dgvDivida.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Runs only when exactly one client row is selected; otherwise both grids keep their
        /// previous data source. Advances are documents of type AdiantamentoCliente or
        /// RecibosAdiantamentoCliente; debts are every other open type.
        /// </summary>
        private void calteviaWizardPage1_ShowFromNext(object sender, EventArgs e)
        {
            if (dgsTerceiro.SelectedRows.Count == 1)
            {
                DocumentoList docs = new DocumentoList(Sige3AppBase.Database);
                DocumentoList dividas = new DocumentoList(Sige3AppBase.Database);

                docs.SelectAbertosByTerceiroExcludingExtornos((Terceiro)dgsTerceiro.SelectedRows[0].DataBoundItem);
                docs.RemoveAll(p => p.TipoDocumentoTipo != TiposDocumento.AdiantamentoCliente && p.TipoDocumentoTipo != TiposDocumento.RecibosAdiantamentoCliente);
                docs.SortByData();
                dgvAdiantamento.DataSource = docs;

                dividas.SelectAbertosByTerceiroExcludingExtornos((Terceiro)dgsTerceiro.SelectedRows[0].DataBoundItem);
                dividas.RemoveAll(p => p.TipoDocumentoTipo == TiposDocumento.AdiantamentoCliente || p.TipoDocumentoTipo == TiposDocumento.RecibosAdiantamentoCliente);
                dividas.SortByData();
                dgvDivida.DataSource = dividas;

            }
        }

        private void calteviaWizardPage2_ShowFromNext(object sender, EventArgs e)
        {
            // Back and Next are locked so the run cannot be left or started twice; only Next is
            // unlocked again on completion.
            this.calteviaWizard1.CanBack = false;
            this.calteviaWizard1.NextEnabled = false;

            progressBar1.Maximum = 100;
            progressBar1.Step = 1;
            progressBar1.Value = 0;

            // A fresh worker is built on every visit to page three, and its handlers are wired
            // here instead of in InitializeComponent.
            backgroundWorker1 = new BackgroundWorker();

            backgroundWorker1.DoWork += this.backgroundWorker1_DoWork;
            backgroundWorker1.ProgressChanged += this.backgroundWorker1_ProgressChanged;
            backgroundWorker1.RunWorkerCompleted += this.backgroundWorker1_RunWorkerCompleted;

            // Must be true before ReportProgress is called, or BackgroundWorker throws
            // InvalidOperationException.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every receipt from this run shares one transaction, committed at the end unless an
            // exception reaches the catch block.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);

            try
            {
                int i = 0;

                // The receipt series is fetched once, for the current time and the advance
                // configuration, and is reused for every receipt.
                TipoDocumentoSerie ts = CalteviaApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now,
                    TipoConfiguracaoSerie.AdiantamentoCliente, null);

                DocumentoList docs = new DocumentoList(Sige3AppBase.Database);
                DocumentoList dividas = new DocumentoList(Sige3AppBase.Database);
                // Advances are selected again here rather than read from the grid, using the
                // client row selected in dgsTerceiro.
                docs.SelectAbertosByTerceiroExcludingExtornos((Terceiro)dgsTerceiro.SelectedRows[0].DataBoundItem);
                docs.RemoveAll(p => p.TipoDocumentoTipo != TiposDocumento.AdiantamentoCliente && p.TipoDocumentoTipo != TiposDocumento.RecibosAdiantamentoCliente);
                docs.SortByData();
                foreach (Documento doc in docs)
                {
                    i++;
                    System.Threading.Thread.Sleep(500);
                    // Progress is reported before each advance is handled, so three advances give
                    // 33, 66 and 100. Count is at least one inside the loop, so the division is
                    // safe.
                    backgroundWorker1.ReportProgress(i * 100 / docs.Count);

                    // An advance with money to settle has a negative outstanding value; negating
                    // it gives the amount available, for example -150 becomes 150. Advances at
                    // zero or above are skipped.
                    decimal liquidar = doc.GetPorPagarEcludingExtornos() * -1;

                    if (liquidar <= 0)
                        continue;

                    // Debts are selected again for every advance, after the previous advance's
                    // receipts have already been written.
                    dividas.SelectAbertosByTerceiroExcludingExtornos((Terceiro)dgsTerceiro.SelectedRows[0].DataBoundItem);
                    dividas.RemoveAll(p => p.TipoDocumentoTipo == TiposDocumento.AdiantamentoCliente || p.TipoDocumentoTipo == TiposDocumento.RecibosAdiantamentoCliente);
                    dividas.SortByData();
                    foreach (Documento divida in dividas)
                    {
                        if (liquidar <= 0)
                            break;

                        decimal valor = divida.GetPorPagarEcludingExtornos();

                        // Credit documents among the debts (credit notes) owe nothing: skipped.
                        if (valor <= 0)
                            continue;

                        // The receipt takes the smaller of the remaining advance and the debt.
                        // With 150 available and debts of 100 and 80, the first receipt is 100,
                        // leaving 50; the second is 50, leaving 0, and the next pass breaks out.
                        valor = liquidar >= valor ? valor : liquidar;

                        DateTime data = Sige3AppBase.Now;

                        InsertAndIntegrateResult res = null;

                        Documento recibo = new Documento(Sige3AppBase.Database);

                        // The receipt's third party comes from the debt, and its user reference
                        // defaults to the debt's.
                        recibo.FillTerceiro(ts, data, divida.Terceiro);
                        recibo.refUtilizador = divida.refUtilizador;

                        if (divida.Terceiro != null)
                            Logger.Debug("frmLiquidarAdiantamentos | backgroundWorker1_DoWork |UmDocumentoPorDependente: " + CalteviaApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: " + divida.Terceiro.Codigo + ", " + divida.Terceiro.Nome + " | Dependentes: " + divida.Terceiro.Dependentes.Count);
                        else
                            Logger.Debug("frmLiquidarAdiantamentos | backgroundWorker1_DoWork |UmDocumentoPorDependente: " + CalteviaApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente + " | Cliente: NULL");

                        // EmitirAvencaParaOUtilizador wins over UmDocumentoPorDependente. The
                        // first issues the receipt in the debt user's name and tax number; the
                        // second only sets the user reference.
                        if (divida.Utilizador != null && CalteviaApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
                        {
                            recibo.NIF = divida.Utilizador.NContribuinte;
                            recibo.Nome = divida.Utilizador.Nome;
                            recibo.refUtilizador = divida.Utilizador.ID;
                        }
                        else if (divida.Utilizador != null && CalteviaApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente)
                        {
                            recibo.refUtilizador = divida.Utilizador.ID;
                        }

                        // The debt line is +valor and the advance line is -valor, so the two lines
                        // of a receipt sum to zero.
                        recibo.Linhas.AddRecibo(divida, valor);
                        recibo.Linhas.AddRecibo(doc, -valor);
                        res = recibo.UpdateAndIntegrate(false, null);

                        // A failed receipt is only logged; liquidar is unchanged, so the same
                        // amount is offered to the next debt, and the transaction is not rolled
                        // back.
                        if (!res.IsOk())
                            CalteviaApplication.Log("Recibo adiantamentos - Não foi possível emitir recibo para os documentos " + doc.Descricao + ", " + divida.Descricao + " | " + res.GetErrorMessage(), EventLogEntryType.Error);
                        else
                            liquidar -= valor;
                    }

                }


            }
            catch (Exception ex)
            {
                // Rollback and return skip the commit; the exception is handled here, so
                // RunWorkerCompleted still fires and Next is re-enabled.
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                CalteviaApplication.Log("Liquidar Adiantamentos | " + ex.Message, EventLogEntryType.Error);
                MsgBox.Go(MsgTipo.Error, ex.Message, MsgBots.Ok);
                return;
            }

            Sige3AppBase.Database.CommitIfStartedByMe(true);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage is applied to the bar through SafeInvoke, which calls Invoke only if
            // this runs off the bar's UI thread.
            SafeInvoke(this.progressBar1, () => this.progressBar1.Value = e.ProgressPercentage);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only Next is restored, so the user can finish the wizard; Back stays disabled.
            SafeInvoke(this.calteviaWizard1, () => this.calteviaWizard1.NextEnabled = true);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Page order in Pages is client, documents, progress. MultiSelect is off on dgsTerceiro,
        /// so at most one client row can be selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.calteviaWizard1 = new QuabeLor.Forms.Wizard.CalteviaWizard();
            this.calteviaWizardHeader1 = new QuabeLor.Forms.Wizard.CalteviaWizardHeader();
            this.calteviaWizardPage2 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.cLabel3 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.cLabel2 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.dgvDivida = new QuabeLor.Forms.Data.CalteviaDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAdiantamento = new QuabeLor.Forms.Data.CalteviaDataGridView();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PorLiquidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calteviaWizardPage1 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.dgsTerceiro = new QuabeLor.Forms.Data.CalteviaDataGridSearch();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calteviaWizardPage3 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.cLabel1 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.calteviaWizard1.SuspendLayout();
            this.calteviaWizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDivida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdiantamento)).BeginInit();
            this.calteviaWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgsTerceiro)).BeginInit();
            this.calteviaWizardPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // calteviaWizard1
            // 
            this.calteviaWizard1.BackButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.BackVisible = true;
            this.calteviaWizard1.CanBack = true;
            this.calteviaWizard1.CancelButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.CommonHeader = this.calteviaWizardHeader1;
            this.calteviaWizard1.Controls.Add(this.calteviaWizardPage2);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardPage1);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardPage3);
            this.calteviaWizard1.FecharName = "Fechar";
            this.calteviaWizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calteviaWizard1.ForwardButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.Location = new System.Drawing.Point(12, 89);
            this.calteviaWizard1.Name = "calteviaWizard1";
            this.calteviaWizard1.Pages.AddRange(new QuabeLor.Forms.Wizard.CalteviaWizardPage[] {
            this.calteviaWizardPage1,
            this.calteviaWizardPage2,
            this.calteviaWizardPage3});
            this.calteviaWizard1.PageTitleAsDescription = false;
            this.calteviaWizard1.Size = new System.Drawing.Size(1070, 313);
            this.calteviaWizard1.TabIndex = 0;
            // 
            // calteviaWizardHeader1
            // 
            this.calteviaWizardHeader1.BackColor = System.Drawing.SystemColors.Control;
            this.calteviaWizardHeader1.CausesValidation = false;
            this.calteviaWizardHeader1.Description = "";
            this.calteviaWizardHeader1.Image = null;
            this.calteviaWizardHeader1.Location = new System.Drawing.Point(12, 12);
            this.calteviaWizardHeader1.Name = "calteviaWizardHeader1";
            this.calteviaWizardHeader1.Size = new System.Drawing.Size(1070, 71);
            this.calteviaWizardHeader1.TabIndex = 1;
            this.calteviaWizardHeader1.Title = "Liquidar Adiantamentos";
            // 
            // calteviaWizardPage2
            // 
            this.calteviaWizardPage2.Controls.Add(this.cLabel3);
            this.calteviaWizardPage2.Controls.Add(this.cLabel2);
            this.calteviaWizardPage2.Controls.Add(this.dgvDivida);
            this.calteviaWizardPage2.Controls.Add(this.dgvAdiantamento);
            this.calteviaWizardPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizardPage2.IsFinishPage = false;
            this.calteviaWizardPage2.Location = new System.Drawing.Point(0, 0);
            this.calteviaWizardPage2.Name = "calteviaWizardPage2";
            this.calteviaWizardPage2.Size = new System.Drawing.Size(1070, 255);
            this.calteviaWizardPage2.TabIndex = 2;
            this.calteviaWizardPage2.Title = "Documentos em aberto";
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel3.Location = new System.Drawing.Point(573, 13);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(42, 13);
            this.cLabel3.TabIndex = 4;
            this.cLabel3.Text = "Dívida";
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel2.Location = new System.Drawing.Point(3, 13);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(94, 13);
            this.cLabel2.TabIndex = 3;
            this.cLabel2.Text = "Adiantamentos";
            // 
            // dgvDivida
            // 
            this.dgvDivida.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDivida.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvDivida.DoNotTranslate = false;
            this.dgvDivida.DoNotTranslateEnums = false;
            this.dgvDivida.Location = new System.Drawing.Point(570, 29);
            this.dgvDivida.Name = "dgvDivida";
            this.dgvDivida.RowHeadersVisible = false;
            this.dgvDivida.Size = new System.Drawing.Size(500, 223);
            this.dgvDivida.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Data";
            this.dataGridViewTextBoxColumn1.FillWeight = 30F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Data";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Descricao";
            this.dataGridViewTextBoxColumn2.FillWeight = 60F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "ValorFaltaExcludingExtorno";
            this.dataGridViewTextBoxColumn3.FillWeight = 20F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Por Liquidar";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dgvAdiantamento
            // 
            this.dgvAdiantamento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdiantamento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Data,
            this.Descricao,
            this.PorLiquidar});
            this.dgvAdiantamento.DoNotTranslate = false;
            this.dgvAdiantamento.DoNotTranslateEnums = false;
            this.dgvAdiantamento.Location = new System.Drawing.Point(0, 29);
            this.dgvAdiantamento.Name = "dgvAdiantamento";
            this.dgvAdiantamento.RowHeadersVisible = false;
            this.dgvAdiantamento.Size = new System.Drawing.Size(500, 223);
            this.dgvAdiantamento.TabIndex = 0;
            // 
            // Data
            // 
            this.Data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Data.DataPropertyName = "Data";
            this.Data.FillWeight = 30F;
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            // 
            // Descricao
            // 
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descricao.DataPropertyName = "Descricao";
            this.Descricao.FillWeight = 60F;
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.Name = "Descricao";
            // 
            // PorLiquidar
            // 
            this.PorLiquidar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PorLiquidar.DataPropertyName = "ValorFaltaExcludingExtorno";
            this.PorLiquidar.FillWeight = 20F;
            this.PorLiquidar.HeaderText = "Por Liquidar";
            this.PorLiquidar.Name = "PorLiquidar";
            // 
            // calteviaWizardPage1
            // 
            this.calteviaWizardPage1.Controls.Add(this.dgsTerceiro);
            this.calteviaWizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizardPage1.IsFinishPage = false;
            this.calteviaWizardPage1.Location = new System.Drawing.Point(0, 0);
            this.calteviaWizardPage1.Name = "calteviaWizardPage1";
            this.calteviaWizardPage1.Size = new System.Drawing.Size(1070, 255);
            this.calteviaWizardPage1.TabIndex = 1;
            this.calteviaWizardPage1.Title = "Seleccionar cliente";
            // 
            // dgsTerceiro
            // 
            this.dgsTerceiro.ActualRecordSTR = "Registo Atual:";
            this.dgsTerceiro.AllowUserToAddRows = false;
            this.dgsTerceiro.AllowUserToDeleteRows = false;
            this.dgsTerceiro.AllowUserToResizeRows = false;
            this.dgsTerceiro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgsTerceiro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Nome});
            this.dgsTerceiro.DataBindList = null;
            this.dgsTerceiro.DoNotTranslate = false;
            this.dgsTerceiro.DoNotTranslateEnums = false;
            this.dgsTerceiro.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgsTerceiro.FoundRecordsSTR = "Registos encontrados:";
            this.dgsTerceiro.HasMouseOverStyle = true;
            this.dgsTerceiro.Location = new System.Drawing.Point(0, 0);
            this.dgsTerceiro.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dgsTerceiro.MultiSelect = false;
            this.dgsTerceiro.Name = "dgsTerceiro";
            this.dgsTerceiro.NoRecordsSTR = "Sem registos";
            this.dgsTerceiro.RecordsFound = 0;
            this.dgsTerceiro.RowHeadersVisible = false;
            this.dgsTerceiro.SearchBuffer = "";
            this.dgsTerceiro.SearchColumnSTR = "Coluna Pesquisa:";
            this.dgsTerceiro.SearchCriteriaSTR = "Critério Pesquisa:";
            this.dgsTerceiro.SelectedRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(222)))), ((int)(((byte)(244)))));
            this.dgsTerceiro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgsTerceiro.Show_integrated_search = true;
            this.dgsTerceiro.ShowOnlyFoundRecords = false;
            this.dgsTerceiro.ShowWaitingText = false;
            this.dgsTerceiro.Size = new System.Drawing.Size(1070, 222);
            this.dgsTerceiro.TabIndex = 3;
            this.dgsTerceiro.TotalRecordsSTR = "Total Registos:";
            this.dgsTerceiro.WaitingText = "Por favor aguarde...";
            // 
            // Codigo
            // 
            this.Codigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.FillWeight = 20F;
            this.Codigo.HeaderText = "Código";
            this.Codigo.Name = "Codigo";
            // 
            // Nome
            // 
            this.Nome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nome.DataPropertyName = "Nome";
            this.Nome.FillWeight = 80F;
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            // 
            // calteviaWizardPage3
            // 
            this.calteviaWizardPage3.Controls.Add(this.cLabel1);
            this.calteviaWizardPage3.Controls.Add(this.progressBar1);
            this.calteviaWizardPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizardPage3.IsFinishPage = true;
            this.calteviaWizardPage3.Location = new System.Drawing.Point(0, 0);
            this.calteviaWizardPage3.Name = "calteviaWizardPage3";
            this.calteviaWizardPage3.Size = new System.Drawing.Size(1070, 255);
            this.calteviaWizardPage3.TabIndex = 3;
            this.calteviaWizardPage3.Title = null;
            // 
            // cLabel1
            // 
            this.cLabel1.AutoSize = true;
            this.cLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel1.Location = new System.Drawing.Point(88, 66);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(99, 14);
            this.cLabel1.TabIndex = 1;
            this.cLabel1.Text = "A gerar recibos";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(80, 95);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(930, 42);
            this.progressBar1.TabIndex = 0;
            // 
            // frmLiquidarAdiantamentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 414);
            this.Controls.Add(this.calteviaWizardHeader1);
            this.Controls.Add(this.calteviaWizard1);
            this.Name = "frmLiquidarAdiantamentos";
            this.Text = "Liquidar Adiantamentos";
            this.calteviaWizard1.ResumeLayout(false);
            this.calteviaWizardPage2.ResumeLayout(false);
            this.calteviaWizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDivida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdiantamento)).EndInit();
            this.calteviaWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgsTerceiro)).EndInit();
            this.calteviaWizardPage3.ResumeLayout(false);
            this.calteviaWizardPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null until the page-three handler assigns a new instance.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private QuabeLor.Forms.Wizard.CalteviaWizard calteviaWizard1;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage calteviaWizardPage1;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage calteviaWizardPage2;
        private QuabeLor.Forms.Wizard.CalteviaWizardHeader calteviaWizardHeader1;
        private CalteviaDataGridView dgvDivida;
        private CalteviaDataGridView dgvAdiantamento;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage calteviaWizardPage3;
        private CalteviaDataGridSearch dgsTerceiro;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Nome;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn Descricao;
        private DataGridViewTextBoxColumn PorLiquidar;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel cLabel1;
        private ProgressBar progressBar1;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel cLabel3;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel cLabel2;
    }
}
