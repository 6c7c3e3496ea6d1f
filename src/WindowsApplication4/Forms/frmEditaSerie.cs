/*
 * These controls let the user edit one TipoDocumentoSerie that the base form passes in as Item.
 * InitMe loads every document type into the combo box and copies the series' name, code and next
 * number into the text boxes. Saving copies them back. The save command "1" is bound to OkCommand
 * and gated by OkTester. Each edit of the number or the name runs the command testers again.
 */
namespace WindowsApplication4.Forms
{
    using QuabeLor.Business.Documentos.Tipos;
    using QuabeLor.Data;
    using QuabeLor.Forms;
    using QuabeLor.Forms.Common;
    using QuabeLor.Forms.NewForms.CommonControls;
    using QuabeLor.Sige3.Business;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmEditaSerie : frmItemsBase
    {
        private TipoDocumentoSerie _Serie;
        private CalteviaBotao btnGravar;
        private CalteviaBotao btnSair;
        private IContainer components = null;
        private CalteviaComboBox cmbTipoDoc;
        private CalteviaLabel calteviaLabel1;
        private CalteviaLabel calteviaLabel2;
        private CalteviaLabel calteviaLabel3;
        private CalteviaLabel calteviaLabel4;
        private CTextBox txtNome;
        private CTextBox txtNum;
        private CTextBox txtSigla;

        public frmEditaSerie()
        {
            this.InitializeComponent();
            // Command "1" is the key that btnGravar is given in InitializeComponent.
            base.Commands.Set("1", new EventHandlerCommand(this.OkCommand));
            base.Commands.AddTester("1", new EventHandlerCommandTester(this.OkTester));
            // This runs OkTester once during construction, while txtNum is still empty.
            base.Commands.RunTester("1");
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            this._Serie.Nome = this.txtNome.Text;
            this._Serie.Sigla = this.txtSigla.Text;
            // The typed number is stored one lower. For example, "15" is saved as NumeroActual 14,
            // and "7.9" is cut to 7 and saved as 6. double.Parse throws on empty or non-numeric
            // text and uses the current culture's decimal separator.
            this._Serie.NumeroActual = ((int) double.Parse(this.txtNum.Text)) - 1;
            // The combo box is disabled in InitializeComponent, so this normally writes back the
            // type that InitMe selected.
            this._Serie.TipoDocumento = (TipoDocumento) this.cmbTipoDoc.SelectedItem;
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Item must already hold a TipoDocumentoSerie, or the cast fails. The data source is bound
        /// before SelectedItem is set so that the series' type can be found among the loaded items.
        /// If no loaded item equals it, nothing is selected.
        /// </summary>
        public override void InitMe()
        {
            TipoDocumentoList list = new TipoDocumentoList(Sige3AppBase.Database);
            list.SelectAll();
            this.cmbTipoDoc.DataSource = list;
            this.cmbTipoDoc.DisplayMember = "Nome";
            this._Serie = (TipoDocumentoSerie) base.Item;
            this.txtNome.Text = this._Serie.Nome;
            this.txtSigla.Text = this._Serie.Sigla;
            this.txtNum.Text = this._Serie.GetNextNum().ToString();
            this.cmbTipoDoc.SelectedItem = this._Serie.TipoDocumento;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEditaSerie));
            this.calteviaLabel1 = new CalteviaLabel();
            this.calteviaLabel2 = new CalteviaLabel();
            this.calteviaLabel3 = new CalteviaLabel();
            this.calteviaLabel4 = new CalteviaLabel();
            this.txtNum = new CTextBox();
            this.txtNome = new CTextBox();
            this.txtSigla = new CTextBox();
            this.cmbTipoDoc = new CalteviaComboBox();
            this.btnGravar = new CalteviaBotao();
            this.btnSair = new CalteviaBotao();
            base.SuspendLayout();
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.Location = new Point(13, 13);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new Size(47, 13);
            this.calteviaLabel1.TabIndex = 0;
            this.calteviaLabel1.Text = "Número:";
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.Location = new Point(12, 37);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new Size(38, 13);
            this.calteviaLabel2.TabIndex = 1;
            this.calteviaLabel2.Text = "Nome:";
            this.calteviaLabel3.AutoSize = true;
            this.calteviaLabel3.Location = new Point(12, 63);
            this.calteviaLabel3.Name = "calteviaLabel3";
            this.calteviaLabel3.Size = new Size(33, 13);
            this.calteviaLabel3.TabIndex = 2;
            this.calteviaLabel3.Text = "Sigla:";
            this.calteviaLabel4.AutoSize = true;
            this.calteviaLabel4.Location = new Point(12, 91);
            this.calteviaLabel4.Name = "calteviaLabel4";
            this.calteviaLabel4.Size = new Size(54, 13);
            this.calteviaLabel4.TabIndex = 3;
            this.calteviaLabel4.Text = "Tipo Doc:";
            this.txtNum.Location = new Point(75, 5);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(100, 20);
            this.txtNum.TabIndex = 4;
            this.txtNum.TextChanged += new EventHandler(this.txtNum_TextChanged);
            this.txtNome.Location = new Point(75, 30);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(100, 20);
            this.txtNome.TabIndex = 5;
            this.txtNome.TextChanged += new EventHandler(this.txtNome_TextChanged);
            this.txtSigla.Location = new Point(75, 56);
            this.txtSigla.Name = "txtSigla";
            this.txtSigla.Size = new Size(100, 20);
            this.txtSigla.TabIndex = 6;
            this.cmbTipoDoc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipoDoc.Enabled = false;
            this.cmbTipoDoc.FormattingEnabled = true;
            this.cmbTipoDoc.Location = new Point(75, 83);
            this.cmbTipoDoc.Name = "cmbTipoDoc";
            this.cmbTipoDoc.Size = new Size(100, 21);
            this.cmbTipoDoc.TabIndex = 7;
            this.btnGravar.CommandKey = "1";
            this.btnGravar.Enabled2 = true;
            this.btnGravar.Formato = CalteviaBotao.Formatos.Normal;
            this.btnGravar.Icone = (Icon) resources.GetObject("btnGravar.Icone");
            this.btnGravar.Image = (Image) resources.GetObject("btnGravar.Image");
            this.btnGravar.Location = new Point(18, 117);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.ShortcutText = "";
            this.btnGravar.ShowShortcut = false;
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 8;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGravar.Tipo = CalteviaBotao.Tipos.Ok;
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            this.btnSair.CommandKey = "";
            this.btnSair.DialogResult = DialogResult.Cancel;
            this.btnSair.Enabled2 = true;
            this.btnSair.Formato = CalteviaBotao.Formatos.Normal;
            this.btnSair.Icone = (Icon) resources.GetObject("btnSair.Icone");
            this.btnSair.Image = (Image) resources.GetObject("btnSair.Image");
            this.btnSair.Location = new Point(99, 117);
            this.btnSair.Name = "btnSair";
            this.btnSair.ShortcutText = "";
            this.btnSair.ShowShortcut = false;
            this.btnSair.Size = new Size(75, 28);
            this.btnSair.TabIndex = 9;
            this.btnSair.Text = "Cancelar";
            this.btnSair.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSair.Tipo = CalteviaBotao.Tipos.Cancelar;
            this.btnSair.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnSair;
            base.ClientSize = new Size(186, 153);
            base.Controls.Add(this.btnSair);
            base.Controls.Add(this.btnGravar);
            base.Controls.Add(this.cmbTipoDoc);
            base.Controls.Add(this.txtSigla);
            base.Controls.Add(this.txtNome);
            base.Controls.Add(this.txtNum);
            base.Controls.Add(this.calteviaLabel4);
            base.Controls.Add(this.calteviaLabel3);
            base.Controls.Add(this.calteviaLabel2);
            base.Controls.Add(this.calteviaLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "frmEditaSerie";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Série";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// TryParse leaves num at 0 when it fails. Empty text, non-numeric text and "0" therefore
        /// all return false, while negative numbers return true.
        /// </summary>
        private bool OkTester()
        {
            double num;
            double.TryParse(this.txtNum.Text, out num);
            return (num != 0.0);
        }

        private void OkCommand(object sender, object tag)
        {
            base.DialogResult = DialogResult.OK;
        }

        private void txtNome_TextChanged(object sender, EventArgs e)
        {
            base.Commands.RunTester();
        }

        private void txtNum_TextChanged(object sender, EventArgs e)
        {
            base.Commands.RunTester();
        }

        /// <summary>
        /// This returns true only after InitMe has cast Item into _Serie.
        /// </summary>
        protected override bool ValidateInput()
        {
            return (this._Serie != null);
        }
    }
}
