namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    partial class frmProcessar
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessar));
            this.calteviaGroupBox1 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.calteviaLabel3 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cbData = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaBotao1 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaBotao2 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.ProgressBar1 = new QuabeLor.Forms.Common.CalteviaProgressBar();
            this.lblMsg = new QuabeLor.Forms.Common.CalteviaLabel();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.cbTipoProcessamento = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.dataCesto = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.chkCesto = new QuabeLor.Forms.NewForms.CommonControls.CCheckBox(this.components);
            this.userSelector1 = new QuabeLor.Forms.SIGE3.UserSelector();
            this.calteviaGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // calteviaGroupBox1
            // 
            this.calteviaGroupBox1.Controls.Add(this.userSelector1);
            this.calteviaGroupBox1.DoNotTranslate = false;
            this.calteviaGroupBox1.Location = new System.Drawing.Point(8, 13);
            this.calteviaGroupBox1.Name = "calteviaGroupBox1";
            this.calteviaGroupBox1.Size = new System.Drawing.Size(482, 271);
            this.calteviaGroupBox1.TabIndex = 0;
            this.calteviaGroupBox1.TabStop = false;
            // 
            // calteviaLabel3
            // 
            this.calteviaLabel3.AutoEllipsis = true;
            this.calteviaLabel3.AutoSize = true;
            this.calteviaLabel3.DoNotTranslate = false;
            this.calteviaLabel3.IsTranslated = false;
            this.calteviaLabel3.Location = new System.Drawing.Point(32, 331);
            this.calteviaLabel3.Name = "calteviaLabel3";
            this.calteviaLabel3.Size = new System.Drawing.Size(33, 13);
            this.calteviaLabel3.TabIndex = 5;
            this.calteviaLabel3.Text = "Data:";
            // 
            // cbData
            // 
            this.cbData.CustomFormat = "dd-MM-yyyy";
            this.cbData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cbData.Location = new System.Drawing.Point(80, 328);
            this.cbData.Name = "cbData";
            this.cbData.Size = new System.Drawing.Size(85, 20);
            this.cbData.TabIndex = 4;
            this.cbData.ValueChanged += new System.EventHandler(this.cbData_ValueChanged);
            // 
            // calteviaBotao1
            // 
            this.calteviaBotao1.CheckPermission = true;
            this.calteviaBotao1.CommandID = 0L;
            this.calteviaBotao1.CommandKey = "1";
            this.calteviaBotao1.DefaultButton = true;
            this.calteviaBotao1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.calteviaBotao1.Enabled2 = true;
            this.calteviaBotao1.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.calteviaBotao1.Hash = null;
            this.calteviaBotao1.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao1.Icone")));
            this.calteviaBotao1.IconKey = null;
            this.calteviaBotao1.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao1.Image")));
            this.calteviaBotao1.IsTranslated = false;
            this.calteviaBotao1.Location = new System.Drawing.Point(278, 426);
            this.calteviaBotao1.Name = "calteviaBotao1";
            this.calteviaBotao1.ShortcutText = "";
            this.calteviaBotao1.ShowShortcut = false;
            this.calteviaBotao1.Size = new System.Drawing.Size(103, 28);
            this.calteviaBotao1.TabIndex = 2;
            this.calteviaBotao1.Text = "Processar";
            this.calteviaBotao1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao1.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Normal;
            this.calteviaBotao1.UseVisualStyleBackColor = true;
            // 
            // calteviaBotao2
            // 
            this.calteviaBotao2.CheckPermission = true;
            this.calteviaBotao2.CommandID = 0L;
            this.calteviaBotao2.CommandKey = "2";
            this.calteviaBotao2.DefaultButton = false;
            this.calteviaBotao2.Enabled2 = true;
            this.calteviaBotao2.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.calteviaBotao2.Hash = null;
            this.calteviaBotao2.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao2.Icone")));
            this.calteviaBotao2.IconKey = null;
            this.calteviaBotao2.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao2.Image")));
            this.calteviaBotao2.IsTranslated = false;
            this.calteviaBotao2.Location = new System.Drawing.Point(387, 426);
            this.calteviaBotao2.Name = "calteviaBotao2";
            this.calteviaBotao2.ShortcutText = "";
            this.calteviaBotao2.ShowShortcut = false;
            this.calteviaBotao2.Size = new System.Drawing.Size(103, 28);
            this.calteviaBotao2.TabIndex = 3;
            this.calteviaBotao2.Text = "Fechar";
            this.calteviaBotao2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao2.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Normal;
            this.calteviaBotao2.UseVisualStyleBackColor = true;
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(8, 397);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(482, 23);
            this.ProgressBar1.TabIndex = 4;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoEllipsis = true;
            this.lblMsg.DoNotTranslate = false;
            this.lblMsg.IsTranslated = false;
            this.lblMsg.Location = new System.Drawing.Point(146, 381);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(344, 13);
            this.lblMsg.TabIndex = 6;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(80, 363);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(410, 20);
            this.txtDescricao.TabIndex = 7;
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoEllipsis = true;
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.DoNotTranslate = false;
            this.calteviaLabel1.IsTranslated = false;
            this.calteviaLabel1.Location = new System.Drawing.Point(7, 366);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(58, 13);
            this.calteviaLabel1.TabIndex = 8;
            this.calteviaLabel1.Text = "Descrição:";
            // 
            // cbTipoProcessamento
            // 
            this.cbTipoProcessamento.AutoSort = true;
            this.cbTipoProcessamento.DoNotTranslate = true;
            this.cbTipoProcessamento.DoNotTranslateEnums = false;
            this.cbTipoProcessamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoProcessamento.FormattingEnabled = true;
            this.cbTipoProcessamento.IsTranslated = false;
            this.cbTipoProcessamento.Location = new System.Drawing.Point(80, 300);
            this.cbTipoProcessamento.Name = "cbTipoProcessamento";
            this.cbTipoProcessamento.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cbTipoProcessamento.ShowSearchToolTip = true;
            this.cbTipoProcessamento.Size = new System.Drawing.Size(410, 21);
            this.cbTipoProcessamento.Sorter = null;
            this.cbTipoProcessamento.TabIndex = 10;
            // 
            // calteviaLabel2
            // 
            this.calteviaLabel2.AutoEllipsis = true;
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.DoNotTranslate = false;
            this.calteviaLabel2.IsTranslated = false;
            this.calteviaLabel2.Location = new System.Drawing.Point(34, 303);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new System.Drawing.Size(31, 13);
            this.calteviaLabel2.TabIndex = 11;
            this.calteviaLabel2.Text = "Tipo:";
            // 
            // dataCesto
            // 
            this.dataCesto.CustomFormat = "dd-MM-yyyy";
            this.dataCesto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataCesto.Location = new System.Drawing.Point(393, 331);
            this.dataCesto.Name = "dataCesto";
            this.dataCesto.Size = new System.Drawing.Size(97, 20);
            this.dataCesto.TabIndex = 12;
            // 
            // chkCesto
            // 
            this.chkCesto.AutoSize = true;
            this.chkCesto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCesto.Location = new System.Drawing.Point(190, 333);
            this.chkCesto.Name = "chkCesto";
            this.chkCesto.Size = new System.Drawing.Size(200, 17);
            this.chkCesto.TabIndex = 14;
            this.chkCesto.Text = "Incluir compras em cesto, até a data:";
            this.chkCesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCesto.UseVisualStyleBackColor = true;
            this.chkCesto.CheckedChanged += new System.EventHandler(this.cCheckBox1_CheckedChanged);
            // 
            // userSelector1
            // 
            this.userSelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userSelector1.listaPermitida = null;
            this.userSelector1.Location = new System.Drawing.Point(3, 16);
            this.userSelector1.Name = "userSelector1";
            this.userSelector1.Size = new System.Drawing.Size(476, 252);
            this.userSelector1.TabIndex = 1;
            // 
            // frmProcessar
            // 
            this.AcceptButton = this.calteviaBotao1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 470);
            this.Controls.Add(this.chkCesto);
            this.Controls.Add(this.dataCesto);
            this.Controls.Add(this.calteviaLabel2);
            this.Controls.Add(this.cbTipoProcessamento);
            this.Controls.Add(this.calteviaLabel1);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.calteviaLabel3);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.cbData);
            this.Controls.Add(this.calteviaBotao2);
            this.Controls.Add(this.calteviaBotao1);
            this.Controls.Add(this.calteviaGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProcessar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processamento automático";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProcessar_FormClosing);
            this.Load += new System.EventHandler(this.frmProcessar_Load);
            this.calteviaGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox1;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel3;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker cbData;
        private QuabeLor.Forms.Common.CalteviaBotao calteviaBotao1;
        private QuabeLor.Forms.Common.CalteviaBotao calteviaBotao2;
        private QuabeLor.Forms.Common.CalteviaProgressBar ProgressBar1;
        private QuabeLor.Forms.Common.CalteviaLabel lblMsg;
        private System.Windows.Forms.TextBox txtDescricao;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel1;
        private QuabeLor.Forms.Common.CalteviaComboBox cbTipoProcessamento;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel2;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker dataCesto;
        private QuabeLor.Forms.NewForms.CommonControls.CCheckBox chkCesto;
        private QuabeLor.Forms.SIGE3.UserSelector userSelector1;
    }
}
