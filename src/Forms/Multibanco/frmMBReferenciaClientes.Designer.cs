namespace QuabeLor.SIGE3.Facturacao.Forms.Multibanco
{
    partial class frmMBReferenciaClientes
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
            this.ucMBReferenicaClientes1 = new QuabeLor.SIGE3.Facturacao.Forms.Multibanco.ucMBReferenciaClientes();
            this.SuspendLayout();
            // 
            // ucMBReferenicaClientes1
            // 
            this.ucMBReferenicaClientes1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucMBReferenicaClientes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMBReferenicaClientes1.Location = new System.Drawing.Point(0, 0);
            this.ucMBReferenicaClientes1.Name = "ucMBReferenicaClientes1";
            this.ucMBReferenicaClientes1.Size = new System.Drawing.Size(554, 385);
            this.ucMBReferenicaClientes1.TabIndex = 0;
            // 
            // frmMBReferenciaClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 385);
            this.Controls.Add(this.ucMBReferenicaClientes1);
            this.Name = "frmMBReferenciaClientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MBReferenicaClientes";
            this.ResumeLayout(false);

        }

        #endregion

        private ucMBReferenciaClientes ucMBReferenicaClientes1;
    }
}
