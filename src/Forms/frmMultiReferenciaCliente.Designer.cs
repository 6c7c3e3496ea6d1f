namespace QuabeLor.SIGE3.Facturacao.Forms
{
    partial class frmMultiReferenciaCliente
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
            this.calteviaWizard1 = new QuabeLor.Forms.Wizard.CalteviaWizard();
            this.calteviaWizardHeader1 = new QuabeLor.Forms.Wizard.CalteviaWizardHeader();
            this.calteviaPageEscolher = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.grid = new QuabeLor.Forms.Data.CalteviaDataGridSearch();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calteviaPageOpcoes = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.tbNome = new QuabeLor.Forms.NewForms.CommonControls.CTextBox(this.components);
            this.calteviaLabel3 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.dpFim = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.dpInicio = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaLabel4 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaWizard1.SuspendLayout();
            this.calteviaPageEscolher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.calteviaPageOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // calteviaWizard1
            // 
            this.calteviaWizard1.BackButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.BackVisible = true;
            this.calteviaWizard1.CanBack = true;
            this.calteviaWizard1.CancelButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.CommonHeader = this.calteviaWizardHeader1;
            this.calteviaWizard1.Controls.Add(this.calteviaPageEscolher);
            this.calteviaWizard1.Controls.Add(this.calteviaPageOpcoes);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardHeader1);
            this.calteviaWizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizard1.FecharName = "Fechar";
            this.calteviaWizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calteviaWizard1.ForwardButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.Location = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.Name = "calteviaWizard1";
            this.calteviaWizard1.Pages.AddRange(new QuabeLor.Forms.Wizard.CalteviaWizardPage[] {
            this.calteviaPageEscolher,
            this.calteviaPageOpcoes});
            this.calteviaWizard1.PageTitleAsDescription = true;
            this.calteviaWizard1.Size = new System.Drawing.Size(530, 399);
            this.calteviaWizard1.TabIndex = 0;
            // 
            // calteviaWizardHeader1
            // 
            this.calteviaWizardHeader1.BackColor = System.Drawing.SystemColors.Control;
            this.calteviaWizardHeader1.CausesValidation = false;
            this.calteviaWizardHeader1.Description = "Escolher Utilizadores";
            this.calteviaWizardHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.calteviaWizardHeader1.Image = null;
            this.calteviaWizardHeader1.Location = new System.Drawing.Point(0, 0);
            this.calteviaWizardHeader1.Name = "calteviaWizardHeader1";
            this.calteviaWizardHeader1.Size = new System.Drawing.Size(530, 64);
            this.calteviaWizardHeader1.TabIndex = 1;
            this.calteviaWizardHeader1.Title = "Multibanco - Referências";
            // 
            // calteviaPageEscolher
            // 
            this.calteviaPageEscolher.Controls.Add(this.grid);
            this.calteviaPageEscolher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaPageEscolher.IsFinishPage = false;
            this.calteviaPageEscolher.Location = new System.Drawing.Point(0, 64);
            this.calteviaPageEscolher.Name = "calteviaPageEscolher";
            this.calteviaPageEscolher.Size = new System.Drawing.Size(530, 277);
            this.calteviaPageEscolher.TabIndex = 2;
            this.calteviaPageEscolher.Title = "Escolher Utilizadores";
            // 
            // grid
            // 
            this.grid.ActualRecordSTR = "Registo Atual:";
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.ColumnHeadersHeight = 30;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Nome});
            this.grid.DataBindList = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DoNotTranslate = false;
            this.grid.DoNotTranslateEnums = false;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grid.FoundRecordsSTR = "Registos encontrados:";
            this.grid.HasMouseOverStyle = true;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.grid.Name = "grid";
            this.grid.NoRecordsSTR = "Sem registos";
            this.grid.RecordsFound = 0;
            this.grid.RowHeadersVisible = false;
            this.grid.SearchBuffer = "";
            this.grid.SearchColumnSTR = "Coluna Pesquisa:";
            this.grid.SearchCriteriaSTR = "Critério Pesquisa:";
            this.grid.SelectedRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(222)))), ((int)(((byte)(244)))));
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Show_integrated_search = true;
            this.grid.ShowOnlyFoundRecords = false;
            this.grid.ShowWaitingText = false;
            this.grid.Size = new System.Drawing.Size(530, 247);
            this.grid.TabIndex = 0;
            this.grid.TotalRecordsSTR = "Total Registos:";
            this.grid.WaitingText = "Por favor aguarde...";
            // 
            // Nome
            // 
            this.Nome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nome.DataPropertyName = "Nome";
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            // 
            // calteviaPageOpcoes
            // 
            this.calteviaPageOpcoes.Controls.Add(this.tbNome);
            this.calteviaPageOpcoes.Controls.Add(this.calteviaLabel3);
            this.calteviaPageOpcoes.Controls.Add(this.dpFim);
            this.calteviaPageOpcoes.Controls.Add(this.calteviaLabel1);
            this.calteviaPageOpcoes.Controls.Add(this.dpInicio);
            this.calteviaPageOpcoes.Controls.Add(this.calteviaLabel4);
            this.calteviaPageOpcoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaPageOpcoes.IsFinishPage = false;
            this.calteviaPageOpcoes.Location = new System.Drawing.Point(0, 64);
            this.calteviaPageOpcoes.Name = "calteviaPageOpcoes";
            this.calteviaPageOpcoes.Size = new System.Drawing.Size(530, 287);
            this.calteviaPageOpcoes.TabIndex = 3;
            this.calteviaPageOpcoes.Title = "Opções";
            // 
            // tbNome
            // 
            this.tbNome.Location = new System.Drawing.Point(199, 81);
            this.tbNome.Name = "tbNome";
            this.tbNome.OnlyNumbers = false;
            this.tbNome.Size = new System.Drawing.Size(182, 21);
            this.tbNome.TabIndex = 27;
            this.tbNome.TextChanged += new System.EventHandler(this.tbNome_TextChanged);
            // 
            // calteviaLabel3
            // 
            this.calteviaLabel3.AutoEllipsis = true;
            this.calteviaLabel3.AutoSize = true;
            this.calteviaLabel3.DoNotTranslate = false;
            this.calteviaLabel3.IsTranslated = false;
            this.calteviaLabel3.Location = new System.Drawing.Point(126, 84);
            this.calteviaLabel3.Name = "calteviaLabel3";
            this.calteviaLabel3.Size = new System.Drawing.Size(66, 13);
            this.calteviaLabel3.TabIndex = 26;
            this.calteviaLabel3.Text = "Designação:";
            // 
            // dpFim
            // 
            this.dpFim.CustomFormat = "dd-MM-yyyy";
            this.dpFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpFim.Location = new System.Drawing.Point(280, 150);
            this.dpFim.Name = "dpFim";
            this.dpFim.Size = new System.Drawing.Size(101, 21);
            this.dpFim.TabIndex = 21;
            this.dpFim.ValueChanged += new System.EventHandler(this.dpFim_ValueChanged);
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoEllipsis = true;
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.DoNotTranslate = false;
            this.calteviaLabel1.IsTranslated = false;
            this.calteviaLabel1.Location = new System.Drawing.Point(126, 154);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(53, 13);
            this.calteviaLabel1.TabIndex = 20;
            this.calteviaLabel1.Text = "Data Fim:";
            // 
            // dpInicio
            // 
            this.dpInicio.CustomFormat = "dd-MM-yyyy";
            this.dpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpInicio.Location = new System.Drawing.Point(281, 119);
            this.dpInicio.Name = "dpInicio";
            this.dpInicio.Size = new System.Drawing.Size(100, 21);
            this.dpInicio.TabIndex = 19;
            this.dpInicio.ValueChanged += new System.EventHandler(this.dpInicio_ValueChanged);
            // 
            // calteviaLabel4
            // 
            this.calteviaLabel4.AutoEllipsis = true;
            this.calteviaLabel4.AutoSize = true;
            this.calteviaLabel4.DoNotTranslate = false;
            this.calteviaLabel4.IsTranslated = false;
            this.calteviaLabel4.Location = new System.Drawing.Point(126, 123);
            this.calteviaLabel4.Name = "calteviaLabel4";
            this.calteviaLabel4.Size = new System.Drawing.Size(62, 13);
            this.calteviaLabel4.TabIndex = 18;
            this.calteviaLabel4.Text = "Data Início:";
            // 
            // frmMultiReferenciaCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 399);
            this.Controls.Add(this.calteviaWizard1);
            this.Name = "frmMultiReferenciaCliente";
            this.Text = "frmMultiReferenciaCliente";
            this.calteviaWizard1.ResumeLayout(false);
            this.calteviaPageEscolher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.calteviaPageOpcoes.ResumeLayout(false);
            this.calteviaPageOpcoes.PerformLayout();
            this.ResumeLayout(false);

        }

        private QuabeLor.Forms.Wizard.CalteviaWizard calteviaWizard1;
        private QuabeLor.Forms.Wizard.CalteviaWizardHeader calteviaWizardHeader1;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage calteviaPageEscolher;
        private QuabeLor.Forms.Wizard.CalteviaWizardPage calteviaPageOpcoes;
        private QuabeLor.Forms.NewForms.CommonControls.CTextBox tbNome;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel3;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker dpFim;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel1;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker dpInicio;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel4;
        protected QuabeLor.Forms.Data.CalteviaDataGridSearch grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome;
    }
}
