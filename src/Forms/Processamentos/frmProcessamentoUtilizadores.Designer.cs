namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    partial class frmProcessamentoUtilizadores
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
            this.ucProcessamentoUtilizadores1 = new ucProcessamentoUtilizadores();
            this.SuspendLayout();
            // 
            // ucProcessamentoUtilizadores1
            // 
            this.ucProcessamentoUtilizadores1.BackColor = System.Drawing.Color.WhiteSmoke;            
            this.ucProcessamentoUtilizadores1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProcessamentoUtilizadores1.Location = new System.Drawing.Point(0, 0);
            this.ucProcessamentoUtilizadores1.Name = "ucProcessamentoUtilizadores1";
            this.ucProcessamentoUtilizadores1.Size = new System.Drawing.Size(609, 365);
            this.ucProcessamentoUtilizadores1.TabIndex = 0;
            // 
            // frmProcessamentoUtilizadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 365);
            this.Controls.Add(this.ucProcessamentoUtilizadores1);
            this.Name = "frmProcessamentoUtilizadores";
            this.Text = "Utilizadores do Processamento";
            this.ResumeLayout(false);

        }

        #endregion

        private ucProcessamentoUtilizadores ucProcessamentoUtilizadores1;
    }
}
