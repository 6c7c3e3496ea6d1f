namespace QuabeLor.SIGE3.Facturacao.Forms
{
	partial class frmNewDoc
	{
		private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel1;
		private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel2;
		private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel3;
		private QuabeLor.Forms.Wizard.CalteviaWizard wizard1;
		private QuabeLor.Forms.Wizard.CalteviaWizardHeader header1;
		private QuabeLor.Forms.Wizard.CalteviaWizardPage wizardPage1;
		private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel2;
		private WindowsApplication4.CalteviaComboBoxWithRef cbwrCondPag;
		private QuabeLor.Forms.Common.CalteviaLabel lblTerc;
		private WindowsApplication4.CalteviaComboBoxWithRef cbwrTerceiro;
		private QuabeLor.Forms.Wizard.CalteviaWizardPage wizardPage2;
		private QuabeLor.Forms.NewForms.CommonControls.CTextBox txtNum;
		private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel4;
		private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel3;
		private WindowsApplication4.CalteviaComboBoxWithRef cbwrSerie;
		private WindowsApplication4.CalteviaComboBoxWithRef cbwrTipoDoc;
		private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel6;
		private QuabeLor.Forms.Common.CalteviaRadioButton chkCliente;
		private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel7;
		private System.Windows.Forms.DateTimePicker dtEmissao;
		private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel8;
		private System.Windows.Forms.DateTimePicker dtpDataVenc;
		private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel5;
		private QuabeLor.Forms.Common.CalteviaRadioButton chkUtilizador;
		private QuabeLor.Forms.Common.CalteviaLabel lblUt;
		private QuabeLor.Forms.Common.CalteviaComboBox cbbUtilizador;
		private QuabeLor.Forms.Common.CalteviaLabel lblDep;
		private QuabeLor.Forms.Common.CalteviaComboBox cmbUtilizadorDependente;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.calteviaPanel1 = new QuabeLor.Forms.Containers.CalteviaPanel();
			this.calteviaPanel2 = new QuabeLor.Forms.Containers.CalteviaPanel();
			this.calteviaPanel3 = new QuabeLor.Forms.Containers.CalteviaPanel();
			this.wizard1 = new QuabeLor.Forms.Wizard.CalteviaWizard();
			this.header1 = new QuabeLor.Forms.Wizard.CalteviaWizardHeader();
			this.wizardPage1 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
			this.lblDep = new QuabeLor.Forms.Common.CalteviaLabel();
			this.cmbUtilizadorDependente = new QuabeLor.Forms.Common.CalteviaComboBox();
			this.cbbUtilizador = new QuabeLor.Forms.Common.CalteviaComboBox();
			this.lblUt = new QuabeLor.Forms.Common.CalteviaLabel();
			this.chkUtilizador = new QuabeLor.Forms.Common.CalteviaRadioButton();
			this.dtpDataVenc = new System.Windows.Forms.DateTimePicker();
			this.calteviaLabel5 = new QuabeLor.Forms.Common.CalteviaLabel();
			this.chkCliente = new QuabeLor.Forms.Common.CalteviaRadioButton();
			this.calteviaLabel7 = new QuabeLor.Forms.Common.CalteviaLabel();
			this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
			this.lblTerc = new QuabeLor.Forms.Common.CalteviaLabel();
			this.cbwrCondPag = new WindowsApplication4.CalteviaComboBoxWithRef();
			this.cbwrTerceiro = new WindowsApplication4.CalteviaComboBoxWithRef();
			this.wizardPage2 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
			this.dtEmissao = new System.Windows.Forms.DateTimePicker();
			this.calteviaLabel8 = new QuabeLor.Forms.Common.CalteviaLabel();
			this.calteviaLabel6 = new QuabeLor.Forms.Common.CalteviaLabel();
			this.txtNum = new QuabeLor.Forms.NewForms.CommonControls.CTextBox(this.components);
			this.calteviaLabel4 = new QuabeLor.Forms.Common.CalteviaLabel();
			this.calteviaLabel3 = new QuabeLor.Forms.Common.CalteviaLabel();
			this.cbwrTipoDoc = new WindowsApplication4.CalteviaComboBoxWithRef();
			this.cbwrSerie = new WindowsApplication4.CalteviaComboBoxWithRef();
			this.wizard1.SuspendLayout();
			this.wizardPage1.SuspendLayout();
			this.wizardPage2.SuspendLayout();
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
			this.wizard1.Controls.Add(this.wizardPage1);
			this.wizard1.Controls.Add(this.wizardPage2);
			this.wizard1.Controls.Add(this.header1);
			this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard1.FecharName = "Fechar";
			this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wizard1.Location = new System.Drawing.Point(0, 0);
			this.wizard1.Name = "wizard1";
			this.wizard1.Pages.AddRange(new QuabeLor.Forms.Wizard.CalteviaWizardPage[] {
			this.wizardPage1,
			this.wizardPage2});
			this.wizard1.PageTitleAsDescription = true;
			this.wizard1.Size = new System.Drawing.Size(510, 362);
			this.wizard1.TabIndex = 0;
			// 
			// header1
			// 
			this.header1.BackColor = System.Drawing.SystemColors.Control;
			this.header1.CausesValidation = false;
			this.header1.Description = "Dados do Cliente";
			this.header1.Dock = System.Windows.Forms.DockStyle.Top;
			this.header1.Image = null;
			this.header1.Location = new System.Drawing.Point(0, 0);
			this.header1.Name = "header1";
			this.header1.Size = new System.Drawing.Size(510, 54);
			this.header1.TabIndex = 1;
			this.header1.Title = "Wizard de Criação de Documento";
			// 
			// wizardPage1
			// 
			this.wizardPage1.Controls.Add(this.lblDep);
			this.wizardPage1.Controls.Add(this.cmbUtilizadorDependente);
			this.wizardPage1.Controls.Add(this.cbbUtilizador);
			this.wizardPage1.Controls.Add(this.lblUt);
			this.wizardPage1.Controls.Add(this.chkUtilizador);
			this.wizardPage1.Controls.Add(this.dtpDataVenc);
			this.wizardPage1.Controls.Add(this.calteviaLabel5);
			this.wizardPage1.Controls.Add(this.chkCliente);
			this.wizardPage1.Controls.Add(this.calteviaLabel7);
			this.wizardPage1.Controls.Add(this.calteviaLabel2);
			this.wizardPage1.Controls.Add(this.lblTerc);
			this.wizardPage1.Controls.Add(this.cbwrCondPag);
			this.wizardPage1.Controls.Add(this.cbwrTerceiro);
			this.wizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage1.IsFinishPage = false;
			this.wizardPage1.Location = new System.Drawing.Point(0, 54);
			this.wizardPage1.Name = "wizardPage1";
			this.wizardPage1.Size = new System.Drawing.Size(510, 260);
			this.wizardPage1.TabIndex = 2;
			this.wizardPage1.Title = "Dados do Cliente";
			// 
			// lblDep
			// 
			this.lblDep.AutoEllipsis = true;
			this.lblDep.AutoSize = true;
			this.lblDep.DoNotTranslate = false;
			this.lblDep.IsTranslated = false;
			this.lblDep.Location = new System.Drawing.Point(30, 120);
			this.lblDep.Name = "lblDep";
			this.lblDep.Size = new System.Drawing.Size(55, 13);
			this.lblDep.TabIndex = 14;
			this.lblDep.Text = "Utilizador:";
			// 
			// cmbUtilizadorDependente
			// 
			this.cmbUtilizadorDependente.AutoSort = true;
			this.cmbUtilizadorDependente.DoNotTranslate = true;
			this.cmbUtilizadorDependente.DoNotTranslateEnums = false;
			this.cmbUtilizadorDependente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUtilizadorDependente.IsTranslated = false;
			this.cmbUtilizadorDependente.Location = new System.Drawing.Point(168, 111);
			this.cmbUtilizadorDependente.Name = "cmbUtilizadorDependente";
			this.cmbUtilizadorDependente.SearchCriteriaSTR = "Critério Pesquisa:";
			this.cmbUtilizadorDependente.ShowSearchToolTip = true;
			this.cmbUtilizadorDependente.Size = new System.Drawing.Size(314, 21);
			this.cmbUtilizadorDependente.Sorter = null;
			this.cmbUtilizadorDependente.TabIndex = 13;
			// 
			// cbbUtilizador
			// 
			this.cbbUtilizador.AutoSort = true;
			this.cbbUtilizador.DoNotTranslate = true;
			this.cbbUtilizador.DoNotTranslateEnums = false;
			this.cbbUtilizador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbUtilizador.FormattingEnabled = true;
			this.cbbUtilizador.IsTranslated = false;
			this.cbbUtilizador.Location = new System.Drawing.Point(168, 81);
			this.cbbUtilizador.Name = "cbbUtilizador";
			this.cbbUtilizador.SearchCriteriaSTR = "Critério Pesquisa:";
			this.cbbUtilizador.ShowSearchToolTip = true;
			this.cbbUtilizador.Size = new System.Drawing.Size(314, 21);
			this.cbbUtilizador.Sorter = null;
			this.cbbUtilizador.TabIndex = 12;
			this.cbbUtilizador.Visible = false;
			// 
			// lblUt
			// 
			this.lblUt.AutoEllipsis = true;
			this.lblUt.AutoSize = true;
			this.lblUt.DoNotTranslate = false;
			this.lblUt.IsTranslated = false;
			this.lblUt.Location = new System.Drawing.Point(30, 89);
			this.lblUt.Name = "lblUt";
			this.lblUt.Size = new System.Drawing.Size(55, 13);
			this.lblUt.TabIndex = 11;
			this.lblUt.Text = "Utilizador:";
			this.lblUt.Visible = false;
			// 
			// chkUtilizador
			// 
			this.chkUtilizador.AutoSize = true;
			this.chkUtilizador.Location = new System.Drawing.Point(252, 32);
			this.chkUtilizador.Name = "chkUtilizador";
			this.chkUtilizador.Size = new System.Drawing.Size(69, 17);
			this.chkUtilizador.TabIndex = 9;
			this.chkUtilizador.Text = "Utilizador";
			this.chkUtilizador.UseVisualStyleBackColor = true;
			this.chkUtilizador.Value = -1;
			// 
			// dtpDataVenc
			// 
			this.dtpDataVenc.Location = new System.Drawing.Point(168, 203);
			this.dtpDataVenc.Name = "dtpDataVenc";
			this.dtpDataVenc.Size = new System.Drawing.Size(224, 21);
			this.dtpDataVenc.TabIndex = 8;
			// 
			// calteviaLabel5
			// 
			this.calteviaLabel5.AutoEllipsis = true;
			this.calteviaLabel5.AutoSize = true;
			this.calteviaLabel5.DoNotTranslate = false;
			this.calteviaLabel5.IsTranslated = false;
			this.calteviaLabel5.Location = new System.Drawing.Point(30, 211);
			this.calteviaLabel5.Name = "calteviaLabel5";
			this.calteviaLabel5.Size = new System.Drawing.Size(107, 13);
			this.calteviaLabel5.TabIndex = 7;
			this.calteviaLabel5.Text = "Data de Vencimento:";
			// 
			// chkCliente
			// 
			this.chkCliente.AutoSize = true;
			this.chkCliente.Checked = true;
			this.chkCliente.Location = new System.Drawing.Point(168, 32);
			this.chkCliente.Name = "chkCliente";
			this.chkCliente.Size = new System.Drawing.Size(58, 17);
			this.chkCliente.TabIndex = 5;
			this.chkCliente.TabStop = true;
			this.chkCliente.Text = "Cliente";
			this.chkCliente.UseVisualStyleBackColor = true;
			this.chkCliente.Value = -1;
			// 
			// calteviaLabel7
			// 
			this.calteviaLabel7.AutoEllipsis = true;
			this.calteviaLabel7.AutoSize = true;
			this.calteviaLabel7.DoNotTranslate = false;
			this.calteviaLabel7.IsTranslated = false;
			this.calteviaLabel7.Location = new System.Drawing.Point(30, 36);
			this.calteviaLabel7.Name = "calteviaLabel7";
			this.calteviaLabel7.Size = new System.Drawing.Size(31, 13);
			this.calteviaLabel7.TabIndex = 4;
			this.calteviaLabel7.Text = "Tipo:";
			// 
			// calteviaLabel2
			// 
			this.calteviaLabel2.AutoEllipsis = true;
			this.calteviaLabel2.AutoSize = true;
			this.calteviaLabel2.DoNotTranslate = false;
			this.calteviaLabel2.IsTranslated = false;
			this.calteviaLabel2.Location = new System.Drawing.Point(30, 149);
			this.calteviaLabel2.Name = "calteviaLabel2";
			this.calteviaLabel2.Size = new System.Drawing.Size(132, 13);
			this.calteviaLabel2.TabIndex = 3;
			this.calteviaLabel2.Text = "Condições de Pagamento:";
			// 
			// lblTerc
			// 
			this.lblTerc.AutoEllipsis = true;
			this.lblTerc.AutoSize = true;
			this.lblTerc.DoNotTranslate = false;
			this.lblTerc.IsTranslated = false;
			this.lblTerc.Location = new System.Drawing.Point(30, 89);
			this.lblTerc.Name = "lblTerc";
			this.lblTerc.Size = new System.Drawing.Size(50, 13);
			this.lblTerc.TabIndex = 1;
			this.lblTerc.Text = "Terceiro:";
			// 
			// cbwrCondPag
			// 
			this.cbwrCondPag.DataSource = null;
			this.cbwrCondPag.DisplayMember = "";
			this.cbwrCondPag.ListItemType = null;
			this.cbwrCondPag.Location = new System.Drawing.Point(168, 140);
			this.cbwrCondPag.Name = "cbwrCondPag";
			this.cbwrCondPag.ObjectAutoCompleteList = null;
			this.cbwrCondPag.RefAutoCompleteDataSource = null;
			this.cbwrCondPag.RefAutoCompleteList = null;
			this.cbwrCondPag.RefAutoCompleteMember = null;
			this.cbwrCondPag.RefTextBoxWidth = 44;
			this.cbwrCondPag.SelectedIndex = -1;
			this.cbwrCondPag.SelectedItem = null;
			this.cbwrCondPag.Size = new System.Drawing.Size(314, 22);
			this.cbwrCondPag.TabIndex = 2;
			this.cbwrCondPag.ValueMember = "";
			// 
			// cbwrTerceiro
			// 
			this.cbwrTerceiro.DataSource = null;
			this.cbwrTerceiro.DisplayMember = "";
			this.cbwrTerceiro.ListItemType = null;
			this.cbwrTerceiro.Location = new System.Drawing.Point(168, 80);
			this.cbwrTerceiro.Name = "cbwrTerceiro";
			this.cbwrTerceiro.ObjectAutoCompleteList = null;
			this.cbwrTerceiro.RefAutoCompleteDataSource = null;
			this.cbwrTerceiro.RefAutoCompleteList = null;
			this.cbwrTerceiro.RefAutoCompleteMember = null;
			this.cbwrTerceiro.RefTextBoxWidth = 44;
			this.cbwrTerceiro.SelectedIndex = -1;
			this.cbwrTerceiro.SelectedItem = null;
			this.cbwrTerceiro.Size = new System.Drawing.Size(314, 22);
			this.cbwrTerceiro.TabIndex = 0;
			this.cbwrTerceiro.ValueMember = "";
			// 
			// wizardPage2
			// 
			this.wizardPage2.Controls.Add(this.dtEmissao);
			this.wizardPage2.Controls.Add(this.calteviaLabel8);
			this.wizardPage2.Controls.Add(this.calteviaLabel6);
			this.wizardPage2.Controls.Add(this.txtNum);
			this.wizardPage2.Controls.Add(this.calteviaLabel4);
			this.wizardPage2.Controls.Add(this.calteviaLabel3);
			this.wizardPage2.Controls.Add(this.cbwrTipoDoc);
			this.wizardPage2.Controls.Add(this.cbwrSerie);
			this.wizardPage2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage2.IsFinishPage = false;
			this.wizardPage2.Location = new System.Drawing.Point(0, 54);
			this.wizardPage2.Name = "wizardPage2";
			this.wizardPage2.Size = new System.Drawing.Size(510, 260);
			this.wizardPage2.TabIndex = 3;
			this.wizardPage2.Title = "Informação Documento";
			this.wizardPage2.Visible = false;
			// 
			// dtEmissao
			// 
			this.dtEmissao.Enabled = false;
			this.dtEmissao.Location = new System.Drawing.Point(149, 198);
			this.dtEmissao.Name = "dtEmissao";
			this.dtEmissao.Size = new System.Drawing.Size(224, 21);
			this.dtEmissao.TabIndex = 10;
			// 
			// calteviaLabel8
			// 
			this.calteviaLabel8.AutoEllipsis = true;
			this.calteviaLabel8.AutoSize = true;
			this.calteviaLabel8.DoNotTranslate = false;
			this.calteviaLabel8.IsTranslated = false;
			this.calteviaLabel8.Location = new System.Drawing.Point(29, 206);
			this.calteviaLabel8.Name = "calteviaLabel8";
			this.calteviaLabel8.Size = new System.Drawing.Size(90, 13);
			this.calteviaLabel8.TabIndex = 9;
			this.calteviaLabel8.Text = "Data de Emissão:";
			// 
			// calteviaLabel6
			// 
			this.calteviaLabel6.AutoEllipsis = true;
			this.calteviaLabel6.AutoSize = true;
			this.calteviaLabel6.DoNotTranslate = false;
			this.calteviaLabel6.IsTranslated = false;
			this.calteviaLabel6.Location = new System.Drawing.Point(29, 43);
			this.calteviaLabel6.Name = "calteviaLabel6";
			this.calteviaLabel6.Size = new System.Drawing.Size(103, 13);
			this.calteviaLabel6.TabIndex = 6;
			this.calteviaLabel6.Text = "Tipo de Documento:";
			// 
			// txtNum
			// 
			this.txtNum.Enabled = false;
			this.txtNum.Location = new System.Drawing.Point(149, 145);
			this.txtNum.MaxLength = 9;
			this.txtNum.Name = "txtNum";
			this.txtNum.OnlyNumbers = false;
			this.txtNum.Size = new System.Drawing.Size(100, 21);
			this.txtNum.TabIndex = 3;
			this.txtNum.Text = "0";
			this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// calteviaLabel4
			// 
			this.calteviaLabel4.AutoEllipsis = true;
			this.calteviaLabel4.AutoSize = true;
			this.calteviaLabel4.DoNotTranslate = false;
			this.calteviaLabel4.IsTranslated = false;
			this.calteviaLabel4.Location = new System.Drawing.Point(29, 153);
			this.calteviaLabel4.Name = "calteviaLabel4";
			this.calteviaLabel4.Size = new System.Drawing.Size(48, 13);
			this.calteviaLabel4.TabIndex = 2;
			this.calteviaLabel4.Text = "Número:";
			// 
			// calteviaLabel3
			// 
			this.calteviaLabel3.AutoEllipsis = true;
			this.calteviaLabel3.AutoSize = true;
			this.calteviaLabel3.DoNotTranslate = false;
			this.calteviaLabel3.IsTranslated = false;
			this.calteviaLabel3.Location = new System.Drawing.Point(29, 101);
			this.calteviaLabel3.Name = "calteviaLabel3";
			this.calteviaLabel3.Size = new System.Drawing.Size(35, 13);
			this.calteviaLabel3.TabIndex = 1;
			this.calteviaLabel3.Text = "Série:";
			// 
			// cbwrTipoDoc
			// 
			this.cbwrTipoDoc.DataSource = null;
			this.cbwrTipoDoc.DisplayMember = "";
			this.cbwrTipoDoc.ListItemType = null;
			this.cbwrTipoDoc.Location = new System.Drawing.Point(149, 34);
			this.cbwrTipoDoc.Name = "cbwrTipoDoc";
			this.cbwrTipoDoc.ObjectAutoCompleteList = null;
			this.cbwrTipoDoc.RefAutoCompleteDataSource = null;
			this.cbwrTipoDoc.RefAutoCompleteList = null;
			this.cbwrTipoDoc.RefAutoCompleteMember = null;
			this.cbwrTipoDoc.RefTextBoxWidth = 44;
			this.cbwrTipoDoc.SelectedIndex = -1;
			this.cbwrTipoDoc.SelectedItem = null;
			this.cbwrTipoDoc.Size = new System.Drawing.Size(338, 22);
			this.cbwrTipoDoc.TabIndex = 7;
			this.cbwrTipoDoc.ValueMember = "";
			// 
			// cbwrSerie
			// 
			this.cbwrSerie.DataSource = null;
			this.cbwrSerie.DisplayMember = "";
			this.cbwrSerie.ListItemType = null;
			this.cbwrSerie.Location = new System.Drawing.Point(149, 92);
			this.cbwrSerie.Name = "cbwrSerie";
			this.cbwrSerie.ObjectAutoCompleteList = null;
			this.cbwrSerie.RefAutoCompleteDataSource = null;
			this.cbwrSerie.RefAutoCompleteList = null;
			this.cbwrSerie.RefAutoCompleteMember = null;
			this.cbwrSerie.RefTextBoxWidth = 44;
			this.cbwrSerie.SelectedIndex = -1;
			this.cbwrSerie.SelectedItem = null;
			this.cbwrSerie.Size = new System.Drawing.Size(338, 22);
			this.cbwrSerie.TabIndex = 0;
			this.cbwrSerie.ValueMember = "";
			// 
			// frmNewDoc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(510, 362);
			this.Controls.Add(this.wizard1);
			this.Name = "frmNewDoc";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Novo Documento";
			this.wizard1.ResumeLayout(false);
			this.wizardPage1.ResumeLayout(false);
			this.wizardPage1.PerformLayout();
			this.wizardPage2.ResumeLayout(false);
			this.wizardPage2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
