/*
 * Lists the documents of a chosen series whose status is Integrado, optionally limited to an
 * issue-date range, and invoices the rows the user selects. InitMe fills the series combo with the
 * active sales-invoice and transport-invoice series, sets up three grid columns and leaves Faturar
 * disabled until a row is selected. Any change to the series, the dates or the radio buttons
 * reloads the grid through ActualizarGrid. btnOk_Click stamps each selected document with the
 * chosen invoice date, calls Facturar on it and reports progress after each one. At the end it
 * shows a single error or completion message.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Data.Sige3;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Containers;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.Databind;
using QuabeLor.Resources.Languages;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

#endregion

namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public class frmFacturar : FormCalteviaBase
    {


        private CalteviaBotao btnOk;
        private CalteviaBotao btnCancel;
        private CalteviaLabel calteviaLabel1;
        private ProgressBar progress;
        private CalteviaLabel lblProgresso;
        private CalteviaRadioButton rbDatas;
        private CalteviaLabel calteviaLabel8;
        private CalteviaLabel calteviaLabel9;
        private CalteviaDateTimePicker dtFim;
        private CalteviaDateTimePicker dtInicio;
        private CalteviaRadioButton rbTodos;
        private CalteviaComboBox cmbSerie;
        private Label label5;
        private CalteviaLabel calteviaLabel2;
        private CalteviaDateTimePicker DataFacturar;
        private CalteviaGroupBox calteviaGroupBox1;
        private CalteviaDataGridSearch gridDocumentos;

        /// <summary>
        /// Scales fractional progress onto the bar, so Progress turns a percent of 0.5 into a bar
        /// value of 50.
        /// </summary>
        private const int MAX = 100;
        private bool _Integrar = true;


        public frmFacturar()
        {
            InitializeComponent();
            // InitMe must run after InitializeComponent because it configures controls that method
            // creates.
            InitMe();
            this.Text = "Processo de Faturação";
            // Checking rbDatas raises rbDatas_CheckedChanged, which loads the grid for whatever
            // series the combo holds at that point.
            rbDatas.Checked = true;
        }

        private void InitMe()
        {
            TipoDocumentoSerie serie =
                new TipoDocumentoSerie(Sige3AppBase.Database);
            TipoDocumentoSerieList list =
                new TipoDocumentoSerieList(Sige3AppBase.Database);
            // Only series that are active at the current date are offered. The transport series
            // are appended after the sales series.
            list.SelectByTipoDocumentoTipoActivo(
                QuabeLor.Types.Enums2.TiposDocumento.FaturasVenda, DateTime.Now);

            TipoDocumentoSerieList listTransporte =
                new TipoDocumentoSerieList(Sige3AppBase.Database);
            listTransporte.SelectByTipoDocumentoTipoActivo(
                QuabeLor.Types.Enums2.TiposDocumento.FaturasTransporte, DateTime.Now);

            list.AddRange(listTransporte);

            // The combo shows Nome and carries TipoDocumentoSerieID as its value. ActualizarGrid
            // later casts that value to long.
            cmbSerie.DataBind(
                serie, "TipoDocumentoSerieID",
                list.AsGeneric, "Nome",
                "TipoDocumentoSerieID");

            gridDocumentos.AutoGenerateColumns = false;
            gridDocumentos.ReadOnly = true;
            gridDocumentos.AutoSizeColumnsMode =
                DataGridViewAutoSizeColumnsMode.Fill;

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Num";
            column.DataPropertyName = "NumAsStr";
            // Fill weights are relative. With weights of 0.2, 0.8 and 0.8, Num takes 0.2/1.8, or
            // about 11%, of the grid width.
            column.FillWeight = 0.2f;
            gridDocumentos.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Emissão";
            column.DataPropertyName = "Data";
            column.FillWeight = 0.8f;
            column.DefaultCellStyle.Format = "d";

            gridDocumentos.Columns.Add(column);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Descrição";
            column.DataPropertyName = "Descricao";
            column.FillWeight = 0.8f;
            gridDocumentos.Columns.Add(column);

            gridDocumentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDocumentos.SelectionChanged += new
                EventHandler(gridDocumentos_SelectionChanged);

            progress.Maximum = MAX;
            btnOk.Enabled = false;

        }

        private void gridDocumentos_SelectionChanged(object sender, EventArgs e)
        {
            // btnOk_Click disables btnCancel for its run; while it is disabled, a selection change
            // must not re-enable Faturar.
            btnOk.Enabled = btnCancel.Enabled && gridDocumentos.SelectedRows.Count != 0;
        }

        /// <summary>
        /// Expects percent between 0 and 1. DoEvents repaints the label and the bar while
        /// btnOk_Click's loop keeps the UI thread busy.
        /// </summary>
        private void Progress(string pass, double percent)
        {
            // Actualizar mensagem de progresso
            lblProgresso.Text = pass;

            progress.Value = (int)(percent * MAX);

            CalteviaApplication.DoEvents();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DocumentoList List = new DocumentoList(Sige3AppBase.Database);
            // DoEvents still processes input while the loop runs, so both buttons are disabled to
            // block a second run or closing mid-loop, and the loop walks the documents selected
            // at the click, not the grid's selection, which a click mid-loop may change.
            btnOk.Enabled = false;
            btnCancel.Enabled = false;
            foreach (DataGridViewRow row in gridDocumentos.SelectedRows)
                List.Add((Documento)row.DataBoundItem);

            // Stays empty unless some document fails. A failure only changes the final message,
            // and the loop still processes the remaining documents.
            string erro = "";

            for (int i = 0; i < List.Count; i++)
            {
                Documento doc = List[i];

                // Colocar a data de facturação
                doc.Data = DataFacturar.Value;

                InsertAndIntegrateResult ret = doc.Facturar();
                if (!ret.IsOk()) erro = "Ocorreram erros no processamento";

                // The 1.0 forces floating-point division. With 3 documents the fractions are
                // 0.333, 0.667 and 1.0, which Progress truncates to 33, 66 and 100.
                Progress(doc.Descricao, (i + 1.0) /
                    (List.Count));
            }

            if (erro != "")
                MsgBox.Go(MsgTipo.Erro, erro, MsgBots.Ok);
            else MsgBox.Go(MsgTipo.Mensagem, "Terminado", MsgBots.Ok);
        }

        /// <summary>
        /// Keeps the start date no later than the end date. Moving dtFim raises dtFim_ValueChanged,
        /// which then reloads the grid, so this branch skips its own reload.
        /// </summary>
        private void dtInicio_ValueChanged(object sender, EventArgs e)
        {
            if (dtInicio.Value > dtFim.Value)
            {
                dtFim.Value = dtInicio.Value;
            }
            else ActualizarGrid();
        }

        /// <summary>
        /// Mirror of dtInicio_ValueChanged. Pulling dtInicio back raises that handler, and it
        /// performs the reload.
        /// </summary>
        private void dtFim_ValueChanged(object sender, EventArgs e)
        {
            if (dtFim.Value < dtInicio.Value)
            {
                dtInicio.Value = dtFim.Value;
            }
            else ActualizarGrid();
        }

        /// <summary>
        /// Switching between the two radio buttons raises CheckedChanged on both of them, so each
        /// switch triggers ActualizarGrid twice.
        /// </summary>
        private void rbDatas_CheckedChanged(object sender, EventArgs e)
        {
            ActualizarGrid();
        }

        private void rbTodos_CheckedChanged(object sender, EventArgs e)
        {
            ActualizarGrid();
        }

        private void cmbSerie_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActualizarGrid();
        }

        internal void ActualizarGrid()
        {
            // Returns when the combo has no selection, so the grid keeps its current contents.
            if (cmbSerie.SelectedItem == null) return;

            TipoDocumentoSerie serie = new TipoDocumentoSerie(Sige3AppBase.Database);
            // Reloads the full series record from the database using the ID stored in the combo
            // item.
            serie.Select((long)((ComboItem)cmbSerie.SelectedItem).GetValue());

            DocumentoList List = new DocumentoList(Sige3AppBase.Database);
            // The date range applies only when rbDatas is checked. Otherwise every document of the
            // series is fetched.
            if (rbDatas.Checked) List.SelectBySerieDatas(serie, dtInicio.Value, dtFim.Value);
            else List.SelectBySerie(serie);

            // Walks backwards so that RemoveAt does not shift indices that have not been visited
            // yet. Only documents with status Integrado remain.
            for (int i = List.Count - 1; i >= 0; i--)
            {
                if (List[i].Status !=
                    DocumentoStatus.Integrado) List.RemoveAt(i);
            }

            // Rebinding replaces the rows, and the SelectionChanged handler recomputes whether
            // Faturar is enabled.
            gridDocumentos.SetDataSource(List.AsGeneric);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when disposing is true, and only if
            // it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuabeLor.SIGE3.Facturacao.Forms.frmFacturar));
            this.btnOk = new QuabeLor.Forms.Common.CalteviaBotao();
            this.btnCancel = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.lblProgresso = new QuabeLor.Forms.Common.CalteviaLabel();
            this.rbDatas = new QuabeLor.Forms.Common.CalteviaRadioButton();
            this.calteviaLabel8 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaLabel9 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.dtFim = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.dtInicio = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.rbTodos = new QuabeLor.Forms.Common.CalteviaRadioButton();
            this.cmbSerie = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.DataFacturar = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaGroupBox1 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.gridDocumentos = new QuabeLor.Forms.Data.CalteviaDataGridSearch();
            this.calteviaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentos)).BeginInit();
            this.SuspendLayout();
            this.btnOk.CommandKey = "";
            this.btnOk.DefaultButton = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled2 = true;
            this.btnOk.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnOk.Icone = ((System.Drawing.Icon)(resources.GetObject("btnOk.Icone")));
            this.btnOk.IconKey = null;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.IsTranslated = false;
            this.btnOk.Location = new System.Drawing.Point(444, 329);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShortcutText = "";
            this.btnOk.ShowShortcut = false;
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "Faturar";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Button;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.CommandKey = "";
            this.btnCancel.DefaultButton = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Enabled2 = true;
            this.btnCancel.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnCancel.Icone = ((System.Drawing.Icon)(resources.GetObject("btnCancel.Icone")));
            this.btnCancel.IconKey = null;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.IsTranslated = false;
            this.btnCancel.Location = new System.Drawing.Point(446, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShortcutText = "";
            this.btnCancel.ShowShortcut = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Fechar";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Button;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.calteviaLabel1.AutoEllipsis = true;
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.DoNotTranslate = false;
            this.calteviaLabel1.IsTranslated = false;
            this.calteviaLabel1.Location = new System.Drawing.Point(26, 114);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(118, 13);
            this.calteviaLabel1.TabIndex = 8;
            this.calteviaLabel1.Text = "Documentos a Faturar";
            this.progress.Location = new System.Drawing.Point(34, 374);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(487, 20);
            this.progress.TabIndex = 11;
            this.lblProgresso.AutoEllipsis = true;
            this.lblProgresso.AutoSize = true;
            this.lblProgresso.DoNotTranslate = false;
            this.lblProgresso.IsTranslated = false;
            this.lblProgresso.Location = new System.Drawing.Point(28, 316);
            this.lblProgresso.Name = "lblProgresso";
            this.lblProgresso.Size = new System.Drawing.Size(0, 13);
            this.lblProgresso.TabIndex = 12;
            this.rbDatas.AutoSize = true;
            this.rbDatas.Location = new System.Drawing.Point(34, 54);
            this.rbDatas.Name = "rbDatas";
            this.rbDatas.Size = new System.Drawing.Size(81, 17);
            this.rbDatas.TabIndex = 39;
            this.rbDatas.Text = "Entre Datas";
            this.rbDatas.UseVisualStyleBackColor = true;
            this.rbDatas.Value = 0;
            this.rbDatas.CheckedChanged += new System.EventHandler(this.rbDatas_CheckedChanged);
            this.calteviaLabel8.AutoEllipsis = true;
            this.calteviaLabel8.DoNotTranslate = false;
            this.calteviaLabel8.IsTranslated = false;
            this.calteviaLabel8.Location = new System.Drawing.Point(173, 76);
            this.calteviaLabel8.Name = "calteviaLabel8";
            this.calteviaLabel8.Size = new System.Drawing.Size(21, 21);
            this.calteviaLabel8.TabIndex = 15;
            this.calteviaLabel8.Text = "a";
            this.calteviaLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.calteviaLabel9.AutoEllipsis = true;
            this.calteviaLabel9.DoNotTranslate = false;
            this.calteviaLabel9.IsTranslated = false;
            this.calteviaLabel9.Location = new System.Drawing.Point(51, 76);
            this.calteviaLabel9.Name = "calteviaLabel9";
            this.calteviaLabel9.Size = new System.Drawing.Size(25, 21);
            this.calteviaLabel9.TabIndex = 15;
            this.calteviaLabel9.Text = "De:";
            this.calteviaLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dtFim.CustomFormat = "dd-MM-yyyy";
            this.dtFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFim.Location = new System.Drawing.Point(200, 78);
            this.dtFim.Name = "dtFim";
            this.dtFim.Size = new System.Drawing.Size(85, 20);
            this.dtFim.TabIndex = 10;
            this.dtFim.ValueChanged += new System.EventHandler(this.dtFim_ValueChanged);
            this.dtInicio.CustomFormat = "dd-MM-yyyy";
            this.dtInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtInicio.Location = new System.Drawing.Point(82, 78);
            this.dtInicio.Name = "dtInicio";
            this.dtInicio.Size = new System.Drawing.Size(85, 20);
            this.dtInicio.TabIndex = 10;
            this.dtInicio.ValueChanged += new System.EventHandler(this.dtInicio_ValueChanged);
            this.rbTodos.AutoSize = true;
            this.rbTodos.Location = new System.Drawing.Point(371, 54);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.Size = new System.Drawing.Size(55, 17);
            this.rbTodos.TabIndex = 40;
            this.rbTodos.Text = "Todos";
            this.rbTodos.UseVisualStyleBackColor = true;
            this.rbTodos.Value = 0;
            this.rbTodos.CheckedChanged += new System.EventHandler(this.rbTodos_CheckedChanged);
            this.cmbSerie.AutoSort = true;
            this.cmbSerie.DoNotTranslate = true;
            this.cmbSerie.DoNotTranslateEnums = false;
            this.cmbSerie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerie.FormattingEnabled = true;
            this.cmbSerie.IsTranslated = false;
            this.cmbSerie.Location = new System.Drawing.Point(72, 15);
            this.cmbSerie.Name = "cmbSerie";
            this.cmbSerie.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cmbSerie.ShowSearchToolTip = true;
            this.cmbSerie.Size = new System.Drawing.Size(213, 21);
            this.cmbSerie.TabIndex = 37;
            this.cmbSerie.SelectedIndexChanged += new System.EventHandler(this.cmbSerie_SelectedIndexChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "Série";
            this.calteviaLabel2.AutoEllipsis = true;
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.DoNotTranslate = false;
            this.calteviaLabel2.IsTranslated = false;
            this.calteviaLabel2.Location = new System.Drawing.Point(220, 337);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new System.Drawing.Size(87, 13);
            this.calteviaLabel2.TabIndex = 45;
            this.calteviaLabel2.Text = "Data de Fatura:";
            this.calteviaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DataFacturar.CustomFormat = "dd-MM-yyyy";
            this.DataFacturar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DataFacturar.Location = new System.Drawing.Point(331, 333);
            this.DataFacturar.Name = "DataFacturar";
            this.DataFacturar.Size = new System.Drawing.Size(85, 20);
            this.DataFacturar.TabIndex = 44;
            this.calteviaGroupBox1.Controls.Add(this.gridDocumentos);
            this.calteviaGroupBox1.DoNotTranslate = false;
            this.calteviaGroupBox1.Location = new System.Drawing.Point(27, 126);
            this.calteviaGroupBox1.Name = "calteviaGroupBox1";
            this.calteviaGroupBox1.Size = new System.Drawing.Size(492, 197);
            this.calteviaGroupBox1.TabIndex = 47;
            this.calteviaGroupBox1.TabStop = false;
            this.gridDocumentos.ActualRecordSTR = "Registo Atual:";
            this.gridDocumentos.AllowUserToAddRows = false;
            this.gridDocumentos.AllowUserToDeleteRows = false;
            this.gridDocumentos.AllowUserToResizeRows = false;
            this.gridDocumentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDocumentos.DataBindList = null;
            this.gridDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDocumentos.DoNotTranslate = false;
            this.gridDocumentos.DoNotTranslateEnums = false;
            this.gridDocumentos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridDocumentos.FoundRecordsSTR = "Registos encontrados:";
            this.gridDocumentos.HasMouseOverStyle = true;
            this.gridDocumentos.Location = new System.Drawing.Point(3, 16);
            this.gridDocumentos.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.gridDocumentos.Name = "gridDocumentos";
            this.gridDocumentos.NoRecordsSTR = "Sem registos";
            this.gridDocumentos.RecordsFound = 0;
            this.gridDocumentos.RowHeadersVisible = false;
            this.gridDocumentos.SearchBuffer = "";
            this.gridDocumentos.SearchColumnSTR = "Coluna Pesquisa:";
            this.gridDocumentos.SearchCriteriaSTR = "Critério Pesquisa:";
            this.gridDocumentos.SelectedRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(222)))), ((int)(((byte)(244)))));
            this.gridDocumentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDocumentos.Show_integrated_search = true;
            this.gridDocumentos.ShowOnlyFoundRecords = false;
            this.gridDocumentos.ShowWaitingText = false;
            this.gridDocumentos.Size = new System.Drawing.Size(486, 148);
            this.gridDocumentos.TabIndex = 9;
            this.gridDocumentos.TotalRecordsSTR = "Total Registos:";
            this.gridDocumentos.WaitingText = "Por favor aguarde...";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 434);
            this.Controls.Add(this.calteviaLabel2);
            this.Controls.Add(this.calteviaGroupBox1);
            this.Controls.Add(this.DataFacturar);
            this.Controls.Add(this.rbDatas);
            this.Controls.Add(this.calteviaLabel8);
            this.Controls.Add(this.cmbSerie);
            this.Controls.Add(this.calteviaLabel9);
            this.Controls.Add(this.dtFim);
            this.Controls.Add(this.lblProgresso);
            this.Controls.Add(this.dtInicio);
            this.Controls.Add(this.rbTodos);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.calteviaLabel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progress);
            this.Name = "frmIntegrarDesintegrarSerie";
            this.Text = "Integração em Série";
            this.calteviaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
