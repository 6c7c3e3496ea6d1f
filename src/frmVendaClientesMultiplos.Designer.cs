namespace QuabeLor.SIGE3.Facturacao
{
    partial class frmVendaClientesMultiplos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVendaClientesMultiplos));
            this.calteviaGroupBox1 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.lbProdutos = new QuabeLor.Forms.Common.CalteviaListBox();
            this.btnProdutodDel = new QuabeLor.Forms.Common.CalteviaBotao();
            this.btnProdutodAdd = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaGroupBox2 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.lbUsers = new QuabeLor.Forms.Common.CalteviaListBox();
            this.btnUserDel = new QuabeLor.Forms.Common.CalteviaBotao();
            this.btnUserAdd = new QuabeLor.Forms.Common.CalteviaBotao();
            this.cbTipo = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cbSerie = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.btnProcess = new QuabeLor.Forms.Common.CalteviaBotao();
            this.btnCancel = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaLabel3 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cbData = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calteviaGroupBox3 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.Progress = new QuabeLor.Forms.Common.CalteviaProgressBar();
            this.cbDataVenc = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaLabel4 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaGroupBox1.SuspendLayout();
            this.calteviaGroupBox2.SuspendLayout();
            this.calteviaGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // calteviaGroupBox1
            // 
            this.calteviaGroupBox1.Controls.Add(this.lbProdutos);
            this.calteviaGroupBox1.Controls.Add(this.btnProdutodDel);
            this.calteviaGroupBox1.Controls.Add(this.btnProdutodAdd);
            this.calteviaGroupBox1.Location = new System.Drawing.Point(12, -2);
            this.calteviaGroupBox1.Name = "calteviaGroupBox1";
            this.calteviaGroupBox1.Size = new System.Drawing.Size(189, 194);
            this.calteviaGroupBox1.TabIndex = 2;
            this.calteviaGroupBox1.TabStop = false;
            this.calteviaGroupBox1.Text = "Produtos:";
            // 
            // lbProdutos
            // 
            this.lbProdutos.FormattingEnabled = true;
            this.lbProdutos.Location = new System.Drawing.Point(9, 20);
            this.lbProdutos.Name = "lbProdutos";
            this.lbProdutos.Size = new System.Drawing.Size(171, 134);
            this.lbProdutos.TabIndex = 4;
            // 
            // btnProdutodDel
            // 
            this.btnProdutodDel.CommandKey = "4";
            this.btnProdutodDel.Enabled2 = true;
            this.btnProdutodDel.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnProdutodDel.Icone = ((System.Drawing.Icon)(resources.GetObject("btnProdutodDel.Icone")));
            this.btnProdutodDel.Image = ((System.Drawing.Image)(resources.GetObject("btnProdutodDel.Image")));
            this.btnProdutodDel.Location = new System.Drawing.Point(104, 160);
            this.btnProdutodDel.Name = "btnProdutodDel";
            this.btnProdutodDel.ShortcutText = "";
            this.btnProdutodDel.ShowShortcut = false;
            this.btnProdutodDel.Size = new System.Drawing.Size(76, 28);
            this.btnProdutodDel.TabIndex = 3;
            this.btnProdutodDel.Text = "Apagar";
            this.btnProdutodDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProdutodDel.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Apagar;
            this.btnProdutodDel.UseVisualStyleBackColor = true;
            this.btnProdutodDel.Click += new System.EventHandler(this.btnProdutodDel_Click);
            // 
            // btnProdutodAdd
            // 
            this.btnProdutodAdd.CommandKey = "3";
            this.btnProdutodAdd.Enabled2 = true;
            this.btnProdutodAdd.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnProdutodAdd.Icone = ((System.Drawing.Icon)(resources.GetObject("btnProdutodAdd.Icone")));
            this.btnProdutodAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnProdutodAdd.Image")));
            this.btnProdutodAdd.Location = new System.Drawing.Point(6, 160);
            this.btnProdutodAdd.Name = "btnProdutodAdd";
            this.btnProdutodAdd.ShortcutText = "";
            this.btnProdutodAdd.ShowShortcut = false;
            this.btnProdutodAdd.Size = new System.Drawing.Size(91, 28);
            this.btnProdutodAdd.TabIndex = 2;
            this.btnProdutodAdd.Text = "Acrescentar";
            this.btnProdutodAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProdutodAdd.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Acrescentar;
            this.btnProdutodAdd.UseVisualStyleBackColor = true;
            this.btnProdutodAdd.Click += new System.EventHandler(this.btnProdutodAdd_Click);
            // 
            // calteviaGroupBox2
            // 
            this.calteviaGroupBox2.Controls.Add(this.lbUsers);
            this.calteviaGroupBox2.Controls.Add(this.btnUserDel);
            this.calteviaGroupBox2.Controls.Add(this.btnUserAdd);
            this.calteviaGroupBox2.Location = new System.Drawing.Point(207, -1);
            this.calteviaGroupBox2.Name = "calteviaGroupBox2";
            this.calteviaGroupBox2.Size = new System.Drawing.Size(189, 193);
            this.calteviaGroupBox2.TabIndex = 4;
            this.calteviaGroupBox2.TabStop = false;
            this.calteviaGroupBox2.Text = "Utilizadores:";
            // 
            // lbUsers
            // 
            this.lbUsers.FormattingEnabled = true;
            this.lbUsers.Location = new System.Drawing.Point(7, 20);
            this.lbUsers.Name = "lbUsers";
            this.lbUsers.Size = new System.Drawing.Size(173, 134);
            this.lbUsers.TabIndex = 4;
            // 
            // btnUserDel
            // 
            this.btnUserDel.CommandKey = "6";
            this.btnUserDel.Enabled2 = true;
            this.btnUserDel.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnUserDel.Icone = ((System.Drawing.Icon)(resources.GetObject("btnUserDel.Icone")));
            this.btnUserDel.Image = ((System.Drawing.Image)(resources.GetObject("btnUserDel.Image")));
            this.btnUserDel.Location = new System.Drawing.Point(103, 160);
            this.btnUserDel.Name = "btnUserDel";
            this.btnUserDel.ShortcutText = "";
            this.btnUserDel.ShowShortcut = false;
            this.btnUserDel.Size = new System.Drawing.Size(76, 28);
            this.btnUserDel.TabIndex = 3;
            this.btnUserDel.Text = "Apagar";
            this.btnUserDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserDel.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Apagar;
            this.btnUserDel.UseVisualStyleBackColor = true;
            this.btnUserDel.Click += new System.EventHandler(this.btnUserDel_Click);
            // 
            // btnUserAdd
            // 
            this.btnUserAdd.CommandKey = "5";
            this.btnUserAdd.Enabled2 = true;
            this.btnUserAdd.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnUserAdd.Icone = ((System.Drawing.Icon)(resources.GetObject("btnUserAdd.Icone")));
            this.btnUserAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnUserAdd.Image")));
            this.btnUserAdd.Location = new System.Drawing.Point(6, 159);
            this.btnUserAdd.Name = "btnUserAdd";
            this.btnUserAdd.ShortcutText = "";
            this.btnUserAdd.ShowShortcut = false;
            this.btnUserAdd.Size = new System.Drawing.Size(91, 28);
            this.btnUserAdd.TabIndex = 2;
            this.btnUserAdd.Text = "Acrescentar";
            this.btnUserAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserAdd.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Acrescentar;
            this.btnUserAdd.UseVisualStyleBackColor = true;
            this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
            // 
            // cbTipo
            // 
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new System.Drawing.Point(43, 19);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(121, 21);
            this.cbTipo.TabIndex = 5;
            this.cbTipo.Text = "Fatura";
            this.cbTipo.SelectedIndexChanged += new System.EventHandler(this.cbTipo_SelectedIndexChanged);
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.Location = new System.Drawing.Point(6, 22);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(31, 13);
            this.calteviaLabel1.TabIndex = 6;
            this.calteviaLabel1.Text = "Tipo:";
            // 
            // calteviaLabel2
            // 
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.Location = new System.Drawing.Point(210, 19);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new System.Drawing.Size(34, 13);
            this.calteviaLabel2.TabIndex = 8;
            this.calteviaLabel2.Text = "Série:";
            // 
            // cbSerie
            // 
            this.cbSerie.FormattingEnabled = true;
            this.cbSerie.Location = new System.Drawing.Point(250, 19);
            this.cbSerie.Name = "cbSerie";
            this.cbSerie.Size = new System.Drawing.Size(124, 21);
            this.cbSerie.TabIndex = 7;
            this.cbSerie.Text = "A";
            this.cbSerie.SelectedIndexChanged += new System.EventHandler(this.cbSerie_SelectedIndexChanged);
            // 
            // btnProcess
            // 
            this.btnProcess.CommandKey = "1";
            this.btnProcess.Enabled2 = true;
            this.btnProcess.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnProcess.Icone = ((System.Drawing.Icon)(resources.GetObject("btnProcess.Icone")));
            this.btnProcess.Image = ((System.Drawing.Image)(resources.GetObject("btnProcess.Image")));
            this.btnProcess.Location = new System.Drawing.Point(310, 308);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.ShortcutText = "";
            this.btnProcess.ShowShortcut = false;
            this.btnProcess.Size = new System.Drawing.Size(85, 28);
            this.btnProcess.TabIndex = 9;
            this.btnProcess.Text = "Processar";
            this.btnProcess.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcess.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Ok;
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CommandKey = "2";
            this.btnCancel.Enabled2 = true;
            this.btnCancel.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.btnCancel.Icone = ((System.Drawing.Icon)(resources.GetObject("btnCancel.Icone")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(228, 308);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShortcutText = "";
            this.btnCancel.ShowShortcut = false;
            this.btnCancel.Size = new System.Drawing.Size(76, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Cancelar;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // calteviaLabel3
            // 
            this.calteviaLabel3.AutoSize = true;
            this.calteviaLabel3.Location = new System.Drawing.Point(6, 46);
            this.calteviaLabel3.Name = "calteviaLabel3";
            this.calteviaLabel3.Size = new System.Drawing.Size(33, 13);
            this.calteviaLabel3.TabIndex = 11;
            this.calteviaLabel3.Text = "Data:";
            // 
            // cbData
            // 
            this.cbData.CustomFormat = "dd-MM-yyyy";
            this.cbData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cbData.Location = new System.Drawing.Point(43, 46);
            this.cbData.Name = "cbData";
            this.cbData.Size = new System.Drawing.Size(121, 20);
            this.cbData.TabIndex = 12;
            this.cbData.ValueChanged += new System.EventHandler(this.cbData_ValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 35.53299F;
            this.dataGridViewTextBoxColumn1.HeaderText = "QTD";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 164.467F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 141;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "NomeCliente";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 171;
            // 
            // calteviaGroupBox3
            // 
            this.calteviaGroupBox3.Controls.Add(this.cbDataVenc);
            this.calteviaGroupBox3.Controls.Add(this.calteviaLabel4);
            this.calteviaGroupBox3.Controls.Add(this.cbTipo);
            this.calteviaGroupBox3.Controls.Add(this.cbData);
            this.calteviaGroupBox3.Controls.Add(this.calteviaLabel3);
            this.calteviaGroupBox3.Controls.Add(this.calteviaLabel2);
            this.calteviaGroupBox3.Controls.Add(this.calteviaLabel1);
            this.calteviaGroupBox3.Controls.Add(this.cbSerie);
            this.calteviaGroupBox3.Location = new System.Drawing.Point(12, 198);
            this.calteviaGroupBox3.Name = "calteviaGroupBox3";
            this.calteviaGroupBox3.Size = new System.Drawing.Size(384, 71);
            this.calteviaGroupBox3.TabIndex = 13;
            this.calteviaGroupBox3.TabStop = false;
            this.calteviaGroupBox3.Text = "Documentos";
            // 
            // Progress
            // 
            this.Progress.Location = new System.Drawing.Point(11, 275);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(385, 23);
            this.Progress.TabIndex = 14;
            // 
            // cbDataVenc
            // 
            this.cbDataVenc.CustomFormat = "dd-MM-yyyy";
            this.cbDataVenc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cbDataVenc.Location = new System.Drawing.Point(250, 46);
            this.cbDataVenc.Name = "cbDataVenc";
            this.cbDataVenc.Size = new System.Drawing.Size(124, 20);
            this.cbDataVenc.TabIndex = 14;
            this.cbDataVenc.ValueChanged += new System.EventHandler(this.cbDataVenc_ValueChanged);
            // 
            // calteviaLabel4
            // 
            this.calteviaLabel4.AutoSize = true;
            this.calteviaLabel4.Location = new System.Drawing.Point(180, 50);
            this.calteviaLabel4.Name = "calteviaLabel4";
            this.calteviaLabel4.Size = new System.Drawing.Size(64, 13);
            this.calteviaLabel4.TabIndex = 13;
            this.calteviaLabel4.Text = "Data Venc.:";
            // 
            // frmVendaClientesMultiplos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 348);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.calteviaGroupBox3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.calteviaGroupBox2);
            this.Controls.Add(this.calteviaGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVendaClientesMultiplos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Venda a Múltiplos Clientes";
            this.calteviaGroupBox1.ResumeLayout(false);
            this.calteviaGroupBox2.ResumeLayout(false);
            this.calteviaGroupBox3.ResumeLayout(false);
            this.calteviaGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox1;
        private QuabeLor.Forms.Common.CalteviaBotao btnProdutodDel;
        private QuabeLor.Forms.Common.CalteviaBotao btnProdutodAdd;
        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox2;
        private QuabeLor.Forms.Common.CalteviaBotao btnUserDel;
        private QuabeLor.Forms.Common.CalteviaBotao btnUserAdd;
        private QuabeLor.Forms.Common.CalteviaComboBox cbTipo;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel1;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel2;
        private QuabeLor.Forms.Common.CalteviaComboBox cbSerie;
        private QuabeLor.Forms.Common.CalteviaBotao btnProcess;
        private QuabeLor.Forms.Common.CalteviaBotao btnCancel;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel3;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker cbData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox3;
        private QuabeLor.Forms.Common.CalteviaProgressBar Progress;
        private QuabeLor.Forms.Common.CalteviaListBox lbProdutos;
        private QuabeLor.Forms.Common.CalteviaListBox lbUsers;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker cbDataVenc;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel4;
    }
}
