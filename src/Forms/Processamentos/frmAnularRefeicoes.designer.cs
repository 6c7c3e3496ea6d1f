namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    partial class frmAnularRefeicoes
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private QuabeLor.Forms.Common.CalteviaLabel lbInfo;
        private QuabeLor.Forms.Common.CalteviaProgressBar pb;
        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox2;
        private QuabeLor.Forms.Common.CalteviaBotao calteviaBotao2;
        private QuabeLor.Forms.Common.CalteviaBotao calteviaBotao1;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel2;
        private QuabeLor.Forms.Common.CalteviaDateTimePicker dtData;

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

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnularRefeicoes));
            this.lbInfo = new QuabeLor.Forms.Common.CalteviaLabel();
            this.pb = new QuabeLor.Forms.Common.CalteviaProgressBar();
            this.calteviaGroupBox2 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.calteviaBotao2 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaBotao1 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.dtData = new QuabeLor.Forms.Common.CalteviaDateTimePicker();
            this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.calteviaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.AutoEllipsis = true;
            this.lbInfo.DoNotTranslate = false;
            this.lbInfo.IsTranslated = false;
            this.lbInfo.Location = new System.Drawing.Point(12, 59);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(329, 20);
            this.lbInfo.TabIndex = 3;
            this.lbInfo.Text = "Progresso:";
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(12, 82);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(320, 20);
            this.pb.TabIndex = 2;
            // 
            // calteviaGroupBox2
            // 
            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao2);
            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao1);
            this.calteviaGroupBox2.DoNotTranslate = false;
            this.calteviaGroupBox2.Location = new System.Drawing.Point(12, 108);
            this.calteviaGroupBox2.Name = "calteviaGroupBox2";
            this.calteviaGroupBox2.Size = new System.Drawing.Size(320, 46);
            this.calteviaGroupBox2.TabIndex = 12;
            this.calteviaGroupBox2.TabStop = false;
            // 
            // calteviaBotao2
            // 
            this.calteviaBotao2.CheckPermission = true;
            this.calteviaBotao2.CommandID = ((long)(0));
            this.calteviaBotao2.CommandKey = "";
            this.calteviaBotao2.DefaultButton = true;
            this.calteviaBotao2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.calteviaBotao2.Enabled2 = true;
            this.calteviaBotao2.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.TextAndIcon;
            this.calteviaBotao2.Hash = "Ok";
            this.calteviaBotao2.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao2.Icone")));
            this.calteviaBotao2.IconKey = null;
            this.calteviaBotao2.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao2.Image")));
            this.calteviaBotao2.IsTranslated = false;
            this.calteviaBotao2.Location = new System.Drawing.Point(158, 12);
            this.calteviaBotao2.Name = "calteviaBotao2";
            this.calteviaBotao2.ShortcutText = "";
            this.calteviaBotao2.ShowShortcut = false;
            this.calteviaBotao2.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao2.TabIndex = 4;
            this.calteviaBotao2.Text = "Ok";
            this.calteviaBotao2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao2.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Confirmar;
            this.calteviaBotao2.UseVisualStyleBackColor = true;
            this.calteviaBotao2.Click += new System.EventHandler(this.calteviaBotao2_Click);
            // 
            // calteviaBotao1
            // 
            this.calteviaBotao1.CheckPermission = false;
            this.calteviaBotao1.CommandID = ((long)(0));
            this.calteviaBotao1.CommandKey = "";
            this.calteviaBotao1.DefaultButton = false;
            this.calteviaBotao1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.calteviaBotao1.Enabled2 = true;
            this.calteviaBotao1.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.TextAndIcon;
            this.calteviaBotao1.Hash = "Cancel";
            this.calteviaBotao1.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao1.Icone")));
            this.calteviaBotao1.IconKey = null;
            this.calteviaBotao1.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao1.Image")));
            this.calteviaBotao1.IsTranslated = false;
            this.calteviaBotao1.Location = new System.Drawing.Point(239, 13);
            this.calteviaBotao1.Name = "calteviaBotao1";
            this.calteviaBotao1.ShortcutText = "";
            this.calteviaBotao1.ShowShortcut = false;
            this.calteviaBotao1.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao1.TabIndex = 3;
            this.calteviaBotao1.Text = "Cancelar";
            this.calteviaBotao1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao1.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Cancelar;
            this.calteviaBotao1.UseVisualStyleBackColor = true;
            // 
            // dtData
            // 
            this.dtData.CustomFormat = "dd-MM-yyyy";
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtData.Location = new System.Drawing.Point(62, 18);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(85, 20);
            this.dtData.TabIndex = 14;
            // 
            // calteviaLabel2
            // 
            this.calteviaLabel2.AutoEllipsis = true;
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.DoNotTranslate = false;
            this.calteviaLabel2.IsTranslated = false;
            this.calteviaLabel2.Location = new System.Drawing.Point(12, 22);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new System.Drawing.Size(33, 13);
            this.calteviaLabel2.TabIndex = 13;
            this.calteviaLabel2.Text = "Data:";
            // 
            // frmAnularRefeicoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 160);
            this.Controls.Add(this.dtData);
            this.Controls.Add(this.calteviaLabel2);
            this.Controls.Add(this.calteviaGroupBox2);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.pb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnularRefeicoes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anular refeições";
            this.calteviaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
