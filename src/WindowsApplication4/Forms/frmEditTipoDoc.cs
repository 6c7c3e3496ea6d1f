/*
 * Edits the name, code and document type of the item, and hosts the list of its series. The type
 * combo is filled from the public static fields of TiposDocumento. InitMe copies the item into the
 * controls and loads its series. Command "1" is enabled while the name is not blank; CopiaCampos
 * writes the controls back into the same object. Adding a series to a type whose ID is 0 inserts
 * the type first.
 */
namespace WindowsApplication4.Forms
{
    using QuabeLor.Business.Documentos.Tipos;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Forms;
    using QuabeLor.Forms.Common;
    using QuabeLor.Forms.NewForms.CommonControls;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Types.Enums2;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Edita o TipoDocumento que vem em base.Item (nome, código, tipo) e lista as suas séries, que se
    /// editam em frmEditaSerie. Quem abre o diálogo (ListPanel) grava o tipo.
    /// </summary>
    public class frmEditTipoDoc : frmItemsBase
    {
        /// <summary>
        /// The item cast from base.Item in InitMe; CopiaCampos writes into this object, so edits
        /// reach the caller's object directly.
        /// </summary>
        private TipoDocumento _Tipo;
        private CalteviaBotao btnGravar;
        private CalteviaBotao btnSair;
        private IContainer components = null;
        private CalteviaComboBox cmbTipo;
        private CalteviaLabel calteviaLabel1;
        private CalteviaLabel calteviaLabel2;
        private CalteviaLabel calteviaLabel3;
        private CalteviaLabel calteviaLabel4;
        private ListPanel listPanelSeries;
        private CTextBox txtCodigo;
        private CTextBox txtNome;

        public frmEditTipoDoc()
        {
            this.InitializeComponent();
            // Os valores de TiposDocumento, cada um com o primeiro dos nomes que o partilham.
            this.cmbTipo.DisplayMember = "Value";
            // With Key as the value member, SelectedValue is a TiposDocumento; InitMe assigns it
            // and CopiaCampos casts it back.
            this.cmbTipo.ValueMember = "Key";
            this.cmbTipo.DataSource = typeof(TiposDocumento).GetFields(BindingFlags.Public | BindingFlags.Static)
                .GroupBy(f => (TiposDocumento) f.GetValue(null))
                .Select(g => new KeyValuePair<TiposDocumento, string>(g.Key, g.First().Name)).ToList();
            // Key "1" is btnGravar's CommandKey, which links the button to OkCommand; the tester
            // decides whether the button is enabled.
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
            this._Tipo = (TipoDocumento) base.Item;
            this.txtNome.Text = this._Tipo.Nome;
            this.txtCodigo.Text = this._Tipo.Codigo;
            // A value that is not in the list leaves SelectedIndex at -1, so the next lines fall
            // back to the first entry.
            this.cmbTipo.SelectedValue = this._Tipo.Tipo;
            if (this.cmbTipo.SelectedIndex < 0)
            {
                this.cmbTipo.SelectedIndex = 0;
            }
            TipoDocumentoSerieList list = new TipoDocumentoSerieList(Sige3AppBase.Database);
            list.SelectByTipoDocumento(this._Tipo);
            // Each series is opened in frmEditaSerie; new ones come from OnNewSerie.
            this.listPanelSeries.ItemsForm = new frmEditaSerie();
            this.listPanelSeries.OnCreateItemDelegate = new ListPanel.CreateItenDelegate(this.OnNewSerie);
            List<string> columns = new List<string>();
            columns.Add("Nome");
            columns.Add("Sigla");
            columns.Add("DataInicio");
            columns.Add("NumeroActual");
            // The columns shown in the series grid, in this order.
            this.listPanelSeries.ColumnsList = columns;
            this.listPanelSeries.ItemList = list;
            // Runs after the fields are filled, so Gravar starts enabled or disabled from the
            // loaded name.
            base.Commands.RunTester();
        }

