namespace QuabeLor.SIGE3.Facturacao.Forms
{
    partial class frmWizardRecibo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wizard1 = new QuabeLor.Forms.Wizard.CalteviaWizard();
            this.header1 = new QuabeLor.Forms.Wizard.CalteviaWizardHeader();
            this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.wizardPage1 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.gridClientes = new QuabeLor.Forms.Data.CalteviaDataGridSearch();
            this.wizardPage2 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.calteviaPanel1 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.gridDocsAbertos = new QuabeLor.Forms.Data.CalteviaDataGridView();
            this.calteviaPanel3 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.lTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.calteviaPanel2 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.cmbDependentes = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.wizard1.SuspendLayout();
            this.header1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridClientes)).BeginInit();
            this.wizardPage2.SuspendLayout();
            this.calteviaPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocsAbertos)).BeginInit();
            this.calteviaPanel3.SuspendLayout();
            this.calteviaPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.BackButtonLocation = new System.Drawing.Point(0, 0);
            this.wizard1.BackVisible = true;
            this.wizard1.CanBack = true;
            this.wizard1.CancelButtonLocation = new System.Drawing.Point(0, 0);
            this.wizard1.CommonHeader = this.header1;
            this.wizard1.Controls.Add(this.wizardPage2);
            this.wizard1.Controls.Add(this.wizardPage1);
            this.wizard1.Controls.Add(this.header1);
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FecharName = "Fechar";
            this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizard1.ForwardButtonLocation = new System.Drawing.Point(0, 0);
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new QuabeLor.Forms.Wizard.CalteviaWizardPage[] {
            this.wizardPage1,
            this.wizardPage2});
            this.wizard1.PageTitleAsDescription = true;
            this.wizard1.Size = new System.Drawing.Size(502, 385);
            this.wizard1.TabIndex = 0;
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Controls.Add(this.calteviaLabel2);
            this.header1.Controls.Add(this.calteviaLabel1);
            this.header1.Description = "Documentos em Aberto";
            this.header1.Dock = System.Windows.Forms.DockStyle.Top;
            this.header1.Image = null;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(502, 58);
            this.header1.TabIndex = 1;
            this.header1.Title = "Novo Recibo";
            // 
            // calteviaLabel2
            // 
            this.calteviaLabel2.AutoEllipsis = true;
            this.calteviaLabel2.DoNotTranslate = false;
            this.calteviaLabel2.IsTranslated = false;
            this.calteviaLabel2.Location = new System.Drawing.Point(12, 23);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new System.Drawing.Size(76, 32);
            this.calteviaLabel2.TabIndex = 1;
            this.calteviaLabel2.Text = "Documentos em Aberto:";
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoEllipsis = true;
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.DoNotTranslate = false;
            this.calteviaLabel1.IsTranslated = false;
            this.calteviaLabel1.Location = new System.Drawing.Point(12, 23);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(44, 13);
            this.calteviaLabel1.TabIndex = 3;
            this.calteviaLabel1.Text = "Cliente:";
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.gridClientes);
            this.wizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Location = new System.Drawing.Point(0, 58);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(502, 269);
            this.wizardPage1.TabIndex = 2;
            this.wizardPage1.Title = "Cliente";
            // 
            // gridClientes
            // 
            this.gridClientes.ActualRecordSTR = "Registo Atual:";
            this.gridClientes.AllowUserToAddRows = false;
            this.gridClientes.AllowUserToDeleteRows = false;
            this.gridClientes.AllowUserToResizeRows = false;
            this.gridClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridClientes.DataBindList = null;
            this.gridClientes.DoNotTranslate = false;
            this.gridClientes.DoNotTranslateEnums = false;
            this.gridClientes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridClientes.FoundRecordsSTR = "Registos encontrados:";
            this.gridClientes.HasMouseOverStyle = true;
            this.gridClientes.Location = new System.Drawing.Point(0, 0);
            this.gridClientes.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.gridClientes.MultiSelect = false;
            this.gridClientes.Name = "gridClientes";
            this.gridClientes.NoRecordsSTR = "Sem registos";
            this.gridClientes.RecordsFound = 0;
            this.gridClientes.RowHeadersVisible = false;
            this.gridClientes.SearchBuffer = "";
            this.gridClientes.SearchColumnSTR = "Coluna Pesquisa:";
            this.gridClientes.SearchCriteriaSTR = "Critério Pesquisa:";
            this.gridClientes.SelectedRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(222)))), ((int)(((byte)(244)))));
            this.gridClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridClientes.Show_integrated_search = false;
            this.gridClientes.ShowOnlyFoundRecords = false;
            this.gridClientes.ShowWaitingText = false;
            this.gridClientes.Size = new System.Drawing.Size(502, 216);
            this.gridClientes.TabIndex = 0;
            this.gridClientes.TotalRecordsSTR = "Total Registos:";
            this.gridClientes.WaitingText = "Por favor aguarde...";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.calteviaPanel1);
            this.wizardPage2.Controls.Add(this.calteviaPanel3);
            this.wizardPage2.Controls.Add(this.calteviaPanel2);
            this.wizardPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage2.IsFinishPage = false;
            this.wizardPage2.Location = new System.Drawing.Point(0, 58);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(502, 269);
            this.wizardPage2.TabIndex = 3;
            this.wizardPage2.Title = "Documentos em Aberto";
            this.wizardPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.wizardPage2_Paint);
            // 
            // calteviaPanel1
            // 
            this.calteviaPanel1.Controls.Add(this.gridDocsAbertos);
            this.calteviaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaPanel1.Location = new System.Drawing.Point(0, 45);
            this.calteviaPanel1.Name = "calteviaPanel1";
            this.calteviaPanel1.Size = new System.Drawing.Size(502, 180);
            this.calteviaPanel1.TabIndex = 7;
            // 
            // gridDocsAbertos
            // 
            this.gridDocsAbertos.AllowUserToAddRows = false;
            this.gridDocsAbertos.AllowUserToDeleteRows = false;
            this.gridDocsAbertos.AllowUserToResizeRows = false;
            this.gridDocsAbertos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDocsAbertos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDocsAbertos.DoNotTranslate = false;
            this.gridDocsAbertos.DoNotTranslateEnums = false;
            this.gridDocsAbertos.Location = new System.Drawing.Point(0, 0);
            this.gridDocsAbertos.Name = "gridDocsAbertos";
            this.gridDocsAbertos.RowHeadersVisible = false;
            this.gridDocsAbertos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDocsAbertos.Size = new System.Drawing.Size(502, 180);
            this.gridDocsAbertos.TabIndex = 1;
            // 
            // calteviaPanel3
            // 
            this.calteviaPanel3.Controls.Add(this.lTotal);
            this.calteviaPanel3.Controls.Add(this.label2);
            this.calteviaPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.calteviaPanel3.Location = new System.Drawing.Point(0, 225);
            this.calteviaPanel3.Name = "calteviaPanel3";
            this.calteviaPanel3.Size = new System.Drawing.Size(502, 44);
            this.calteviaPanel3.TabIndex = 6;
            // 
            // lTotal
            // 
            this.lTotal.AutoSize = true;
            this.lTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotal.Location = new System.Drawing.Point(404, 16);
            this.lTotal.Name = "lTotal";
            this.lTotal.Size = new System.Drawing.Size(0, 16);
            this.lTotal.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(353, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Total:";
            // 
            // calteviaPanel2
            // 
            this.calteviaPanel2.Controls.Add(this.cmbDependentes);
            this.calteviaPanel2.Controls.Add(this.label1);
            this.calteviaPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.calteviaPanel2.Location = new System.Drawing.Point(0, 0);
            this.calteviaPanel2.Name = "calteviaPanel2";
            this.calteviaPanel2.Size = new System.Drawing.Size(502, 45);
            this.calteviaPanel2.TabIndex = 5;
            // 
            // cmbDependentes
            // 
            this.cmbDependentes.AutoSort = true;
            this.cmbDependentes.DoNotTranslate = true;
            this.cmbDependentes.DoNotTranslateEnums = false;
            this.cmbDependentes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDependentes.FormattingEnabled = true;
            this.cmbDependentes.IsTranslated = false;
            this.cmbDependentes.Location = new System.Drawing.Point(68, 12);
            this.cmbDependentes.Name = "cmbDependentes";
            this.cmbDependentes.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cmbDependentes.ShowSearchToolTip = true;
            this.cmbDependentes.Size = new System.Drawing.Size(423, 21);
            this.cmbDependentes.Sorter = null;
            this.cmbDependentes.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Utilizador";
            // 
            // frmWizardRecibo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 385);
            this.Controls.Add(this.wizard1);
            this.Name = "frmWizardRecibo";
            this.Text = "Recibos";
            this.wizard1.ResumeLayout(false);
            this.header1.ResumeLayout(false);
            this.header1.PerformLayout();
            this.wizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridClientes)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            this.calteviaPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDocsAbertos)).EndInit();
            this.calteviaPanel3.ResumeLayout(false);
            this.calteviaPanel3.PerformLayout();
            this.calteviaPanel2.ResumeLayout(false);
            this.calteviaPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private QuabeLor.Forms.Wizard.CalteviaWizard wizard1;
        private QuabeLor.Forms.Wizard.CalteviaWizardHeader header1;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel1;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel2;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage wizardPage2;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage wizardPage1;
        private QuabeLor.Forms.Data.CalteviaDataGridSearch gridClientes;
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel1;
        private QuabeLor.Forms.Data.CalteviaDataGridView gridDocsAbertos;
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel3;
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel2;
        private QuabeLor.Forms.Common.CalteviaComboBox cmbDependentes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lTotal;
        private System.Windows.Forms.Label label2;
    }
}
