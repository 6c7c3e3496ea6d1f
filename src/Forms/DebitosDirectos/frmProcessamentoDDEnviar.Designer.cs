using QuabeLor.Forms.Common;
namespace QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos
{
    partial class frmProcessamentoDDEnviar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessamentoDDEnviar));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.calteviaBotao2 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.cbTipo = new QuabeLor.Forms.Common.CalteviaComboBox();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaBotao3 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaLabel9 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.dProcessamento = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.SuspendLayout();
            // 
            // calteviaBotao2
            // 
            this.calteviaBotao2.CheckPermission = true;
            this.calteviaBotao2.CommandID = 0;
            this.calteviaBotao2.CommandKey = "2";
            this.calteviaBotao2.DefaultButton = false;
            this.calteviaBotao2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.calteviaBotao2.Enabled2 = true;
            this.calteviaBotao2.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.calteviaBotao2.Hash = null;
            this.calteviaBotao2.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao2.Icone")));
            this.calteviaBotao2.IconKey = null;
            this.calteviaBotao2.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao2.Image")));
            this.calteviaBotao2.IsTranslated = false;
            this.calteviaBotao2.Location = new System.Drawing.Point(364, 78);
            this.calteviaBotao2.Name = "calteviaBotao2";
            this.calteviaBotao2.ShortcutText = "";
            this.calteviaBotao2.ShowShortcut = false;
            this.calteviaBotao2.Size = new System.Drawing.Size(85, 28);
            this.calteviaBotao2.TabIndex = 5;
            this.calteviaBotao2.Text = "Fechar";
            this.calteviaBotao2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao2.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Botao;
            this.calteviaBotao2.UseVisualStyleBackColor = true;
            // 
            // cbTipo
            // 
            this.cbTipo.AutoSort = true;
            this.cbTipo.DoNotTranslate = true;
            this.cbTipo.DoNotTranslateEnums = false;
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.IsTranslated = false;
            this.cbTipo.Location = new System.Drawing.Point(137, 12);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.SearchCriteriaSTR = "Critério Pesquisa:";
            this.cbTipo.ShowSearchToolTip = true;
            this.cbTipo.Size = new System.Drawing.Size(312, 21);
            this.cbTipo.Sorter = null;
            this.cbTipo.TabIndex = 6;
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoEllipsis = true;
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.DoNotTranslate = false;
            this.calteviaLabel1.IsTranslated = false;
            this.calteviaLabel1.Location = new System.Drawing.Point(12, 15);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(122, 13);
            this.calteviaLabel1.TabIndex = 7;
            this.calteviaLabel1.Text = "Tipo de Processamento:";
            // 
            // calteviaBotao3
            // 
            this.calteviaBotao3.CheckPermission = true;
            this.calteviaBotao3.CommandID = 0;
            this.calteviaBotao3.CommandKey = "1";
            this.calteviaBotao3.DefaultButton = true;
            this.calteviaBotao3.Enabled2 = true;
            this.calteviaBotao3.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.calteviaBotao3.Hash = null;
            this.calteviaBotao3.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao3.Icone")));
            this.calteviaBotao3.IconKey = null;
            this.calteviaBotao3.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao3.Image")));
            this.calteviaBotao3.IsTranslated = false;
            this.calteviaBotao3.Location = new System.Drawing.Point(217, 78);
            this.calteviaBotao3.Name = "calteviaBotao3";
            this.calteviaBotao3.ShortcutText = "";
            this.calteviaBotao3.ShowShortcut = false;
            this.calteviaBotao3.Size = new System.Drawing.Size(124, 28);
            this.calteviaBotao3.TabIndex = 8;
            this.calteviaBotao3.Text = "Processar SEPA";
            this.calteviaBotao3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao3.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Botao;
            this.calteviaBotao3.UseVisualStyleBackColor = true;
            this.calteviaBotao3.Click += new System.EventHandler(this.calteviaBotao3_Click);
            // 
            // calteviaLabel9
            // 
            this.calteviaLabel9.AutoEllipsis = true;
            this.calteviaLabel9.AutoSize = true;
            this.calteviaLabel9.DoNotTranslate = false;
            this.calteviaLabel9.IsTranslated = false;
            this.calteviaLabel9.Location = new System.Drawing.Point(12, 41);
            this.calteviaLabel9.Name = "calteviaLabel9";
            this.calteviaLabel9.Size = new System.Drawing.Size(123, 13);
            this.calteviaLabel9.TabIndex = 17;
            this.calteviaLabel9.Text = "Data de processamento:";
            this.calteviaLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dProcessamento
            // 
            this.dProcessamento.CustomFormat = "dd-MM-yyyy";
            this.dProcessamento.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dProcessamento.Location = new System.Drawing.Point(137, 39);
            this.dProcessamento.Name = "dProcessamento";
            this.dProcessamento.Size = new System.Drawing.Size(85, 20);
            this.dProcessamento.TabIndex = 16;
            // 
            // frmProcessamentoDDEnviar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 118);
            this.Controls.Add(this.calteviaLabel9);
            this.Controls.Add(this.dProcessamento);
            this.Controls.Add(this.calteviaBotao3);
            this.Controls.Add(this.calteviaLabel1);
            this.Controls.Add(this.cbTipo);
            this.Controls.Add(this.calteviaBotao2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProcessamentoDDEnviar";
            this.ShowInTaskbar = false;
            this.Text = "Processar ficheiro de Envio";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private CalteviaBotao calteviaBotao2;
        private CalteviaComboBox cbTipo;
        private CalteviaLabel calteviaLabel1;
        private CalteviaBotao calteviaBotao3;
        private CalteviaLabel calteviaLabel9;
        private CalteviaDateTimePicker dProcessamento;
    }
}
