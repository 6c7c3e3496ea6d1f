namespace QuabeLor.SIGE3.Facturacao.Forms
{
    partial class frmEditaLinhaNormal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditaLinhaNormal));
            this.txtQtd = new QuabeLor.Forms.NewForms.CommonControls.CTextBox();
            this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.txtPreco = new QuabeLor.Forms.NewForms.CommonControls.CTextBox();
            this.calteviaLabel4 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.txtDesc = new QuabeLor.Forms.NewForms.CommonControls.CTextBox();
            this.calteviaLabel5 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaBotao1 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaBotao2 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.dgProduto = new QuabeLor.Forms.Data.CalteviaDataGridSearch();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.gbRef = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.chkMarcar = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.calteviaLabel8 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cmbPeriodo = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.calteviaLabel7 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cmbUtilizador = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.calteviaLabel6 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaLabel3 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.chkDom = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkSab = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkSex = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkQui = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkQua = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkTer = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkSeg = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.dtpFim = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.dtpInicio = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaGroupBox2 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.gbAvencas = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.calteviaLabel9 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaLabel10 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cbUtilizadorAvencas = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.gbDias = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.chkSabA = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkSexA = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkQuiA = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkQuaA = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkTerA = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkSegA = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.chkDomA = new QuabeLor.Forms.Common.CalteviaCheckBox();
            this.cbFim = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaLabel13 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cbInicio = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgProduto)).BeginInit();
            this.gbRef.SuspendLayout();
            this.calteviaGroupBox2.SuspendLayout();
            this.gbAvencas.SuspendLayout();
            this.gbDias.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtQtd
            // 
            this.txtQtd.Location = new System.Drawing.Point(79, 233);
            this.txtQtd.Name = "txtQtd";
            this.txtQtd.Size = new System.Drawing.Size(47, 20);
            this.txtQtd.TabIndex = 2;
            this.txtQtd.Text = "1,00";
            this.txtQtd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQtd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQtd_KeyUp);
            // 
            // calteviaLabel2
            // 
            this.calteviaLabel2.AutoEllipsis = true;
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.DoNotTranslate = false;
            this.calteviaLabel2.IsTranslated = false;
            this.calteviaLabel2.Location = new System.Drawing.Point(8, 240);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new System.Drawing.Size(65, 13);
            this.calteviaLabel2.TabIndex = 2;
            this.calteviaLabel2.Text = "Quantidade:";
            // 
            // txtPreco
            // 
            this.txtPreco.Location = new System.Drawing.Point(382, 233);
            this.txtPreco.Name = "txtPreco";
            this.txtPreco.Size = new System.Drawing.Size(88, 20);
            this.txtPreco.TabIndex = 4;
            this.txtPreco.Text = "0,00€";
            this.txtPreco.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPreco.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPreco_KeyUp);
            // 
            // calteviaLabel4
            // 
            this.calteviaLabel4.AutoEllipsis = true;
            this.calteviaLabel4.AutoSize = true;
            this.calteviaLabel4.DoNotTranslate = false;
            this.calteviaLabel4.IsTranslated = false;
            this.calteviaLabel4.Location = new System.Drawing.Point(329, 240);
            this.calteviaLabel4.Name = "calteviaLabel4";
            this.calteviaLabel4.Size = new System.Drawing.Size(38, 13);
            this.calteviaLabel4.TabIndex = 6;
            this.calteviaLabel4.Text = "Preço:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(245, 233);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(47, 20);
            this.txtDesc.TabIndex = 3;
            this.txtDesc.Text = "0,00";
            this.txtDesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDesc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDesc_KeyUp);
            // 
            // calteviaLabel5
            // 
            this.calteviaLabel5.AutoEllipsis = true;
            this.calteviaLabel5.AutoSize = true;
            this.calteviaLabel5.DoNotTranslate = false;
            this.calteviaLabel5.IsTranslated = false;
            this.calteviaLabel5.Location = new System.Drawing.Point(183, 240);
            this.calteviaLabel5.Name = "calteviaLabel5";
            this.calteviaLabel5.Size = new System.Drawing.Size(56, 13);
            this.calteviaLabel5.TabIndex = 8;
            this.calteviaLabel5.Text = "Desconto:";
            // 
            // calteviaBotao1
            // 
            this.calteviaBotao1.CommandKey = "";
            this.calteviaBotao1.DefaultButton = false;
            this.calteviaBotao1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.calteviaBotao1.Enabled2 = true;
            this.calteviaBotao1.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.calteviaBotao1.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao1.Icone")));
            this.calteviaBotao1.IconKey = null;
            this.calteviaBotao1.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao1.Image")));
            this.calteviaBotao1.IsTranslated = false;
            this.calteviaBotao1.Location = new System.Drawing.Point(381, 12);
            this.calteviaBotao1.Name = "calteviaBotao1";
            this.calteviaBotao1.ShortcutText = "";
            this.calteviaBotao1.ShowShortcut = false;
            this.calteviaBotao1.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao1.TabIndex = 0;
            this.calteviaBotao1.Text = "Cancelar";
            this.calteviaBotao1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao1.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Cancelar;
            this.calteviaBotao1.UseVisualStyleBackColor = true;
            // 
            // calteviaBotao2
            // 
            this.calteviaBotao2.CommandKey = "1";
            this.calteviaBotao2.DefaultButton = false;
            this.calteviaBotao2.Enabled2 = true;
            this.calteviaBotao2.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.calteviaBotao2.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao2.Icone")));
            this.calteviaBotao2.IconKey = null;
            this.calteviaBotao2.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao2.Image")));
            this.calteviaBotao2.IsTranslated = false;
            this.calteviaBotao2.Location = new System.Drawing.Point(300, 12);
            this.calteviaBotao2.Name = "calteviaBotao2";
            this.calteviaBotao2.ShortcutText = "";
            this.calteviaBotao2.ShowShortcut = false;
            this.calteviaBotao2.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao2.TabIndex = 1;
            this.calteviaBotao2.Text = "Ok";
            this.calteviaBotao2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao2.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Ok;
            this.calteviaBotao2.UseVisualStyleBackColor = true;
            // 
            // dgProduto
            // 
            this.dgProduto.ActualRecordSTR = "Registo Atual:";
            this.dgProduto.AllowUserToAddRows = false;
            this.dgProduto.AllowUserToDeleteRows = false;
            this.dgProduto.AllowUserToResizeRows = false;
            this.dgProduto.ColumnHeadersHeight = 30;
            this.dgProduto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgProduto.DataBindList = null;
            this.dgProduto.DoNotTranslate = false;
            this.dgProduto.DoNotTranslateEnums = false;
            this.dgProduto.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgProduto.FoundRecordsSTR = "Registos encontrados:";
            this.dgProduto.HasMouseOverStyle = true;
            this.dgProduto.Location = new System.Drawing.Point(8, 16);
            this.dgProduto.MouseOverColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dgProduto.Name = "dgProduto";
            this.dgProduto.NoRecordsSTR = "Sem registos";
            this.dgProduto.ReadOnly = true;
            this.dgProduto.RecordsFound = 0;
            this.dgProduto.RowHeadersVisible = false;
            this.dgProduto.SearchBuffer = "";
            this.dgProduto.SearchColumnSTR = "Coluna Pesquisa:";
            this.dgProduto.SearchCriteriaSTR = "Critério Pesquisa:";
            this.dgProduto.SelectedRowColor = System.Drawing.Color.FromArgb(198, 222, 244);
            this.dgProduto.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgProduto.Show_integrated_search = false;
            this.dgProduto.ShowOnlyFoundRecords = false;
            this.dgProduto.ShowWaitingText = false;
            this.dgProduto.Size = new System.Drawing.Size(462, 133);
            this.dgProduto.TabIndex = 1;
            this.dgProduto.TotalRecordsSTR = "Total Registos:";
            this.dgProduto.WaitingText = "Por favor aguarde...";
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoEllipsis = true;
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.DoNotTranslate = false;
            this.calteviaLabel1.IsTranslated = false;
            this.calteviaLabel1.Location = new System.Drawing.Point(5, 0);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(47, 13);
            this.calteviaLabel1.TabIndex = 13;
            this.calteviaLabel1.Text = "Produto:";
            // 
            // gbRef
            // 
            this.gbRef.Controls.Add(this.chkMarcar);
            this.gbRef.Controls.Add(this.calteviaLabel8);
            this.gbRef.Controls.Add(this.cmbPeriodo);
            this.gbRef.Controls.Add(this.calteviaLabel7);
            this.gbRef.Controls.Add(this.cmbUtilizador);
            this.gbRef.Controls.Add(this.calteviaLabel6);
            this.gbRef.Controls.Add(this.calteviaLabel3);
            this.gbRef.Controls.Add(this.chkDom);
            this.gbRef.Controls.Add(this.chkSab);
            this.gbRef.Controls.Add(this.chkSex);
            this.gbRef.Controls.Add(this.chkQui);
            this.gbRef.Controls.Add(this.chkQua);
            this.gbRef.Controls.Add(this.chkTer);
            this.gbRef.Controls.Add(this.chkSeg);
            this.gbRef.Controls.Add(this.dtpFim);
            this.gbRef.Controls.Add(this.dtpInicio);
            this.gbRef.DoNotTranslate = false;
            this.gbRef.Location = new System.Drawing.Point(8, 259);
            this.gbRef.Name = "gbRef";
            this.gbRef.Size = new System.Drawing.Size(462, 133);
            this.gbRef.TabIndex = 3;
            this.gbRef.TabStop = false;
            this.gbRef.Text = "Refeições:";
            // 
            // chkMarcar
            // 
            this.chkMarcar.AutoSize = true;
            this.chkMarcar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMarcar.Location = new System.Drawing.Point(13, 110);
            this.chkMarcar.Name = "chkMarcar";
            this.chkMarcar.Size = new System.Drawing.Size(68, 17);
            this.chkMarcar.TabIndex = 27;
            this.chkMarcar.Text = "Marcar:  ";
            this.chkMarcar.UseVisualStyleBackColor = true;
            // 
            // calteviaLabel8
            // 
            this.calteviaLabel8.AutoEllipsis = true;
            this.calteviaLabel8.AutoSize = true;
            this.calteviaLabel8.DoNotTranslate = false;
            this.calteviaLabel8.IsTranslated = false;
            this.calteviaLabel8.Location = new System.Drawing.Point(243, 31);
            this.calteviaLabel8.Name = "calteviaLabel8";
            this.calteviaLabel8.Size = new System.Drawing.Size(46, 13);
            this.calteviaLabel8.TabIndex = 26;
            this.calteviaLabel8.Text = "Período:";
            // 
            // cmbPeriodo
            // 
            this.cmbPeriodo.AutoSort = true;
            this.cmbPeriodo.DoNotTranslate = true;
            this.cmbPeriodo.DoNotTranslateEnums = false;
            this.cmbPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriodo.FormattingEnabled = true;
            this.cmbPeriodo.IsTranslated = false;
            this.cmbPeriodo.Location = new System.Drawing.Point(295, 23);
            this.cmbPeriodo.Name = "cmbPeriodo";
            this.cmbPeriodo.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cmbPeriodo.ShowSearchToolTip = true;
            this.cmbPeriodo.Size = new System.Drawing.Size(156, 21);
            this.cmbPeriodo.TabIndex = 25;
            // 
            // calteviaLabel7
            // 
            this.calteviaLabel7.AutoEllipsis = true;
            this.calteviaLabel7.AutoSize = true;
            this.calteviaLabel7.DoNotTranslate = false;
            this.calteviaLabel7.IsTranslated = false;
            this.calteviaLabel7.Location = new System.Drawing.Point(10, 31);
            this.calteviaLabel7.Name = "calteviaLabel7";
            this.calteviaLabel7.Size = new System.Drawing.Size(53, 13);
            this.calteviaLabel7.TabIndex = 24;
            this.calteviaLabel7.Text = "Utilizador:";
            // 
            // cmbUtilizador
            // 
            this.cmbUtilizador.AutoSort = true;
            this.cmbUtilizador.DoNotTranslate = true;
            this.cmbUtilizador.DoNotTranslateEnums = false;
            this.cmbUtilizador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUtilizador.FormattingEnabled = true;
            this.cmbUtilizador.IsTranslated = false;
            this.cmbUtilizador.Location = new System.Drawing.Point(66, 23);
            this.cmbUtilizador.Name = "cmbUtilizador";
            this.cmbUtilizador.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cmbUtilizador.ShowSearchToolTip = true;
            this.cmbUtilizador.Size = new System.Drawing.Size(165, 21);
            this.cmbUtilizador.TabIndex = 14;
            // 
            // calteviaLabel6
            // 
            this.calteviaLabel6.AutoEllipsis = true;
            this.calteviaLabel6.AutoSize = true;
            this.calteviaLabel6.DoNotTranslate = false;
            this.calteviaLabel6.IsTranslated = false;
            this.calteviaLabel6.Location = new System.Drawing.Point(243, 61);
            this.calteviaLabel6.Name = "calteviaLabel6";
            this.calteviaLabel6.Size = new System.Drawing.Size(26, 13);
            this.calteviaLabel6.TabIndex = 23;
            this.calteviaLabel6.Text = "Fim:";
            // 
            // calteviaLabel3
            // 
            this.calteviaLabel3.AutoEllipsis = true;
            this.calteviaLabel3.AutoSize = true;
            this.calteviaLabel3.DoNotTranslate = false;
            this.calteviaLabel3.IsTranslated = false;
            this.calteviaLabel3.Location = new System.Drawing.Point(10, 58);
            this.calteviaLabel3.Name = "calteviaLabel3";
            this.calteviaLabel3.Size = new System.Drawing.Size(35, 13);
            this.calteviaLabel3.TabIndex = 22;
            this.calteviaLabel3.Text = "Início:";
            // 
            // chkDom
            // 
            this.chkDom.AutoSize = true;
            this.chkDom.Location = new System.Drawing.Point(384, 89);
            this.chkDom.Name = "chkDom";
            this.chkDom.Size = new System.Drawing.Size(51, 17);
            this.chkDom.TabIndex = 8;
            this.chkDom.Text = "Dom.";
            this.chkDom.UseVisualStyleBackColor = true;
            // 
            // chkSab
            // 
            this.chkSab.AutoSize = true;
            this.chkSab.Location = new System.Drawing.Point(330, 89);
            this.chkSab.Name = "chkSab";
            this.chkSab.Size = new System.Drawing.Size(48, 17);
            this.chkSab.TabIndex = 7;
            this.chkSab.Text = "Sáb.";
            this.chkSab.UseVisualStyleBackColor = true;
            // 
            // chkSex
            // 
            this.chkSex.AutoSize = true;
            this.chkSex.Location = new System.Drawing.Point(277, 89);
            this.chkSex.Name = "chkSex";
            this.chkSex.Size = new System.Drawing.Size(47, 17);
            this.chkSex.TabIndex = 6;
            this.chkSex.Text = "Sex.";
            this.chkSex.UseVisualStyleBackColor = true;
            // 
            // chkQui
            // 
            this.chkQui.AutoSize = true;
            this.chkQui.Location = new System.Drawing.Point(226, 89);
            this.chkQui.Name = "chkQui";
            this.chkQui.Size = new System.Drawing.Size(45, 17);
            this.chkQui.TabIndex = 5;
            this.chkQui.Text = "Qui.";
            this.chkQui.UseVisualStyleBackColor = true;
            // 
            // chkQua
            // 
            this.chkQua.AutoSize = true;
            this.chkQua.Location = new System.Drawing.Point(171, 89);
            this.chkQua.Name = "chkQua";
            this.chkQua.Size = new System.Drawing.Size(49, 17);
            this.chkQua.TabIndex = 4;
            this.chkQua.Text = "Qua.";
            this.chkQua.UseVisualStyleBackColor = true;
            // 
            // chkTer
            // 
            this.chkTer.AutoSize = true;
            this.chkTer.Location = new System.Drawing.Point(120, 89);
            this.chkTer.Name = "chkTer";
            this.chkTer.Size = new System.Drawing.Size(45, 17);
            this.chkTer.TabIndex = 3;
            this.chkTer.Text = "Ter.";
            this.chkTer.UseVisualStyleBackColor = true;
            // 
            // chkSeg
            // 
            this.chkSeg.AutoSize = true;
            this.chkSeg.Location = new System.Drawing.Point(66, 89);
            this.chkSeg.Name = "chkSeg";
            this.chkSeg.Size = new System.Drawing.Size(48, 17);
            this.chkSeg.TabIndex = 2;
            this.chkSeg.Text = "Seg.";
            this.chkSeg.UseVisualStyleBackColor = true;
            // 
            // dtpFim
            // 
            this.dtpFim.CustomFormat = "dd-MM-yyyy";
            this.dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFim.Location = new System.Drawing.Point(295, 54);
            this.dtpFim.Name = "dtpFim";
            this.dtpFim.Size = new System.Drawing.Size(156, 20);
            this.dtpFim.TabIndex = 2;
            // 
            // dtpInicio
            // 
            this.dtpInicio.CustomFormat = "dd-MM-yyyy";
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInicio.Location = new System.Drawing.Point(66, 54);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(165, 20);
            this.dtpInicio.TabIndex = 1;
            // 
            // calteviaGroupBox2
            // 
            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao2);
            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao1);
            this.calteviaGroupBox2.DoNotTranslate = false;
            this.calteviaGroupBox2.Location = new System.Drawing.Point(8, 398);
            this.calteviaGroupBox2.Name = "calteviaGroupBox2";
            this.calteviaGroupBox2.Size = new System.Drawing.Size(462, 46);
            this.calteviaGroupBox2.TabIndex = 5;
            this.calteviaGroupBox2.TabStop = false;
            // 
            // gbAvencas
            // 
            this.gbAvencas.Controls.Add(this.calteviaLabel9);
            this.gbAvencas.Controls.Add(this.calteviaLabel10);
            this.gbAvencas.Controls.Add(this.cbUtilizadorAvencas);
            this.gbAvencas.Controls.Add(this.gbDias);
            this.gbAvencas.Controls.Add(this.cbFim);
            this.gbAvencas.Controls.Add(this.calteviaLabel13);
            this.gbAvencas.Controls.Add(this.cbInicio);
            this.gbAvencas.DoNotTranslate = false;
            this.gbAvencas.Location = new System.Drawing.Point(8, 259);
            this.gbAvencas.Name = "gbAvencas";
            this.gbAvencas.Size = new System.Drawing.Size(461, 133);
            this.gbAvencas.TabIndex = 27;
            this.gbAvencas.TabStop = false;
            this.gbAvencas.Text = "Período de faturação";
            // 
            // calteviaLabel9
            // 
            this.calteviaLabel9.AutoEllipsis = true;
            this.calteviaLabel9.AutoSize = true;
            this.calteviaLabel9.DoNotTranslate = false;
            this.calteviaLabel9.IsTranslated = false;
            this.calteviaLabel9.Location = new System.Drawing.Point(240, 63);
            this.calteviaLabel9.Name = "calteviaLabel9";
            this.calteviaLabel9.Size = new System.Drawing.Size(26, 13);
            this.calteviaLabel9.TabIndex = 31;
            this.calteviaLabel9.Text = "Fim:";
            // 
            // calteviaLabel10
            // 
            this.calteviaLabel10.AutoEllipsis = true;
            this.calteviaLabel10.AutoSize = true;
            this.calteviaLabel10.DoNotTranslate = false;
            this.calteviaLabel10.IsTranslated = false;
            this.calteviaLabel10.Location = new System.Drawing.Point(15, 27);
            this.calteviaLabel10.Name = "calteviaLabel10";
            this.calteviaLabel10.Size = new System.Drawing.Size(53, 13);
            this.calteviaLabel10.TabIndex = 30;
            this.calteviaLabel10.Text = "Utilizador:";
            // 
            // cbUtilizadorAvencas
            // 
            this.cbUtilizadorAvencas.AutoSort = true;
            this.cbUtilizadorAvencas.DoNotTranslate = true;
            this.cbUtilizadorAvencas.DoNotTranslateEnums = false;
            this.cbUtilizadorAvencas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUtilizadorAvencas.FormattingEnabled = true;
            this.cbUtilizadorAvencas.IsTranslated = false;
            this.cbUtilizadorAvencas.Location = new System.Drawing.Point(74, 19);
            this.cbUtilizadorAvencas.Name = "cbUtilizadorAvencas";
            this.cbUtilizadorAvencas.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cbUtilizadorAvencas.ShowSearchToolTip = true;
            this.cbUtilizadorAvencas.Size = new System.Drawing.Size(370, 21);
            this.cbUtilizadorAvencas.TabIndex = 29;
            // 
            // gbDias
            // 
            this.gbDias.Controls.Add(this.chkSabA);
            this.gbDias.Controls.Add(this.chkSexA);
            this.gbDias.Controls.Add(this.chkQuiA);
            this.gbDias.Controls.Add(this.chkQuaA);
            this.gbDias.Controls.Add(this.chkTerA);
            this.gbDias.Controls.Add(this.chkSegA);
            this.gbDias.Controls.Add(this.chkDomA);
            this.gbDias.DoNotTranslate = false;
            this.gbDias.Location = new System.Drawing.Point(9, 81);
            this.gbDias.Name = "gbDias";
            this.gbDias.Size = new System.Drawing.Size(445, 46);
            this.gbDias.TabIndex = 28;
            this.gbDias.TabStop = false;
            this.gbDias.Text = "Dias da semana";
            // 
            // chkSabA
            // 
            this.chkSabA.AutoSize = true;
            this.chkSabA.Location = new System.Drawing.Point(358, 19);
            this.chkSabA.Name = "chkSabA";
            this.chkSabA.Size = new System.Drawing.Size(45, 17);
            this.chkSabA.TabIndex = 6;
            this.chkSabA.Text = "Sáb";
            this.chkSabA.UseVisualStyleBackColor = true;
            this.chkSabA.CheckedChanged += new System.EventHandler(this.chkSabA_CheckedChanged);
            // 
            // chkSexA
            // 
            this.chkSexA.AutoSize = true;
            this.chkSexA.Location = new System.Drawing.Point(300, 19);
            this.chkSexA.Name = "chkSexA";
            this.chkSexA.Size = new System.Drawing.Size(44, 17);
            this.chkSexA.TabIndex = 5;
            this.chkSexA.Text = "Sex";
            this.chkSexA.UseVisualStyleBackColor = true;
            this.chkSexA.CheckedChanged += new System.EventHandler(this.chkSexA_CheckedChanged);
            // 
            // chkQuiA
            // 
            this.chkQuiA.AutoSize = true;
            this.chkQuiA.Location = new System.Drawing.Point(244, 19);
            this.chkQuiA.Name = "chkQuiA";
            this.chkQuiA.Size = new System.Drawing.Size(42, 17);
            this.chkQuiA.TabIndex = 4;
            this.chkQuiA.Text = "Qui";
            this.chkQuiA.UseVisualStyleBackColor = true;
            this.chkQuiA.CheckedChanged += new System.EventHandler(this.chkQuiA_CheckedChanged);
            // 
            // chkQuaA
            // 
            this.chkQuaA.AutoSize = true;
            this.chkQuaA.Location = new System.Drawing.Point(184, 19);
            this.chkQuaA.Name = "chkQuaA";
            this.chkQuaA.Size = new System.Drawing.Size(46, 17);
            this.chkQuaA.TabIndex = 3;
            this.chkQuaA.Text = "Qua";
            this.chkQuaA.UseVisualStyleBackColor = true;
            this.chkQuaA.CheckedChanged += new System.EventHandler(this.chkQuaA_CheckedChanged);
            // 
            // chkTerA
            // 
            this.chkTerA.AutoSize = true;
            this.chkTerA.Location = new System.Drawing.Point(128, 19);
            this.chkTerA.Name = "chkTerA";
            this.chkTerA.Size = new System.Drawing.Size(42, 17);
            this.chkTerA.TabIndex = 2;
            this.chkTerA.Text = "Ter";
            this.chkTerA.UseVisualStyleBackColor = true;
            this.chkTerA.CheckedChanged += new System.EventHandler(this.chkTerA_CheckedChanged);
            // 
            // chkSegA
            // 
            this.chkSegA.AutoSize = true;
            this.chkSegA.Location = new System.Drawing.Point(69, 19);
            this.chkSegA.Name = "chkSegA";
            this.chkSegA.Size = new System.Drawing.Size(45, 17);
            this.chkSegA.TabIndex = 1;
            this.chkSegA.Text = "Seg";
            this.chkSegA.UseVisualStyleBackColor = true;
            this.chkSegA.CheckedChanged += new System.EventHandler(this.chkSegA_CheckedChanged);
            // 
            // chkDomA
            // 
            this.chkDomA.AutoSize = true;
            this.chkDomA.Location = new System.Drawing.Point(7, 19);
            this.chkDomA.Name = "chkDomA";
            this.chkDomA.Size = new System.Drawing.Size(48, 17);
            this.chkDomA.TabIndex = 0;
            this.chkDomA.Text = "Dom";
            this.chkDomA.UseVisualStyleBackColor = true;
            this.chkDomA.CheckedChanged += new System.EventHandler(this.chkDomA_CheckedChanged);
            // 
            // cbFim
            // 
            this.cbFim.CustomFormat = "dd-MM-yyyy";
            this.cbFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cbFim.Location = new System.Drawing.Point(309, 55);
            this.cbFim.Name = "cbFim";
            this.cbFim.Size = new System.Drawing.Size(135, 20);
            this.cbFim.TabIndex = 3;
            this.cbFim.ValueChanged += new System.EventHandler(this.cbFim_ValueChanged);
            // 
            // calteviaLabel13
            // 
            this.calteviaLabel13.AutoEllipsis = true;
            this.calteviaLabel13.AutoSize = true;
            this.calteviaLabel13.DoNotTranslate = false;
            this.calteviaLabel13.IsTranslated = false;
            this.calteviaLabel13.Location = new System.Drawing.Point(15, 61);
            this.calteviaLabel13.Name = "calteviaLabel13";
            this.calteviaLabel13.Size = new System.Drawing.Size(37, 13);
            this.calteviaLabel13.TabIndex = 0;
            this.calteviaLabel13.Text = "Início:";
            // 
            // cbInicio
            // 
            this.cbInicio.CustomFormat = "dd-MM-yyyy";
            this.cbInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cbInicio.Location = new System.Drawing.Point(74, 56);
            this.cbInicio.Name = "cbInicio";
            this.cbInicio.Size = new System.Drawing.Size(141, 20);
            this.cbInicio.TabIndex = 1;
            this.cbInicio.ValueChanged += new System.EventHandler(this.cbInicio_ValueChanged);
            // 
            // frmEditaLinhaNormal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 446);
            this.Controls.Add(this.gbAvencas);
            this.Controls.Add(this.calteviaGroupBox2);
            this.Controls.Add(this.gbRef);
            this.Controls.Add(this.calteviaLabel1);
            this.Controls.Add(this.dgProduto);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.calteviaLabel5);
            this.Controls.Add(this.txtPreco);
            this.Controls.Add(this.calteviaLabel4);
            this.Controls.Add(this.txtQtd);
            this.Controls.Add(this.calteviaLabel2);
            this.Name = "frmEditaLinhaNormal";
            this.Text = "Edita Linha Normal";
            this.Load += new System.EventHandler(this.frmEditaLinhaNormal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgProduto)).EndInit();
            this.gbRef.ResumeLayout(false);
            this.gbRef.PerformLayout();
            this.calteviaGroupBox2.ResumeLayout(false);
            this.gbAvencas.ResumeLayout(false);
            this.gbAvencas.PerformLayout();
            this.gbDias.ResumeLayout(false);
            this.gbDias.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private QuabeLor.Forms.NewForms.CommonControls.CTextBox txtQtd;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel2;
        private QuabeLor.Forms.NewForms.CommonControls.CTextBox txtPreco;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel4;
        private QuabeLor.Forms.NewForms.CommonControls.CTextBox txtDesc;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel5;
        private QuabeLor.Forms.Common.CalteviaBotao calteviaBotao1;
        private QuabeLor.Forms.Common.CalteviaBotao calteviaBotao2;
        private QuabeLor.Forms.Data.CalteviaDataGridSearch dgProduto;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel1;
        private QuabeLor.Forms.Containers.CalteviaGroupBox gbRef;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkDom;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkSab;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkSex;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkQui;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkQua;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkTer;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkSeg;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker dtpFim;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker dtpInicio;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel6;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel3;
        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox2;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel7;
        private QuabeLor.Forms.Common.CalteviaComboBox cmbUtilizador;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel8;
        private QuabeLor.Forms.Common.CalteviaComboBox cmbPeriodo;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkMarcar;
        private QuabeLor.Forms.Containers.CalteviaGroupBox gbAvencas;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker cbFim;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel13;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker cbInicio;
        private QuabeLor.Forms.Containers.CalteviaGroupBox gbDias;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkSabA;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkSexA;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkQuiA;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkQuaA;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkTerA;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkSegA;
        private QuabeLor.Forms.Common.CalteviaCheckBox chkDomA;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel10;
        private QuabeLor.Forms.Common.CalteviaComboBox cbUtilizadorAvencas;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel9;
    }
}
