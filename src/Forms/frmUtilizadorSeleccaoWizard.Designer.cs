namespace QuabeLor.SIGE3.Facturacao.Forms
{
    partial class frmUtilizadorSeleccaoWizard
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
            this.ucUtilizadorSeleccaoWizard1 = new ucUtilizadorSeleccaoWizard();
            this.SuspendLayout();
            // 
            // ucUtilizadorSeleccaoWizard1
            // 
            this.ucUtilizadorSeleccaoWizard1.Avenca = null;
            this.ucUtilizadorSeleccaoWizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUtilizadorSeleccaoWizard1.Location = new System.Drawing.Point(0, 0);
            this.ucUtilizadorSeleccaoWizard1.Name = "ucUtilizadorSeleccaoWizard1";
            this.ucUtilizadorSeleccaoWizard1.Size = new System.Drawing.Size(584, 432);
            this.ucUtilizadorSeleccaoWizard1.TabIndex = 0;
            this.ucUtilizadorSeleccaoWizard1.Load += new System.EventHandler(this.ucUtilizadorSeleccaoWizard1_Load);
            // 
            // frmUtilizadorSeleccaoWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 432);
            this.Controls.Add(this.ucUtilizadorSeleccaoWizard1);
            this.Name = "frmUtilizadorSeleccaoWizard";
            this.ResumeLayout(false);

        }

        private ucUtilizadorSeleccaoWizard ucUtilizadorSeleccaoWizard1;
    }
}
