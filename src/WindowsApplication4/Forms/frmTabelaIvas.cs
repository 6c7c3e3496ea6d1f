/*
 * The window shows every IVA row from the shared Sige3AppBase.Database in a ListPanel with "Nome"
 * and "Taxa" columns. frmEditaIva is the panel's item editor, and OnNewIVA supplies blank entries.
 * The constructor calls InitMe right after InitializeComponent, so the rows are queried as soon as
 * the form is built.
 */
namespace WindowsApplication4.Forms
{
    using QuabeLor.Business.Taxes.IVA;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Forms;
    using QuabeLor.Forms.Common;
    using QuabeLor.Sige3.Business;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmTabelaIvas : Form
    {
        private CalteviaBotao btnCancelar;
        private IContainer components = null;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ListPanel listPanelIVA;
        private CalteviaBotao calteviaBotao1;

        public frmTabelaIvas()
        {
            this.InitializeComponent();
            this.InitMe();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void InitMe()
        {
            // One frmEditaIva instance is given to the panel and is used for every item it edits.
            this.listPanelIVA.ItemsForm = new frmEditaIva();
            IvaList list = new IvaList(Sige3AppBase.Database);
            list.SelectAll();
            this.listPanelIVA.OnCreateItemDelegate = new ListPanel.CreateItenDelegate(this.OnNewIVA);
            List<string> columns = new List<string>();
            columns.Add("Nome");
            columns.Add("Taxa");
            // The column names are passed as strings. This implies they match the Iva's property
            // names, as "Nome" is used as the DisplayMember of the document-type combo box.
            this.listPanelIVA.ColumnsList = columns;
            this.listPanelIVA.ItemList = list;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTabelaIvas));
            this.calteviaBotao1 = new CalteviaBotao();
            this.btnCancelar = new CalteviaBotao();
            this.listPanelIVA = new ListPanel();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            base.SuspendLayout();
            this.calteviaBotao1.CommandKey = "";
            this.calteviaBotao1.DialogResult = DialogResult.OK;
            this.calteviaBotao1.Enabled2 = true;
            this.calteviaBotao1.Formato = CalteviaBotao.Formatos.Normal;
            this.calteviaBotao1.Icone = (Icon) resources.GetObject("calteviaBotao1.Icone");
            this.calteviaBotao1.Image = (Image) resources.GetObject("calteviaBotao1.Image");
            this.calteviaBotao1.Location = new Point(12, 158);
            this.calteviaBotao1.Name = "calteviaBotao1";
            this.calteviaBotao1.ShortcutText = "";
            this.calteviaBotao1.ShowShortcut = false;
            this.calteviaBotao1.Size = new Size(75, 28);
            this.calteviaBotao1.TabIndex = 1;
            this.calteviaBotao1.Text = "Gravar";
            this.calteviaBotao1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.calteviaBotao1.Tipo = CalteviaBotao.Tipos.Ok;
            this.calteviaBotao1.UseVisualStyleBackColor = true;
            this.btnCancelar.CommandKey = "";
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Enabled2 = true;
            this.btnCancelar.Formato = CalteviaBotao.Formatos.Normal;
            this.btnCancelar.Icone = (Icon) resources.GetObject("btnCancelar.Icone");
            this.btnCancelar.Image = (Image) resources.GetObject("btnCancelar.Image");
            this.btnCancelar.Location = new Point(91, 158);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.ShortcutText = "";
            this.btnCancelar.ShowShortcut = false;
            this.btnCancelar.Size = new Size(75, 28);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancelar.Tipo = CalteviaBotao.Tipos.Cancelar;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.listPanelIVA.ColumnsList = null;
            this.listPanelIVA.HaveCancel = false;
            this.listPanelIVA.ItemList = null;
            this.listPanelIVA.ItemsForm = null;
            this.listPanelIVA.Location = new Point(1, -7);
            this.listPanelIVA.Name = "listPanelIVA";
            this.listPanelIVA.OnCreateItemDelegate = null;
            this.listPanelIVA.ShowButtonText = false;
            this.listPanelIVA.Size = new Size(165, 160);
            this.listPanelIVA.TabIndex = 4;
            this.dataGridViewTextBoxColumn1.FillWeight = 50.76142f;
            this.dataGridViewTextBoxColumn1.HeaderText = "Valor";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 41;
            this.dataGridViewTextBoxColumn2.FillWeight = 149.2386f;
            this.dataGridViewTextBoxColumn2.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 122;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(170, 190);
            base.Controls.Add(this.listPanelIVA);
            base.Controls.Add(this.btnCancelar);
            base.Controls.Add(this.calteviaBotao1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmTabelaIvas";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tabela IVA";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each time the panel asks for a new item, this returns a new Iva tied to the same shared
        /// database.
        /// </summary>
        private DBEntityBase<Sige3Database> OnNewIVA()
        {
            return new Iva(Sige3AppBase.Database);
        }
    }
}
