namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    partial class frmGerirProlongamento
    {
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel1;
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel2;
        private QuabeLor.Forms.Containers.CalteviaPanel calteviaPanel3;
        private QuabeLor.Forms.NewForms.CommonControls.CComboBox cProduto;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel lProduto;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel lData;
        private QuabeLor.Forms.NewForms.CommonControls.CDateTime cData;
        private QuabeLor.Forms.NewForms.CommonControls.CDataGrid grid;
        private QuabeLor.Forms.Common.CalteviaBotao cCancelar;
        private QuabeLor.Forms.Common.CalteviaBotao cProcessar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Processo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn FimdeAula;
        private System.Windows.Forms.DataGridViewTextBoxColumn FimAulaIrmao;
        private System.Windows.Forms.DataGridViewTextBoxColumn HoraSaida;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tempo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerirProlongamento));
            this.calteviaPanel3 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.grid = new QuabeLor.Forms.NewForms.CommonControls.CDataGrid(this.components);
            this.Processo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FimdeAula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FimAulaIrmao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HoraSaida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tempo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calteviaPanel2 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.cProduto = new QuabeLor.Forms.NewForms.CommonControls.CComboBox(this.components);
            this.lProduto = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.cCancelar = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaPanel1 = new QuabeLor.Forms.Containers.CalteviaPanel();
            this.lData = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.cData = new QuabeLor.Forms.NewForms.CommonControls.CDateTime(this.components);
            this.cProcessar = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.calteviaPanel2.SuspendLayout();
            this.calteviaPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cProcessar
            // 
            this.cProcessar.CheckPermission = true;
            this.cProcessar.CommandID = ((long)(0L));
            this.cProcessar.CommandKey = "";
            this.cProcessar.DefaultButton = true;
            this.cProcessar.Enabled2 = true;
            this.cProcessar.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Icone;
            this.cProcessar.Hash = "Ok";
            this.cProcessar.Icone = ((System.Drawing.Icon)(resources.GetObject("cProcessar.Icone")));
            this.cProcessar.IconKey = null;
            this.cProcessar.Image = ((System.Drawing.Image)(resources.GetObject("cProcessar.Image")));
            this.cProcessar.IsTranslated = false;
            this.cProcessar.Location = new System.Drawing.Point(658, 20);
            this.cProcessar.Name = "cProcessar";
            this.cProcessar.ShortcutText = "";
            this.cProcessar.ShowShortcut = false;
            this.cProcessar.Size = new System.Drawing.Size(106, 28);
            this.cProcessar.TabIndex = 6;
            this.cProcessar.Text = "Processar";
            this.cProcessar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cProcessar.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Ok;
            this.cProcessar.UseVisualStyleBackColor = true;
            this.cProcessar.Click += new System.EventHandler(this.cProcessar_Click);
            // 
            // calteviaPanel3
            // 
            this.calteviaPanel3.Controls.Add(this.grid);
            this.calteviaPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaPanel3.Location = new System.Drawing.Point(0, 65);
            this.calteviaPanel3.Name = "calteviaPanel3";
            this.calteviaPanel3.Size = new System.Drawing.Size(879, 283);
            this.calteviaPanel3.TabIndex = 2;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.ColumnHeadersHeight = 30;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Processo,
            this.Nome,
            this.FimdeAula,
            this.FimAulaIrmao,
            this.HoraSaida,
            this.Tempo});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grid.List = null;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SearchDisplay = null;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(879, 283);
            this.grid.TabIndex = 0;
            // 
            // Processo
            // 
            this.Processo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Processo.DataPropertyName = "Processo";
            this.Processo.FillWeight = 12F;
            this.Processo.HeaderText = "Processo";
            this.Processo.Name = "Processo";
            // 
            // Nome
            // 
            this.Nome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nome.DataPropertyName = "Nome";
            this.Nome.FillWeight = 40F;
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            // 
            // FimdeAula
            // 
            this.FimdeAula.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FimdeAula.DataPropertyName = "FimAula";
            this.FimdeAula.FillWeight = 12F;
            this.FimdeAula.HeaderText = "Fim aula";
            this.FimdeAula.Name = "FimdeAula";
            // 
            // FimAulaIrmao
            // 
            this.FimAulaIrmao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FimAulaIrmao.DataPropertyName = "FimAulaIrmao";
            this.FimAulaIrmao.FillWeight = 12F;
            this.FimAulaIrmao.HeaderText = "Fim aula Irmão";
            this.FimAulaIrmao.Name = "FimAulaIrmao";
            // 
            // HoraSaida
            // 
            this.HoraSaida.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HoraSaida.DataPropertyName = "HoraSaida";
            this.HoraSaida.FillWeight = 12F;
            this.HoraSaida.HeaderText = "Hora Saída";
            this.HoraSaida.Name = "HoraSaida";
            // 
            // Tempo
            // 
            this.Tempo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Tempo.DataPropertyName = "Tempo";
            this.Tempo.FillWeight = 12F;
            this.Tempo.HeaderText = "Tempo";
            this.Tempo.Name = "Tempo";
            // 
            // calteviaPanel2
            // 
            this.calteviaPanel2.Controls.Add(this.cProduto);
            this.calteviaPanel2.Controls.Add(this.lProduto);
            this.calteviaPanel2.Controls.Add(this.cProcessar);
            this.calteviaPanel2.Controls.Add(this.cCancelar);
            this.calteviaPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.calteviaPanel2.Location = new System.Drawing.Point(0, 348);
            this.calteviaPanel2.Name = "calteviaPanel2";
            this.calteviaPanel2.Size = new System.Drawing.Size(879, 65);
            this.calteviaPanel2.TabIndex = 1;
            // 
            // cProduto
            // 
            this.cProduto.AutoSort = true;
            this.cProduto.CanHaveNull = false;
            this.cProduto.ConstrutorVazio = false;
            this.cProduto.DisableSearch = false;
            this.cProduto.FormattingEnabled = true;
            this.cProduto.InListRefresh = false;
            this.cProduto.Location = new System.Drawing.Point(51, 25);
            this.cProduto.Name = "cProduto";
            this.cProduto.NullName = "Nenhum";
            this.cProduto.Size = new System.Drawing.Size(493, 21);
            this.cProduto.TabIndex = 3;
            // 
            // lProduto
            // 
            this.lProduto.AutoSize = true;
            this.lProduto.Location = new System.Drawing.Point(1, 28);
            this.lProduto.Name = "lProduto";
            this.lProduto.Size = new System.Drawing.Size(44, 13);
            this.lProduto.TabIndex = 2;
            this.lProduto.Text = "Produto";
            // 
            // cCancelar
            // 
            this.cCancelar.CheckPermission = false;
            this.cCancelar.CommandID = ((long)(0L));
            this.cCancelar.CommandKey = "";
            this.cCancelar.DefaultButton = false;
            this.cCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cCancelar.Enabled2 = true;
            this.cCancelar.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Icone;
            this.cCancelar.Hash = "Cancel";
            this.cCancelar.Icone = ((System.Drawing.Icon)(resources.GetObject("cCancelar.Icone")));
            this.cCancelar.IconKey = null;
            this.cCancelar.Image = ((System.Drawing.Image)(resources.GetObject("cCancelar.Image")));
            this.cCancelar.IsTranslated = false;
            this.cCancelar.Location = new System.Drawing.Point(770, 20);
            this.cCancelar.Name = "cCancelar";
            this.cCancelar.ShortcutText = "";
            this.cCancelar.ShowShortcut = false;
            this.cCancelar.Size = new System.Drawing.Size(106, 28);
            this.cCancelar.TabIndex = 5;
            this.cCancelar.Text = "Cancelar";
            this.cCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cCancelar.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Cancelar;
            this.cCancelar.UseVisualStyleBackColor = true;
            // 
            // calteviaPanel1
            // 
            this.calteviaPanel1.Controls.Add(this.lData);
            this.calteviaPanel1.Controls.Add(this.cData);
            this.calteviaPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.calteviaPanel1.Location = new System.Drawing.Point(0, 0);
            this.calteviaPanel1.Name = "calteviaPanel1";
            this.calteviaPanel1.Size = new System.Drawing.Size(879, 65);
            this.calteviaPanel1.TabIndex = 0;
            // 
            // lData
            // 
            this.lData.AutoSize = true;
            this.lData.Location = new System.Drawing.Point(25, 27);
            this.lData.Name = "lData";
            this.lData.Size = new System.Drawing.Size(30, 13);
            this.lData.TabIndex = 1;
            this.lData.Text = "Data";
            // 
            // cData
            // 
            this.cData.CustomFormat = "dd-MM-yyyy HH:mm:ss";
            this.cData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.cData.Location = new System.Drawing.Point(76, 23);
            this.cData.Name = "cData";
            this.cData.NullToToday = true;
            this.cData.Size = new System.Drawing.Size(89, 20);
            this.cData.TabIndex = 0;
            // 
            // frmGerirProlongamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(879, 413);
            this.Controls.Add(this.calteviaPanel3);
            this.Controls.Add(this.calteviaPanel2);
            this.Controls.Add(this.calteviaPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGerirProlongamento";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gerir prolongamento";
            this.calteviaPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.calteviaPanel2.ResumeLayout(false);
            this.calteviaPanel2.PerformLayout();
            this.calteviaPanel1.ResumeLayout(false);
            this.calteviaPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
