namespace QuabeLor.SIGE3.Facturacao.Forms
{
    partial class ucUtilizadorSeleccaoWizard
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
            this.ucUtilizadorGrupos1 = new QuabeLor.SIGE3.Gestor.Utilizadores.Grupos.ucUtilizadorGrupos();
            this.ucTurmas1 = new QuabeLor.SIGE3.Gestor.ucTurmas();
            this.ucUtilizadores1 = new QuabeLor.SIGE3.Gestor.ucUtilizadores();
            this.calteviaWizardPage4 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvNaoProcessados = new QuabeLor.Forms.Data.CalteviaDataGridView();
            this.Progress = new QuabeLor.Forms.Common.CalteviaProgressBar();
            this.miopageprocessar = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.calteviaWizardPage3 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.calteviaWizardPage2 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.calteviaWizardPage1 = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.calteviaWizardHeader1 = new QuabeLor.Forms.Wizard.CalteviaWizardHeader();
            this.calteviaWizard1 = new QuabeLor.Forms.Wizard.CalteviaWizard();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Processo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.miopageAvencas = new QuabeLor.Forms.Wizard.CalteviaWizardPage();
            this.ucAvenca1 = new QuabeLor.SIGE3.Gestor.Utilizadores.Avencas.ucAvenca();
            this.chkAvenca = new System.Windows.Forms.CheckBox();
            this.calteviaWizardPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaoProcessados)).BeginInit();
            this.miopageprocessar.SuspendLayout();
            this.calteviaWizardPage3.SuspendLayout();
            this.calteviaWizardPage2.SuspendLayout();
            this.calteviaWizardPage1.SuspendLayout();
            this.calteviaWizard1.SuspendLayout();
            this.miopageAvencas.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucUtilizadorGrupos1
            // 
            this.ucUtilizadorGrupos1.ActionKey = null;
            this.ucUtilizadorGrupos1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucUtilizadorGrupos1.CommandID = null;
            this.ucUtilizadorGrupos1.ListID = null;
            this.ucUtilizadorGrupos1.Location = new System.Drawing.Point(7, 2);
            this.ucUtilizadorGrupos1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ucUtilizadorGrupos1.Name = "ucUtilizadorGrupos1";
            this.ucUtilizadorGrupos1.NextViewType = QuabeLor.Forms.ListBase.ViewTypes.Table;
            this.ucUtilizadorGrupos1.Size = new System.Drawing.Size(572, 335);
            this.ucUtilizadorGrupos1.TabIndex = 2;
            this.ucUtilizadorGrupos1.ViewType = QuabeLor.Forms.ListBase.ViewTypes.Bottom;
            // 
            // ucTurmas1
            // 
            this.ucTurmas1.ActionKey = null;
            this.ucTurmas1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucTurmas1.CommandID = null;
            this.ucTurmas1.DisableEdit = false;
            this.ucTurmas1.ListID = null;
            this.ucTurmas1.Location = new System.Drawing.Point(7, 2);
            this.ucTurmas1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ucTurmas1.Name = "ucTurmas1";
            this.ucTurmas1.NextViewType = QuabeLor.Forms.ListBase.ViewTypes.Table;
            this.ucTurmas1.Size = new System.Drawing.Size(572, 335);
            this.ucTurmas1.TabIndex = 0;
            this.ucTurmas1.ViewType = QuabeLor.Forms.ListBase.ViewTypes.Bottom;
            // 
            // ucUtilizadores1
            // 
            this.ucUtilizadores1.ActionKey = null;
            this.ucUtilizadores1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucUtilizadores1.CommandID = null;
            this.ucUtilizadores1.ListID = null;
            this.ucUtilizadores1.Location = new System.Drawing.Point(7, 2);
            this.ucUtilizadores1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ucUtilizadores1.Name = "ucUtilizadores1";
            this.ucUtilizadores1.NextViewType = QuabeLor.Forms.ListBase.ViewTypes.Table;
            this.ucUtilizadores1.SelectSaidaAcompanhadaDoc = false;
            this.ucUtilizadores1.Size = new System.Drawing.Size(572, 315);
            this.ucUtilizadores1.TabIndex = 0;
            this.ucUtilizadores1.ViewType = QuabeLor.Forms.ListBase.ViewTypes.Bottom;
            // 
            // calteviaWizardPage4
            // 
            this.calteviaWizardPage4.Controls.Add(this.label1);
            this.calteviaWizardPage4.Controls.Add(this.dgvNaoProcessados);
            this.calteviaWizardPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizardPage4.IsFinishPage = false;
            this.calteviaWizardPage4.Location = new System.Drawing.Point(0, 64);
            this.calteviaWizardPage4.Name = "calteviaWizardPage4";
            this.calteviaWizardPage4.Size = new System.Drawing.Size(593, 377);
            this.calteviaWizardPage4.TabIndex = 8;
            this.calteviaWizardPage4.Title = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Utilizadores não processados:";
            // 
            // dgvNaoProcessados
            // 
            this.dgvNaoProcessados.AllowUserToAddRows = false;
            this.dgvNaoProcessados.AllowUserToDeleteRows = false;
            this.dgvNaoProcessados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNaoProcessados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Processo,
            this.Nome});
            this.dgvNaoProcessados.DoNotTranslate = false;
            this.dgvNaoProcessados.DoNotTranslateEnums = false;
            this.dgvNaoProcessados.Location = new System.Drawing.Point(56, 46);
            this.dgvNaoProcessados.Name = "dgvNaoProcessados";
            this.dgvNaoProcessados.ReadOnly = true;
            this.dgvNaoProcessados.Size = new System.Drawing.Size(475, 260);
            this.dgvNaoProcessados.TabIndex = 0;
            // 
            // Progress
            // 
            this.Progress.Location = new System.Drawing.Point(96, 144);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(385, 23);
            this.Progress.TabIndex = 15;
            // 
            // miopageprocessar
            // 
            this.miopageprocessar.Controls.Add(this.Progress);
            this.miopageprocessar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miopageprocessar.IsFinishPage = false;
            this.miopageprocessar.Location = new System.Drawing.Point(0, 64);
            this.miopageprocessar.Name = "miopageprocessar";
            this.miopageprocessar.Size = new System.Drawing.Size(593, 377);
            this.miopageprocessar.TabIndex = 7;
            this.miopageprocessar.Title = "Processar:";
            // 
            // calteviaWizardPage3
            // 
            this.calteviaWizardPage3.Controls.Add(this.ucUtilizadores1);
            this.calteviaWizardPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizardPage3.IsFinishPage = false;
            this.calteviaWizardPage3.Location = new System.Drawing.Point(0, 64);
            this.calteviaWizardPage3.Name = "calteviaWizardPage3";
            this.calteviaWizardPage3.Size = new System.Drawing.Size(593, 377);
            this.calteviaWizardPage3.TabIndex = 5;
            this.calteviaWizardPage3.Title = "Selecione utilizador:";
            this.calteviaWizardPage3.ShowFromNext += new System.EventHandler(this.calteviaWizardPage3_ShowFromNext);
            // 
            // calteviaWizardPage2
            // 
            this.calteviaWizardPage2.Controls.Add(this.ucTurmas1);
            this.calteviaWizardPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizardPage2.IsFinishPage = false;
            this.calteviaWizardPage2.Location = new System.Drawing.Point(0, 64);
            this.calteviaWizardPage2.Name = "calteviaWizardPage2";
            this.calteviaWizardPage2.Size = new System.Drawing.Size(593, 377);
            this.calteviaWizardPage2.TabIndex = 4;
            this.calteviaWizardPage2.Title = "Selecione Turma:";
            this.calteviaWizardPage2.ShowFromBack += new System.EventHandler(this.calteviaWizardPage2_ShowFromBack);
            this.calteviaWizardPage2.ShowFromNext += new System.EventHandler(this.calteviaWizardPage2_ShowFromNext);
            // 
            // calteviaWizardPage1
            // 
            this.calteviaWizardPage1.Controls.Add(this.ucUtilizadorGrupos1);
            this.calteviaWizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizardPage1.IsFinishPage = false;
            this.calteviaWizardPage1.Location = new System.Drawing.Point(0, 64);
            this.calteviaWizardPage1.Name = "calteviaWizardPage1";
            this.calteviaWizardPage1.Size = new System.Drawing.Size(593, 377);
            this.calteviaWizardPage1.TabIndex = 3;
            this.calteviaWizardPage1.Title = "Selecione grupo:";
            // 
            // calteviaWizardHeader1
            // 
            this.calteviaWizardHeader1.BackColor = System.Drawing.SystemColors.Control;
            this.calteviaWizardHeader1.CausesValidation = false;
            this.calteviaWizardHeader1.Description = "";
            this.calteviaWizardHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.calteviaWizardHeader1.Image = null;
            this.calteviaWizardHeader1.Location = new System.Drawing.Point(0, 0);
            this.calteviaWizardHeader1.Name = "calteviaWizardHeader1";
            this.calteviaWizardHeader1.Size = new System.Drawing.Size(593, 64);
            this.calteviaWizardHeader1.TabIndex = 2;
            this.calteviaWizardHeader1.Title = "Avenças multi utilizadores";
            // 
            // calteviaWizard1
            // 
            this.calteviaWizard1.BackButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.BackVisible = true;
            this.calteviaWizard1.CanBack = true;
            this.calteviaWizard1.CancelButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.CommonHeader = this.calteviaWizardHeader1;
            this.calteviaWizard1.Controls.Add(this.miopageAvencas);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardPage4);
            this.calteviaWizard1.Controls.Add(this.miopageprocessar);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardPage3);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardPage2);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardPage1);
            this.calteviaWizard1.Controls.Add(this.calteviaWizardHeader1);
            this.calteviaWizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calteviaWizard1.FecharName = "Fechar";
            this.calteviaWizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calteviaWizard1.ForwardButtonLocation = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.Location = new System.Drawing.Point(0, 0);
            this.calteviaWizard1.Name = "calteviaWizard1";
            this.calteviaWizard1.PageTitleAsDescription = true;
            this.calteviaWizard1.Pages.AddRange(new QuabeLor.Forms.Wizard.CalteviaWizardPage[] {
            this.miopageAvencas,
            this.calteviaWizardPage1,
            this.calteviaWizardPage2,
            this.calteviaWizardPage3,
            this.miopageprocessar,
            this.calteviaWizardPage4});
            this.calteviaWizard1.Size = new System.Drawing.Size(593, 441);
            this.calteviaWizard1.TabIndex = 1;
            // 
            // Nome
            // 
            this.Nome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nome.DataPropertyName = "Nome";
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            // 
            // Processo
            // 
            this.Processo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Processo.DataPropertyName = "Processo";
            this.Processo.HeaderText = "Processo";
            this.Processo.Name = "Processo";
            this.Processo.ReadOnly = true;
            // 
            // miopageAvencas
            // 
            this.miopageAvencas.Controls.Add(this.chkAvenca);
            this.miopageAvencas.Controls.Add(this.ucAvenca1);
            this.miopageAvencas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miopageAvencas.IsFinishPage = false;
            this.miopageAvencas.Location = new System.Drawing.Point(0, 64);
            this.miopageAvencas.Name = "miopageAvencas";
            this.miopageAvencas.Size = new System.Drawing.Size(593, 377);
            this.miopageAvencas.TabIndex = 6;
            this.miopageAvencas.Title = "Avença";
            // 
            // ucAvenca1
            // 
            this.ucAvenca1.Avenca = null;
            this.ucAvenca1.Location = new System.Drawing.Point(121, 6);
            this.ucAvenca1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ucAvenca1.Name = "ucAvenca1";
            this.ucAvenca1.Size = new System.Drawing.Size(429, 292);
            this.ucAvenca1.TabIndex = 1;
            this.ucAvenca1.UpdateType = QuabeLor.Forms.RecordBase.UpdateTypes.Unchanged;
            // 
            // chkAvenca
            // 
            this.chkAvenca.AutoSize = true;
            this.chkAvenca.Location = new System.Drawing.Point(12, 23);
            this.chkAvenca.Name = "chkAvenca";
            this.chkAvenca.Size = new System.Drawing.Size(90, 17);
            this.chkAvenca.TabIndex = 2;
            this.chkAvenca.Text = "Avença única";
            this.chkAvenca.UseVisualStyleBackColor = true;
            this.chkAvenca.CheckedChanged += new System.EventHandler(this.chkAvenca_CheckedChanged);
            // 
            // ucUtilizadorSeleccaoWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.calteviaWizard1);
            this.Name = "ucUtilizadorSeleccaoWizard";
            this.Size = new System.Drawing.Size(593, 441);
            this.calteviaWizardPage4.ResumeLayout(false);
            this.calteviaWizardPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaoProcessados)).EndInit();
            this.miopageprocessar.ResumeLayout(false);
            this.calteviaWizardPage3.ResumeLayout(false);
            this.calteviaWizardPage2.ResumeLayout(false);
            this.calteviaWizardPage1.ResumeLayout(false);
            this.calteviaWizard1.ResumeLayout(false);
            this.miopageAvencas.ResumeLayout(false);
            this.miopageAvencas.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
