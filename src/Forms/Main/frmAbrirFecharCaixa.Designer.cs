namespace QuabeLor.SIGE3.Facturacao.Forms.Main
{
    partial class frmAbrirFecharCaixa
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
            this.txtFundo = new QuabeLor.Forms.NewForms.CommonControls.CNumericUpAndDown(this.components);
            this.btnNumerario = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaLabel4 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.calteviaLabel5 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.txtDifereça = new QuabeLor.Forms.NewForms.CommonControls.CTextBox(this.components);
            this.calteviaLabel6 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.txtValorContado = new QuabeLor.Forms.NewForms.CommonControls.CTextBox(this.components);
            this.calteviaLabel7 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.txtValor = new QuabeLor.Forms.NewForms.CommonControls.CTextBox(this.components);
            this.cGroupBox1 = new QuabeLor.Forms.NewForms.CommonControls.CGroupBox(this.components);
            this.btnCancel = new QuabeLor.Forms.Common.CalteviaBotao();
            this.btnOk = new QuabeLor.Forms.Common.CalteviaBotao();
            ((System.ComponentModel.ISupportInitialize)(this.txtFundo)).BeginInit();
            this.cGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFundo
            // 
            this.txtFundo.Location = new System.Drawing.Point(150, 91);
            this.txtFundo.Maximum = new decimal(new int[] {
            -1,
            2147483647,
            0,
            0});
            this.txtFundo.Name = "txtFundo";
            this.txtFundo.ShowMoney = false;
            this.txtFundo.Size = new System.Drawing.Size(150, 20);
            this.txtFundo.TabIndex = 50;
            this.txtFundo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnNumerario
            // 
            this.btnNumerario.CheckPermission = true;
            this.btnNumerario.CommandID = ((long)(0));
            this.btnNumerario.CommandKey = "";
            this.btnNumerario.DefaultButton = false;
            this.btnNumerario.Enabled2 = true;
            this.btnNumerario.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Sim_Nao;
            this.btnNumerario.Hash = null;
            this.btnNumerario.Icone = null;
            this.btnNumerario.IconKey = null;
            this.btnNumerario.Image = null;
            this.btnNumerario.IsTranslated = false;
            this.btnNumerario.Location = new System.Drawing.Point(275, 37);
            this.btnNumerario.Name = "btnNumerario";
            this.btnNumerario.ShortcutText = "";
            this.btnNumerario.ShowShortcut = false;
            this.btnNumerario.Size = new System.Drawing.Size(25, 20);
            this.btnNumerario.TabIndex = 49;
            this.btnNumerario.Text = "...";
            this.btnNumerario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNumerario.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Standard;
            this.btnNumerario.UseVisualStyleBackColor = true;
            this.btnNumerario.Click += new System.EventHandler(this.btnNumerario_Click);
            // 
            // calteviaLabel4
            // 
            this.calteviaLabel4.AutoEllipsis = true;
            this.calteviaLabel4.AutoSize = true;
            this.calteviaLabel4.Location = new System.Drawing.Point(18, 93);
            this.calteviaLabel4.Name = "calteviaLabel4";
            this.calteviaLabel4.Size = new System.Drawing.Size(80, 13);
            this.calteviaLabel4.TabIndex = 48;
            this.calteviaLabel4.Text = "Fundo de caixa";
            // 
            // calteviaLabel5
            // 
            this.calteviaLabel5.AutoEllipsis = true;
            this.calteviaLabel5.AutoSize = true;
            this.calteviaLabel5.Location = new System.Drawing.Point(18, 67);
            this.calteviaLabel5.Name = "calteviaLabel5";
            this.calteviaLabel5.Size = new System.Drawing.Size(53, 13);
            this.calteviaLabel5.TabIndex = 46;
            this.calteviaLabel5.Text = "Diferença";
            // 
            // txtDifereça
            // 
            this.txtDifereça.Location = new System.Drawing.Point(150, 64);
            this.txtDifereça.Name = "txtDifereça";
            this.txtDifereça.OnlyNumbers = false;
            this.txtDifereça.ReadOnly = true;
            this.txtDifereça.Size = new System.Drawing.Size(150, 20);
            this.txtDifereça.TabIndex = 47;
            this.txtDifereça.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // calteviaLabel6
            // 
            this.calteviaLabel6.AutoEllipsis = true;
            this.calteviaLabel6.AutoSize = true;
            this.calteviaLabel6.Location = new System.Drawing.Point(18, 41);
            this.calteviaLabel6.Name = "calteviaLabel6";
            this.calteviaLabel6.Size = new System.Drawing.Size(96, 13);
            this.calteviaLabel6.TabIndex = 44;
            this.calteviaLabel6.Text = "Valor contabilizado";
            // 
            // txtValorContado
            // 
            this.txtValorContado.Location = new System.Drawing.Point(150, 38);
            this.txtValorContado.Name = "txtValorContado";
            this.txtValorContado.OnlyNumbers = false;
            this.txtValorContado.ReadOnly = true;
            this.txtValorContado.Size = new System.Drawing.Size(119, 20);
            this.txtValorContado.TabIndex = 45;
            this.txtValorContado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // calteviaLabel7
            // 
            this.calteviaLabel7.AutoEllipsis = true;
            this.calteviaLabel7.AutoSize = true;
            this.calteviaLabel7.Location = new System.Drawing.Point(18, 15);
            this.calteviaLabel7.Name = "calteviaLabel7";
            this.calteviaLabel7.Size = new System.Drawing.Size(74, 13);
            this.calteviaLabel7.TabIndex = 42;
            this.calteviaLabel7.Text = "Valor do caixa";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(150, 12);
            this.txtValor.Name = "txtValor";
            this.txtValor.OnlyNumbers = false;
            this.txtValor.ReadOnly = true;
            this.txtValor.Size = new System.Drawing.Size(150, 20);
            this.txtValor.TabIndex = 43;
            this.txtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cGroupBox1
            // 
            this.cGroupBox1.Controls.Add(this.btnCancel);
            this.cGroupBox1.Controls.Add(this.btnOk);
            this.cGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cGroupBox1.Location = new System.Drawing.Point(0, 124);
            this.cGroupBox1.Name = "cGroupBox1";
            this.cGroupBox1.Size = new System.Drawing.Size(321, 49);
            this.cGroupBox1.TabIndex = 51;
            this.cGroupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.CheckPermission = false;
            this.btnCancel.CommandID = ((long)(0));
            this.btnCancel.CommandKey = "";
            this.btnCancel.DefaultButton = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Enabled2 = true;
            this.btnCancel.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Sim_Nao;
            this.btnCancel.Hash = "Cancel";
            this.btnCancel.Icone = null;
            this.btnCancel.IconKey = null;
            this.btnCancel.Image = null;
            this.btnCancel.IsTranslated = false;
            this.btnCancel.Location = new System.Drawing.Point(220, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShortcutText = "";
            this.btnCancel.ShowShortcut = false;
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.CheckPermission = true;
            this.btnOk.CommandID = ((long)(0));
            this.btnOk.CommandKey = "";
            this.btnOk.DefaultButton = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled2 = true;
            this.btnOk.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Sim_Nao;
            this.btnOk.Hash = "Ok";
            this.btnOk.Icone = null;
            this.btnOk.IconKey = null;
            this.btnOk.Image = null;
            this.btnOk.IsTranslated = false;
            this.btnOk.Location = new System.Drawing.Point(125, 16);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShortcutText = "";
            this.btnOk.ShowShortcut = false;
            this.btnOk.Size = new System.Drawing.Size(89, 27);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Ok;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frmAbrirFecharCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 173);
            this.Controls.Add(this.cGroupBox1);
            this.Controls.Add(this.txtFundo);
            this.Controls.Add(this.btnNumerario);
            this.Controls.Add(this.calteviaLabel4);
            this.Controls.Add(this.calteviaLabel5);
            this.Controls.Add(this.txtDifereça);
            this.Controls.Add(this.calteviaLabel6);
            this.Controls.Add(this.txtValorContado);
            this.Controls.Add(this.calteviaLabel7);
            this.Controls.Add(this.txtValor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbrirFecharCaixa";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmAbrirFecharCaixa";
            ((System.ComponentModel.ISupportInitialize)(this.txtFundo)).EndInit();
            this.cGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private QuabeLor.Forms.NewForms.CommonControls.CNumericUpAndDown txtFundo;
        private QuabeLor.Forms.Common.CalteviaBotao btnNumerario;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel calteviaLabel4;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel calteviaLabel5;
        private QuabeLor.Forms.NewForms.CommonControls.CTextBox txtDifereça;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel calteviaLabel6;
        private QuabeLor.Forms.NewForms.CommonControls.CTextBox txtValorContado;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel calteviaLabel7;
        private QuabeLor.Forms.NewForms.CommonControls.CTextBox txtValor;
        private QuabeLor.Forms.NewForms.CommonControls.CGroupBox cGroupBox1;
        private QuabeLor.Forms.Common.CalteviaBotao btnCancel;
        private QuabeLor.Forms.Common.CalteviaBotao btnOk;
    }
}