        private void InitializeComponent()
        {
            this.calteviaLabel1 = new CalteviaLabel();
            this.calteviaLabel2 = new CalteviaLabel();
            this.calteviaLabel3 = new CalteviaLabel();
            this.calteviaLabel4 = new CalteviaLabel();
            this.txtNome = new CTextBox();
            this.txtCodigo = new CTextBox();
            this.cmbTipo = new CalteviaComboBox();
            this.listPanelSeries = new ListPanel();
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
            this.calteviaLabel2.Text = "Código:";
            this.calteviaLabel3.AutoSize = true;
            this.calteviaLabel3.Location = new Point(12, 67);
            this.calteviaLabel3.Name = "calteviaLabel3";
            this.calteviaLabel3.Text = "Tipo:";
            this.calteviaLabel4.AutoSize = true;
            this.calteviaLabel4.Location = new Point(12, 95);
            this.calteviaLabel4.Name = "calteviaLabel4";
            this.calteviaLabel4.Text = "Séries:";
            this.txtNome.Location = new Point(75, 12);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(200, 20);
            this.txtNome.TabIndex = 0;
            this.txtNome.TextChanged += new EventHandler(this.txtNome_TextChanged);
            this.txtCodigo.Location = new Point(75, 38);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(80, 20);
            this.txtCodigo.TabIndex = 1;
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipo.Location = new Point(75, 64);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new Size(200, 21);
            this.cmbTipo.TabIndex = 2;
            this.listPanelSeries.HaveCancel = false;
            this.listPanelSeries.Location = new Point(12, 112);
            this.listPanelSeries.Name = "listPanelSeries";
            this.listPanelSeries.ShowButtonText = false;
            this.listPanelSeries.Size = new Size(380, 170);
            this.listPanelSeries.TabIndex = 3;
            this.btnGravar.CommandKey = "1";
            this.btnGravar.Location = new Point(12, 292);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(75, 28);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Tipo = CalteviaBotao.Tipos.Ok;
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnSair.DialogResult = DialogResult.Cancel;
            this.btnSair.Location = new Point(93, 292);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(75, 28);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "Cancelar";
            this.btnSair.Tipo = CalteviaBotao.Tipos.Cancelar;
            this.btnSair.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnSair;
            base.ClientSize = new Size(404, 330);
            base.Controls.Add(this.btnSair);
            base.Controls.Add(this.btnGravar);
            base.Controls.Add(this.listPanelSeries);
            base.Controls.Add(this.cmbTipo);
            base.Controls.Add(this.txtCodigo);
            base.Controls.Add(this.txtNome);
            base.Controls.Add(this.calteviaLabel4);
            base.Controls.Add(this.calteviaLabel3);
            base.Controls.Add(this.calteviaLabel2);
            base.Controls.Add(this.calteviaLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmEditTipoDoc";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tipo de documento";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Uma série nova deste tipo, activa desde hoje. Um tipo ainda não gravado é gravado primeiro,
        /// para a série ter o seu ID.
        /// </summary>
        private DBEntityBase<Sige3Database> OnNewSerie()
        {
            // ID 0 is taken to mean the type is not stored yet. CopiaCampos runs first, so the row
            // is inserted with the name, code and type now on screen rather than the loaded ones.
            if (this._Tipo.ID == 0)
            {
                this.CopiaCampos();
                this._Tipo.Insert();
            }
            TipoDocumentoSerie serie = new TipoDocumentoSerie(Sige3AppBase.Database);
            serie.TipoDocumento = this._Tipo;
            // Only the date part of Sige3AppBase.Now is kept, so the series starts at midnight of
            // today.
            serie.DataInicio = Sige3AppBase.Now.Date;
            return serie;
        }

        private void CopiaCampos()
        {
            this._Tipo.Nome = this.txtNome.Text.Trim();
            this._Tipo.Codigo = this.txtCodigo.Text.Trim();
            // This assumes an entry is selected, as InitMe ensures; a null SelectedValue would
            // make this unboxing cast throw.
            this._Tipo.Tipo = (TiposDocumento) this.cmbTipo.SelectedValue;
        }

        private bool OkTester()
        {
            // Only the name is required; a blank code still passes.
            return (this.txtNome.Text.Trim().Length > 0);
        }

        private void OkCommand(object sender, object tag)
        {
            // Nothing is saved here. The fields go into the object and DialogResult OK closes the
            // dialog.
            this.CopiaCampos();
            base.DialogResult = DialogResult.OK;
        }

        private void txtNome_TextChanged(object sender, EventArgs e)
        {
            // Runs the tester on every change, so Gravar tracks whether the name is blank.
            base.Commands.RunTester();
        }

        protected override bool ValidateInput()
        {
            // Returns true only once InitMe has set the item.
            return (this._Tipo != null);
        }
    }
}
