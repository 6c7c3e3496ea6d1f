/*
 * Holds one processing-user record and shows it read-only: the user's name in a disabled text box
 * and the record's documents in a read-only grid. The record is created lazily on the first read,
 * or supplied as a clone through the setter, so the dialog always works on its own copy.
 * DefineDataBind reads through the same property, so it also creates a record when none was set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Forms.NewForms.CommonControls;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class ucProcessamentoUtilizador : QuabeLor.Forms.RecordBase
    {
        /// <summary>
        /// Null until the first read or set; after that it holds either a new record or a clone of
        /// the caller's.
        /// </summary>
        private ProcessamentoUtilizador _processamentoutilizador;

        public ucProcessamentoUtilizador()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        public ProcessamentoUtilizador ProcessamentoUtilizador
        {
            get { return GetProcessamentoUtilizador(); }
            set { SetProcessamentoUtilizador(value); }
        }

        private ProcessamentoUtilizador GetProcessamentoUtilizador()
        {
            // At design time, reads return null and no record is created.
            if (CalteviaEnv.InDesignMode) 
                return null;

            if (_processamentoutilizador != null)
                return _processamentoutilizador;

            // Built on the application's shared Database; CleanRecord is an empty override here,
            // so the new record keeps its constructor defaults.
            _processamentoutilizador = new ProcessamentoUtilizador(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            CleanRecord();
            return _processamentoutilizador;
        }

        private void SetProcessamentoUtilizador(ProcessamentoUtilizador value)
        {
            if (CalteviaEnv.InDesignMode)
                return;

            _processamentoutilizador = value;
            // Cloning keeps dialog edits off the caller's object; assigning null clears the cache,
            // so the next read creates a new record.
            if (_processamentoutilizador != null) 
                _processamentoutilizador = _processamentoutilizador.Clone();
        }

        protected override void CleanRecord()
        {            
        }

        protected override void DefineDataBind()
        {
            base.DefineDataBind();            
            // A record with no Utilizador leaves the name box unbound and empty; the box is
            // disabled either way, so the name is display only.
            if (ProcessamentoUtilizador.Utilizador != null)
                this.txtNome.Bind(ProcessamentoUtilizador.Utilizador, "Nome");
            this.txtNome.Enabled = false;

            // Automatic columns are off, so only the two columns added below appear, reading
            // DocumentoNome and Processado from each item in Documentos.
            dgvDocs.AutoGenerateColumns = false;
            this.dgvDocs.DataSource = ProcessamentoUtilizador.Documentos;
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = "Documento";
            col.DataPropertyName = "DocumentoNome";
            this.dgvDocs.Columns.Add(col);
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = "Processado";
            col.DataPropertyName = "Processado";
            this.dgvDocs.Columns.Add(col);
            this.dgvDocs.ReadOnly = true;
        }

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.calteviaLabel1 = new QuabeLor.Forms.Common.CalteviaLabel();
            this.txtNome = new QuabeLor.Forms.NewForms.CommonControls.CTextBox(this.components);
            this.dgvDocs = new QuabeLor.Forms.Data.CalteviaDataGridView();
            this.calteviaLabel2 = new QuabeLor.Forms.Common.CalteviaLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // calteviaLabel1
            // 
            this.calteviaLabel1.AutoSize = true;
            this.calteviaLabel1.Location = new System.Drawing.Point(14, 13);
            this.calteviaLabel1.Name = "calteviaLabel1";
            this.calteviaLabel1.Size = new System.Drawing.Size(53, 13);
            this.calteviaLabel1.TabIndex = 0;
            this.calteviaLabel1.Text = "Utilizador:";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(90, 10);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(255, 20);
            this.txtNome.TabIndex = 1;
            // 
            // dgvDocs
            // 
            this.dgvDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocs.Location = new System.Drawing.Point(90, 49);
            this.dgvDocs.Name = "dgvDocs";
            this.dgvDocs.Size = new System.Drawing.Size(255, 150);
            this.dgvDocs.TabIndex = 3;
            // 
            // calteviaLabel2
            // 
            this.calteviaLabel2.AutoSize = true;
            this.calteviaLabel2.Location = new System.Drawing.Point(14, 49);
            this.calteviaLabel2.Name = "calteviaLabel2";
            this.calteviaLabel2.Size = new System.Drawing.Size(70, 13);
            this.calteviaLabel2.TabIndex = 2;
            this.calteviaLabel2.Text = "Documentos:";
            // 
            // ucProcessamentoUtilizador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.calteviaLabel2);
            this.Controls.Add(this.dgvDocs);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.calteviaLabel1);
            this.Name = "ucProcessamentoUtilizador";
            this.Size = new System.Drawing.Size(357, 213);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private CalteviaLabel calteviaLabel1;
        private CTextBox txtNome;
        private CalteviaDataGridView dgvDocs;
        private CalteviaLabel calteviaLabel2;
    }
}
