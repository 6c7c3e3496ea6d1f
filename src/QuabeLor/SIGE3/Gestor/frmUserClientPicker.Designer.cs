namespace QuabeLor.SIGE3.Gestor
{
    partial class frmUserClientPicker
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.calteviaGroupBox1 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.botOk = new QuabeLor.Forms.Common.CalteviaBotao();
            this.botCancel = new QuabeLor.Forms.Common.CalteviaBotao();
            this.displaySearch1 = new QuabeLor.Forms.NewForms.DisplaySearch();
            this.grid = new QuabeLor.Forms.NewForms.CommonControls.CDataGrid(this.components);
            this.calteviaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // calteviaGroupBox1
            // 
            this.calteviaGroupBox1.Controls.Add(this.botOk);
            this.calteviaGroupBox1.Controls.Add(this.botCancel);
            this.calteviaGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.calteviaGroupBox1.DoNotTranslate = false;
            this.calteviaGroupBox1.Location = new System.Drawing.Point(15, 398);
            this.calteviaGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.calteviaGroupBox1.Name = "calteviaGroupBox1";
            this.calteviaGroupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.calteviaGroupBox1.Size = new System.Drawing.Size(687, 61);
            this.calteviaGroupBox1.TabIndex = 1;
            this.calteviaGroupBox1.TabStop = false;
            // 
            // botOk
            // 
            this.botOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.botOk.CheckPermission = false;
            this.botOk.CommandID = ((long)(0));
            this.botOk.CommandKey = "1";
            this.botOk.DefaultButton = false;
            this.botOk.Enabled2 = true;
            this.botOk.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.botOk.Hash = "Ok";
            this.botOk.Icone = null;
            this.botOk.IconKey = null;
            this.botOk.Image = null;
            this.botOk.IsTranslated = false;
            this.botOk.Location = new System.Drawing.Point(457, 15);
            this.botOk.Margin = new System.Windows.Forms.Padding(4);
            this.botOk.Name = "botOk";
            this.botOk.ShortcutText = "";
            this.botOk.ShowShortcut = false;
            this.botOk.Size = new System.Drawing.Size(108, 34);
            this.botOk.TabIndex = 1;
            this.botOk.Text = "Ok";
            this.botOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.botOk.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Ok;
            this.botOk.UseVisualStyleBackColor = true;
            // 
            // botCancel
            // 
            this.botCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.botCancel.CheckPermission = false;
            this.botCancel.CommandID = ((long)(0));
            this.botCancel.CommandKey = "2";
            this.botCancel.DefaultButton = false;
            this.botCancel.Enabled2 = true;
            this.botCancel.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Normal;
            this.botCancel.Hash = "Cancel";
            this.botCancel.Icone = null;
            this.botCancel.IconKey = null;
            this.botCancel.Image = null;
            this.botCancel.IsTranslated = false;
            this.botCancel.Location = new System.Drawing.Point(573, 15);
            this.botCancel.Margin = new System.Windows.Forms.Padding(4);
            this.botCancel.Name = "botCancel";
            this.botCancel.ShortcutText = "";
            this.botCancel.ShowShortcut = false;
            this.botCancel.Size = new System.Drawing.Size(100, 34);
            this.botCancel.TabIndex = 0;
            this.botCancel.Text = "Cancelar";
            this.botCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.botCancel.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Cancel;
            this.botCancel.UseVisualStyleBackColor = true;
            // 
            // displaySearch1
            // 
            this.displaySearch1.BackColor = System.Drawing.Color.White;
            this.displaySearch1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.displaySearch1.Location = new System.Drawing.Point(15, 313);
            this.displaySearch1.Margin = new System.Windows.Forms.Padding(4);
            this.displaySearch1.Name = "displaySearch1";
            this.displaySearch1.ShearchString = "";
            this.displaySearch1.Size = new System.Drawing.Size(687, 85);
            this.displaySearch1.TabIndex = 3;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grid.List = null;
            this.grid.Location = new System.Drawing.Point(15, 15);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 24;
            this.grid.SearchDisplay = this.displaySearch1;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(687, 298);
            this.grid.TabIndex = 4;
            // 
            // frmUserClientPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(717, 469);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.displaySearch1);
            this.Controls.Add(this.calteviaGroupBox1);
            this.Name = "frmUserClientPicker";
            this.Padding = new System.Windows.Forms.Padding(15, 15, 15, 10);
            this.Text = "Escolher cliente";
            this.calteviaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox1;
        private QuabeLor.Forms.Common.CalteviaBotao botOk;
        private QuabeLor.Forms.Common.CalteviaBotao botCancel;
        private QuabeLor.Forms.NewForms.DisplaySearch displaySearch1;
        private QuabeLor.Forms.NewForms.CommonControls.CDataGrid grid;
    }
}
