/*
 * Edits an Iva's name and its rate, which is typed as a percentage. Taxa parses the rate text; the
 * tester uses it to decide whether Gravar is enabled, and the command uses it to store the rate.
 * Each keystroke in either box runs the tester again.
 */
namespace WindowsApplication4.Forms
{
    using QuabeLor.Business.Taxes.IVA;
    using QuabeLor.Forms;
    using QuabeLor.Forms.Common;
    using QuabeLor.Forms.NewForms.CommonControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Edita o Iva que vem em base.Item (nome e taxa em percentagem); Gravar copia os campos para ele.
    /// Quem abre o diálogo (ListPanel) grava o item.
    /// </summary>
    public class frmEditaIva : frmItemsBase
    {
        private Iva _Iva;
        private CalteviaBotao btnGravar;
        private CalteviaBotao btnSair;
        private IContainer components = null;
        private CalteviaLabel calteviaLabel1;
        private CalteviaLabel calteviaLabel2;
        private CTextBox txtNome;
        private CTextBox txtTaxa;

        public frmEditaIva()
        {
            this.InitializeComponent();
            base.Commands.Set("1", new EventHandlerCommand(this.OkCommand));
            base.Commands.AddTester("1", new EventHandlerCommandTester(this.OkTester));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void InitMe()
        {
            this._Iva = (Iva) base.Item;
            this.txtNome.Text = this._Iva.Nome;
            // After the boxes are filled, the tester sets Gravar's state from these values.
            this.txtTaxa.Text = this._Iva.Taxa100Str;
            base.Commands.RunTester();
        }

        private void InitializeComponent()
        {
            this.calteviaLabel1 = new CalteviaLabel();
            this.calteviaLabel2 = new CalteviaLabel();
            this.txtNome = new CTextBox();
            this.txtTaxa = new CTextBox();
            this.btnGravar = new CalteviaBotao();
            this.btnSair = new CalteviaBotao();
            base.SuspendLayout();
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.Location = new Point(12, 15);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Text = "Nome:";
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.Location = new Point(12, 41);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Text = "Taxa (%):";
            this.txtNome.Location = new Point(75, 12);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(120, 20);
            this.txtNome.TabIndex = 0;
            this.txtNome.TextChanged += new EventHandler(this.txt_TextChanged);
            this.txtTaxa.Location = new Point(75, 38);
            this.txtTaxa.Name = "txtTaxa";
            this.txtTaxa.OnlyNumbers = true;
            this.txtTaxa.Size = new Size(60, 20);
            this.txtTaxa.TabIndex = 1;
            this.txtTaxa.TextChanged += new EventHandler(this.txt_TextChanged);
            this.btnGravar.CommandKey = "1";
            this.btnGravar.Location = new Point(18, 72);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 2;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Tipo = CalteviaBotao.Tipos.Ok;
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnSair.DialogResult = DialogResult.Cancel;
            this.btnSair.Location = new Point(99, 72);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(75, 28);
            this.btnSair.TabIndex = 3;
            this.btnSair.Text = "Cancelar";
            this.btnSair.Tipo = CalteviaBotao.Tipos.Cancelar;
            this.btnSair.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnSair;
            base.ClientSize = new Size(210, 112);
            base.Controls.Add(this.btnSair);
            base.Controls.Add(this.btnGravar);
            base.Controls.Add(this.txtTaxa);
            base.Controls.Add(this.txtNome);
            base.Controls.Add(this.calteviaLabel2);
            base.Controls.Add(this.calteviaLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmEditaIva";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IVA";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>A taxa escrita (em percentagem, com vírgula ou ponto), ou -1 se não é um número.</summary>
        private decimal Taxa()
        {
            decimal num;
            // A comma becomes a dot before parsing with the invariant culture, so "12,5" and
            // "12.5" both give 12.5.
            string s = this.txtTaxa.Text.Replace(',', '.');
            // Empty or unparsable text gives -1, which the tester rejects because a valid rate is
            // never negative.
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out num) ? num : -1m;
        }

        private bool OkTester()
        {
            // Gravar is enabled only when the name is not blank and the rate is zero or more.
            return ((this.txtNome.Text.Trim().Length > 0) && (this.Taxa() >= 0m));
        }

        private void OkCommand(object sender, object tag)
        {
            this._Iva.Nome = this.txtNome.Text.Trim();
            // Stores the rate as a fraction; a typed 23 becomes 0.23.
            this._Iva.Taxa = this.Taxa() / 100m;
            base.DialogResult = DialogResult.OK;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes share this handler.
            base.Commands.RunTester();
        }

        protected override bool ValidateInput()
        {
            // True only once InitMe has set the item.
            return (this._Iva != null);
        }
    }
}
