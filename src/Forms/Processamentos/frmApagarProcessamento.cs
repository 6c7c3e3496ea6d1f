/*
 * Shows progress while a Processamento is deleted. ApagarProcessamento subscribes to the
 * processing's delete-progress event and then runs Delete, returning its result. Each progress
 * event writes the phase and message to the label and the percentage to the bar. It then pumps
 * pending window messages so the form can repaint while the deletion is still running.
 */
using QuabeLor.Business;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Strings;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class frmApagarProcessamento : FormCalteviaBase
    {
        private QuabeLor.Forms.Common.CalteviaProgressBar calteviaProgressBar1;
        private QuabeLor.Forms.Common.CalteviaLabel calteviaLabel1;

        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        

        public frmApagarProcessamento()
        {
            InitializeComponent();
        }

        public bool ApagarProcessamento(QuabeLor.Business.Documentos.Processamentos.Processamento proc)
        {
            // The handler must be attached before Delete, because progress is only raised while
            // the deletion runs.
            proc.OnDeleteProgress += new QuabeLor.Business.Documentos.Processamentos.Processamento.DeleteProgress        (proc_OnDeleteProgress);
            return proc.Delete();
        }

        void    proc_OnDeleteProgress(int Percentagem, string Fase, string Message)
        {
            calteviaLabel1.Text = Fase + "\n" + Message;
            // Percentagem must lie within the bar's Minimum and Maximum, or setting Value fails.
            calteviaProgressBar1.Value = Percentagem;
            // Without pumping messages, the label and bar would not repaint until Delete returns.
            CalteviaApplication.DoEvents();
        }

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
            this.calteviaProgressBar1 = new QuabeLor.Forms.Common.CalteviaProgressBar();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.SuspendLayout();
            // 
            // calteviaProgressBar1
            // 
            this.calteviaProgressBar1.Location = new System.Drawing.Point(12, 61);
            this.calteviaProgressBar1.Name = "calteviaProgressBar1";
            this.calteviaProgressBar1.Size = new System.Drawing.Size(329, 20);
            this.calteviaProgressBar1.TabIndex = 0;
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.Location = new System.Drawing.Point(12, 9);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(329, 37);
            this.calteviaLabel1.TabIndex = 1;
            this.calteviaLabel1.Text = "Progresso:";
            // 
            // frmApagarProcessamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 93);
            this.Controls.Add(this.calteviaLabel1);
            this.Controls.Add(this.calteviaProgressBar1);
            this.Name = "frmApagarProcessamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eliminar Processamento";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
