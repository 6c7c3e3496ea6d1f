/*
 * Opens a modal window around a ucProcessamentos list. Run sets the control's view types,
 * initialises it with the window, and wires its OnOk event to close the window before showing it;
 * the using declaration disposes the window when Run returns.
 */
using System.ComponentModel;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class frmProcessamentos : QuabeLor.Forms.FormCalteviaBase
    {
        private ucProcessamentos ucProcessamentos1;
        private IContainer components = null;

        public frmProcessamentos()
        {
            this.InitializeComponent();
        }

        public static void Run(params QuabeLor.Forms.ListBase.ViewTypes[] viewType)
        {
            using frmProcessamentos frm = new frmProcessamentos();
            frm.ucProcessamentos1.SetViewType(viewType);
            frm.ucProcessamentos1.Init(frm);

            frm.ucProcessamentos1.OnOk += new QuabeLor.Forms.Event(frm.OnOk);

            frm.ShowDialog();
        }

        /// <summary>
        /// Handles the list control's OnOk event; closing the window ends the ShowDialog call in
        /// Run.
        /// </summary>
        private void OnOk()
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucProcessamentos1 = new QuabeLor.SIGE3.Facturacao.Forms.Processamentos.ucProcessamentos();
            this.SuspendLayout();

            this.ucProcessamentos1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucProcessamentos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProcessamentos1.Location = new System.Drawing.Point(0, 0);
            this.ucProcessamentos1.Name = "ucProcessamentos1";
            this.ucProcessamentos1.Size = new System.Drawing.Size(438, 365);
            this.ucProcessamentos1.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 365);
            this.Controls.Add(this.ucProcessamentos1);
            this.Name = "frmProcessamentos";
            this.Text = "Processamentos Prévios";
            this.ResumeLayout(false);
        }
    }
}
