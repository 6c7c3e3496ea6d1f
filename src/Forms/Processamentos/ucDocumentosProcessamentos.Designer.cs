namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    partial class ucDocumentosProcessamentos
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucDocumentosProcessamentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucDocumentosProcessamentos";
            this.Size = new System.Drawing.Size(750, 478);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
