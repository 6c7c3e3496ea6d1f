/*
 * The window lists every document type from the shared database in a ListPanel showing only
 * "Nome". frmEditTipoDoc edits the rows, and OnNewDocType creates new ones. InitMe runs from the
 * constructor, so the query happens when the form is built.
 */
namespace WindowsApplication4.Forms
{
    using QuabeLor.Business.Documentos.Tipos;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Forms;
    using QuabeLor.Forms.Common;
    using QuabeLor.Sige3.Business;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmTiposDocs : Form
    {
        private CalteviaBotao btnSair;
        private IContainer components = null;
        private ListPanel listPanelDocList;

        public frmTiposDocs()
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

        /// <summary>
        /// Unlike frmTabelaIvas, this assigns ItemList before ColumnsList, so the list is already
        /// set when the columns arrive.
        /// </summary>
        private void InitMe()
        {
            TipoDocumentoList list = new TipoDocumentoList(Sige3AppBase.Database);
            list.SelectAll();
            this.listPanelDocList.ItemsForm = new frmEditTipoDoc();
            this.listPanelDocList.OnCreateItemDelegate = new ListPanel.CreateItenDelegate(this.OnNewDocType);
            this.listPanelDocList.ItemList = list;
            List<string> columns = new List<string>();
            columns.Add("Nome");
            this.listPanelDocList.ColumnsList = columns;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTiposDocs));
            this.btnSair = new CalteviaBotao();
            this.listPanelDocList = new ListPanel();
            base.SuspendLayout();
            this.btnSair.CommandKey = "";
            this.btnSair.DialogResult = DialogResult.Cancel;
            this.btnSair.Enabled2 = true;
            this.btnSair.Formato = CalteviaBotao.Formatos.Normal;
            this.btnSair.Icone = (Icon) resources.GetObject("btnSair.Icone");
            this.btnSair.Image = (Image) resources.GetObject("btnSair.Image");
            this.btnSair.Location = new Point(101, 196);
            this.btnSair.Name = "btnSair";
            this.btnSair.ShortcutText = "";
            this.btnSair.ShowShortcut = false;
            this.btnSair.Size = new Size(89, 28);
            this.btnSair.TabIndex = 1;
            this.btnSair.Text = "Cancelar";
            this.btnSair.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSair.Tipo = CalteviaBotao.Tipos.Cancelar;
            this.btnSair.UseVisualStyleBackColor = true;
            this.listPanelDocList.ColumnsList = null;
            this.listPanelDocList.HaveCancel = false;
            this.listPanelDocList.ItemList = null;
            this.listPanelDocList.ItemsForm = null;
            this.listPanelDocList.Location = new Point(3, -3);
            this.listPanelDocList.Name = "listPanelDocList";
            this.listPanelDocList.OnCreateItemDelegate = null;
            this.listPanelDocList.ShowButtonText = false;
            this.listPanelDocList.Size = new Size(187, 193);
            this.listPanelDocList.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(192, 228);
            base.Controls.Add(this.btnSair);
            base.Controls.Add(this.listPanelDocList);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmTiposDocs";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmTiposDocs";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This gives the panel a fresh TipoDocumento bound to Sige3AppBase.Database whenever a new
        /// row is requested.
        /// </summary>
        private DBEntityBase<Sige3Database> OnNewDocType()
        {
            return new TipoDocumento(Sige3AppBase.Database);
        }
    }
}
