namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public partial class frmImpressaoSerie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImpressaoSerie));
            this.calteviaPanel1 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.calteviaPanel2 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.calteviaPanel3 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.wizard1 = new QuabeLor.Forms.Wizard.CalteviaWizard();
            this.header1 = new QuabeLor.Forms.Wizard.CalteviaWizardHeader();
            this.pagePesquisa = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.chkImprimirOriginalemail = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.rbPDF = new QuabeLor.Forms.Common.CalteviaRadioButton();
            this.rbNormal = new QuabeLor.Forms.Common.CalteviaRadioButton();
            this.cmbSerie = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTipoDoc = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pageDocumentos = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.txtProgress = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.printProgress = new QuabeLor.Forms.Common.CalteviaProgressBar();
            this.gridDocumentos = new QuabeLor.Forms.Data.CalteviaDataGridSearch();
            this.TipoDocumentoSerieBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CondicaoPagamentoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TerceiroBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.EscolaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.DocumentoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.LinhasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.wizard1.SuspendLayout();
            this.pagePesquisa.SuspendLayout();
            this.pageDocumentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoDocumentoSerieBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CondicaoPagamentoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerceiroBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscolaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinhasBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // calteviaPanel1
            // 
            this.calteviaPanel1.Location = new System.Drawing.Point(0, 0);
            this.calteviaPanel1.Name = "calteviaPanel1";
            this.calteviaPanel1.Size = new System.Drawing.Size(200, 100);
            this.calteviaPanel1.TabIndex = 0;
            // 
            // calteviaPanel2
            // 
            this.calteviaPanel2.Location = new System.Drawing.Point(0, 0);
            this.calteviaPanel2.Name = "calteviaPanel2";
            this.calteviaPanel2.Size = new System.Drawing.Size(200, 100);
            this.calteviaPanel2.TabIndex = 0;
            // 
            // calteviaPanel3
            // 
            this.calteviaPanel3.Location = new System.Drawing.Point(0, 0);
            this.calteviaPanel3.Name = "calteviaPanel3";
            this.calteviaPanel3.Size = new System.Drawing.Size(200, 100);
            this.calteviaPanel3.TabIndex = 0;
            // 
            // wizard1
            // 
            this.wizard1.BackVisible = true;
            this.wizard1.CanBack = true;
            this.wizard1.CommonHeader = this.header1;
            this.wizard1.Controls.Add(this.pagePesquisa);
            this.wizard1.Controls.Add(this.pageDocumentos);
            this.wizard1.Controls.Add(this.header1);
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FecharName = "Fechar";
            this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new QuabeLor.Forms.Wizard.CalteviaWizardPage[] {
            this.pagePesquisa,
            this.pageDocumentos});
            this.wizard1.PageTitleAsDescription = true;
            this.wizard1.Size = new System.Drawing.Size(555, 362);
            this.wizard1.TabIndex = 0;
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "Pesquisa Documentos";
            this.header1.Dock = System.Windows.Forms.DockStyle.Top;
            this.header1.Image = null;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(555, 54);
            this.header1.TabIndex = 1;
            this.header1.Title = "Wizard de Impressão em Série";
            // 
            // pagePesquisa
            // 
            this.pagePesquisa.Controls.Add(this.label1);
            this.pagePesquisa.Controls.Add(this.chkImprimirOriginalemail);
            this.pagePesquisa.Controls.Add(this.rbPDF);
            this.pagePesquisa.Controls.Add(this.rbNormal);
            this.pagePesquisa.Controls.Add(this.cmbSerie);
            this.pagePesquisa.Controls.Add(this.label2);
            this.pagePesquisa.Controls.Add(this.cmbTipoDoc);
            this.pagePesquisa.Controls.Add(this.label5);
            this.pagePesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePesquisa.IsFinishPage = false;
            this.pagePesquisa.Location = new System.Drawing.Point(0, 54);
            this.pagePesquisa.Name = "pagePesquisa";
            this.pagePesquisa.Size = new System.Drawing.Size(555, 260);
            this.pagePesquisa.TabIndex = 2;
            this.pagePesquisa.Title = "Pesquisa Documentos";
            // 
            // chkImprimirOriginalemail
            // 
            this.chkImprimirOriginalemail.AutoSize = true;
            this.chkImprimirOriginalemail.Location = new System.Drawing.Point(120, 226);
            this.chkImprimirOriginalemail.Name = "chkImprimirOriginalemail";
            this.chkImprimirOriginalemail.Size = new System.Drawing.Size(320, 17);
            this.chkImprimirOriginalemail.TabIndex = 21;
            this.chkImprimirOriginalemail.Text = "Impimir original também para clientes com Recepção por email";
            this.chkImprimirOriginalemail.UseVisualStyleBackColor = true;
            // 
            // rbPDF
            // 
            this.rbPDF.AutoSize = true;
            this.rbPDF.Location = new System.Drawing.Point(216, 165);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.Size = new System.Drawing.Size(44, 17);
            this.rbPDF.TabIndex = 20;
            this.rbPDF.Text = "PDF";
            this.rbPDF.UseVisualStyleBackColor = true;
            this.rbPDF.Value = -1;
            // 
            // rbNormal
            // 
            this.rbNormal.AutoSize = true;
            this.rbNormal.Checked = true;
            this.rbNormal.Location = new System.Drawing.Point(216, 131);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(51, 17);
            this.rbNormal.TabIndex = 19;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "Papel";
            this.rbNormal.UseVisualStyleBackColor = true;
            this.rbNormal.Value = -1;
            // 
            // cmbSerie
            // 
            this.cmbSerie.AutoSort = true;
            this.cmbSerie.DoNotTranslate = true;
            this.cmbSerie.DoNotTranslateEnums = false;
            this.cmbSerie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerie.FormattingEnabled = true;
            this.cmbSerie.IsTranslated = false;
            this.cmbSerie.Location = new System.Drawing.Point(216, 83);
            this.cmbSerie.Name = "cmbSerie";
            this.cmbSerie.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cmbSerie.ShowSearchToolTip = true;
            this.cmbSerie.Size = new System.Drawing.Size(123, 21);
            this.cmbSerie.Sorter = null;
            this.cmbSerie.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(161, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Tipo";
            // 
            // cmbTipoDoc
            // 
            this.cmbTipoDoc.AutoSort = true;
            this.cmbTipoDoc.DoNotTranslate = true;
            this.cmbTipoDoc.DoNotTranslateEnums = false;
            this.cmbTipoDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDoc.FormattingEnabled = true;
            this.cmbTipoDoc.IsTranslated = false;
            this.cmbTipoDoc.Location = new System.Drawing.Point(216, 33);
            this.cmbTipoDoc.Name = "cmbTipoDoc";
            this.cmbTipoDoc.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cmbTipoDoc.ShowSearchToolTip = true;
            this.cmbTipoDoc.Size = new System.Drawing.Size(123, 21);
            this.cmbTipoDoc.Sorter = null;
            this.cmbTipoDoc.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(161, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Série";
            // 
            // pageDocumentos
            // 
            this.pageDocumentos.Controls.Add(this.txtProgress);
            this.pageDocumentos.Controls.Add(this.calteviaLabel1);
            this.pageDocumentos.Controls.Add(this.printProgress);
            this.pageDocumentos.Controls.Add(this.gridDocumentos);
            this.pageDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDocumentos.IsFinishPage = false;
            this.pageDocumentos.Location = new System.Drawing.Point(0, 54);
            this.pageDocumentos.Name = "pageDocumentos";
            this.pageDocumentos.Size = new System.Drawing.Size(555, 260);
            this.pageDocumentos.TabIndex = 3;
            this.pageDocumentos.Title = "Imprimir Documentos";
            this.pageDocumentos.Visible = false;
            // 
            // txtProgress
            // 
            this.txtProgress.AutoEllipsis = true;
            this.txtProgress.AutoSize = true;
            this.txtProgress.DoNotTranslate = false;
            this.txtProgress.IsTranslated = false;
            this.txtProgress.Location = new System.Drawing.Point(12, 212);
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.Size = new System.Drawing.Size(0, 13);
            this.txtProgress.TabIndex = 14;
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoEllipsis = true;
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.DoNotTranslate = false;
            this.calteviaLabel1.IsTranslated = false;
            this.calteviaLabel1.Location = new System.Drawing.Point(10, 5);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(70, 13);
            this.calteviaLabel1.TabIndex = 11;
            this.calteviaLabel1.Text = "Documentos:";
            // 
            // printProgress
            // 
            this.printProgress.Location = new System.Drawing.Point(13, 228);
            this.printProgress.Name = "printProgress";
            this.printProgress.Size = new System.Drawing.Size(530, 18);
            this.printProgress.TabIndex = 12;
            // 
            // gridDocumentos
            // 
            this.gridDocumentos.ActualRecordSTR = "Registo Atual:";
            this.gridDocumentos.AllowUserToAddRows = false;
            this.gridDocumentos.AllowUserToDeleteRows = false;
            this.gridDocumentos.AllowUserToResizeRows = false;
            this.gridDocumentos.ColumnHeadersHeight = 30;
            this.gridDocumentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridDocumentos.DataBindList = null;
            this.gridDocumentos.DoNotTranslate = false;
            this.gridDocumentos.DoNotTranslateEnums = false;
            this.gridDocumentos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridDocumentos.FoundRecordsSTR = "Registos encontrados:";
            this.gridDocumentos.HasMouseOverStyle = true;
            this.gridDocumentos.Location = new System.Drawing.Point(13, 25);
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
            this.gridDocumentos.Show_integrated_search = false;
            this.gridDocumentos.ShowOnlyFoundRecords = false;
            this.gridDocumentos.ShowWaitingText = false;
            this.gridDocumentos.Size = new System.Drawing.Size(530, 47);
            this.gridDocumentos.TabIndex = 10;
            this.gridDocumentos.TotalRecordsSTR = "Total Registos:";
            this.gridDocumentos.WaitingText = "Por favor aguarde...";
            // 
            // CondicaoPagamentoBindingSource
            // 
            this.CondicaoPagamentoBindingSource.DataSource = typeof(QuabeLor.Business.Terceiros.CondicoesPagamentos.CondicaoPagamento);
            // 
            // TerceiroBindingSource
            // 
            this.TerceiroBindingSource.DataSource = typeof(QuabeLor.Business.Terceiros.Terceiro);
            // 
            // EscolaBindingSource
            // 
            this.EscolaBindingSource.DataSource = typeof(QuabeLor.Business.Config.Escola);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // LinhasBindingSource
            // 
            this.LinhasBindingSource.DataMember = "Linhas";
            this.LinhasBindingSource.DataSource = typeof(QuabeLor.Business.Documentos.Documento);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(175, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Impressão de originais e duplicados";
            // 
            // frmImpressaoSerie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 362);
            this.Controls.Add(this.wizard1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmImpressaoSerie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Impressão em série";
            this.wizard1.ResumeLayout(false);
            this.pagePesquisa.ResumeLayout(false);
            this.pagePesquisa.PerformLayout();
            this.pageDocumentos.ResumeLayout(false);
            this.pageDocumentos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoDocumentoSerieBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CondicaoPagamentoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerceiroBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscolaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinhasBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel1;
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel2;
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel3;
        private QuabeLor.Forms.Wizard.CalteviaWizard wizard1;
        private QuabeLor.Forms.Wizard.CalteviaWizardHeader header1;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage pagePesquisa;

        private QuabeLor.Forms.Common.CalteviaComboBox cmbSerie;
        private System.Windows.Forms.Label label5;
        private QuabeLor.Forms.Common.CalteviaComboBox cmbTipoDoc;
        private System.Windows.Forms.Label label2;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage pageDocumentos;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel1;
        private QuabeLor.Forms.Common.CalteviaProgressBar printProgress;
        private QuabeLor.Forms.Data.CalteviaDataGridSearch gridDocumentos;
        private QuabeLor.Forms.Common.CalteviaLabel txtProgress;
        private System.Windows.Forms.BindingSource TipoDocumentoSerieBindingSource;
        private System.Windows.Forms.BindingSource CondicaoPagamentoBindingSource;
        private System.Windows.Forms.BindingSource TerceiroBindingSource;
        private System.Windows.Forms.BindingSource EscolaBindingSource;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.BindingSource DocumentoBindingSource;
        private System.Windows.Forms.BindingSource LinhasBindingSource;
        private QuabeLor.Forms.Common.CalteviaRadioButton rbPDF;
        private QuabeLor.Forms.Common.CalteviaRadioButton rbNormal;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkImprimirOriginalemail;
        private System.Windows.Forms.Label label1;
    }
}
