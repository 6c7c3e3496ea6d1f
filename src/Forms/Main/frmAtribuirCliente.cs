/*
 * Builds a small dialog holding a user text field, a choose button and an OK/Cancel pair docked in
 * a bottom group box; the two bottom buttons close it through their DialogResult values, and the
 * constructor then replaces the label's fixed caption with a resource string.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Containers;
using QuabeLor.Forms.NewForms;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.Forms.NewForms.DataControls;
using QuabeLor.Forms.SIGE3;
using QuabeLor.SIGE3.Gestor.Forms;
using QuabeLor.SIGE3.Gestor.Properties;

using QuabeLor.Strings;
#endregion

namespace QuabeLor.SIGE3.Facturacao.Forms.Main
{
    /// <summary>
    /// Summary description for frmAtribuirCliente.
    /// </summary>
    public class frmAtribuirCliente : Dialog
    {

        private CalteviaBotao calteviaBotao2;
        private CalteviaBotao calteviaBotao1;
        private CalteviaBotao btnEscolher;
        private CTextBox txtUtilizador;
        private CLabel cLabel1;
        private CalteviaGroupBox calteviaGroupBox1;

        private IContainer components = null;

        public frmAtribuirCliente()
        {
            InitializeComponent();

            // Runs after InitializeComponent because that call creates cLabel1 and gives it the
            // literal caption this line overwrites.
            this.cLabel1.Text = CalteviaResources.Utilizador_;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
 

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (frmAtribuirCliente));
            this.calteviaBotao2 = new CalteviaBotao();
            this.calteviaBotao1 = new CalteviaBotao();
            this.btnEscolher = new CalteviaBotao();
            this.txtUtilizador = new CTextBox(this.components);
            this.cLabel1 = new CLabel(this.components);
            this.calteviaGroupBox1 = new CalteviaGroupBox();
            this.calteviaGroupBox1.SuspendLayout();
            base.SuspendLayout();
            this.calteviaBotao2.CheckPermission = true;
            this.calteviaBotao2.CommandID = 0L;
            this.calteviaBotao2.CommandKey = "";
            this.calteviaBotao2.DefaultButton = true;
            this.calteviaBotao2.DialogResult = DialogResult.OK;
            this.calteviaBotao2.Enabled2 = true;
            this.calteviaBotao2.Formato = CalteviaBotao.Formatos.ImagemTexto;
            this.calteviaBotao2.Hash = "Ok";
            this.calteviaBotao2.Icone = (Icon) resources.GetObject("calteviaBotao2.Icone");
            this.calteviaBotao2.IconKey = null;
            this.calteviaBotao2.Image = (Image) resources.GetObject("calteviaBotao2.Image");
            this.calteviaBotao2.IsTranslated = false;
            this.calteviaBotao2.Location = new Point(351, 17);
            this.calteviaBotao2.Margin = new Padding(4);
            this.calteviaBotao2.Name = "calteviaBotao2";
            this.calteviaBotao2.ShortcutText = "";
            this.calteviaBotao2.ShowShortcut = false;
            this.calteviaBotao2.Size = new Size(100, 34);
            this.calteviaBotao2.TabIndex = 0;
            this.calteviaBotao2.Text = "Ok";
            this.calteviaBotao2.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.calteviaBotao2.Tipo = CalteviaBotao.Tipos.Principal;
            this.calteviaBotao2.UseVisualStyleBackColor = true;
            this.calteviaBotao1.CheckPermission = false;
            this.calteviaBotao1.CommandID = 0L;
            this.calteviaBotao1.CommandKey = "";
            this.calteviaBotao1.DefaultButton = false;
            this.calteviaBotao1.DialogResult = DialogResult.Cancel;
            this.calteviaBotao1.Enabled2 = true;
            this.calteviaBotao1.Formato = CalteviaBotao.Formatos.ImagemTexto;
            this.calteviaBotao1.Hash = "Cancel";
            this.calteviaBotao1.Icone = (Icon) resources.GetObject("calteviaBotao1.Icone");
            this.calteviaBotao1.IconKey = null;
            this.calteviaBotao1.Image = (Image) resources.GetObject("calteviaBotao1.Image");
            this.calteviaBotao1.IsTranslated = false;
            this.calteviaBotao1.Location = new Point(459, 17);
            this.calteviaBotao1.Margin = new Padding(4);
            this.calteviaBotao1.Name = "calteviaBotao1";
            this.calteviaBotao1.ShortcutText = "";
            this.calteviaBotao1.ShowShortcut = false;
            this.calteviaBotao1.Size = new Size(100, 34);
            this.calteviaBotao1.TabIndex = 1;
            this.calteviaBotao1.Text = "Cancelar";
            this.calteviaBotao1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.calteviaBotao1.Tipo = CalteviaBotao.Tipos.Secundario;
            this.calteviaBotao1.UseVisualStyleBackColor = true;
            this.btnEscolher.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEscolher.CheckPermission = true;
            this.btnEscolher.CommandID = 0L;
            this.btnEscolher.CommandKey = "";
            this.btnEscolher.DefaultButton = false;
            this.btnEscolher.Enabled2 = true;
            this.btnEscolher.Formato = CalteviaBotao.Formatos.ImagemTexto;
            this.btnEscolher.Hash = null;
            this.btnEscolher.Icone = null;
            this.btnEscolher.IconKey = null;
            this.btnEscolher.Image = null;
            this.btnEscolher.IsTranslated = false;
            this.btnEscolher.Location = new Point(433, 26);
            this.btnEscolher.Margin = new Padding(4);
            this.btnEscolher.Name = "btnEscolher";
            this.btnEscolher.ShortcutText = "";
            this.btnEscolher.ShowShortcut = false;
            this.btnEscolher.Size = new Size(121, 28);
            this.btnEscolher.TabIndex = 8;
            this.btnEscolher.Text = "Escolher";
            this.btnEscolher.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEscolher.Tipo = CalteviaBotao.Tipos.Normal;
            this.btnEscolher.UseVisualStyleBackColor = true;
            this.txtUtilizador.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUtilizador.Location = new Point(88, 29);
            this.txtUtilizador.Margin = new Padding(4);
            this.txtUtilizador.Name = "txtUtilizador";
            this.txtUtilizador.OnlyNumbers = false;
            this.txtUtilizador.Size = new Size(333, 22);
            this.txtUtilizador.TabIndex = 7;
            this.cLabel1.AutoSize = true;
            this.cLabel1.Location = new Point(13, 32);
            this.cLabel1.Margin = new Padding(4, 0, 4, 0);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new Size(71, 17);
            this.cLabel1.TabIndex = 6;
            this.cLabel1.Text = "Utilizador:";
            this.calteviaGroupBox1.Controls.Add(this.calteviaBotao2);
            this.calteviaGroupBox1.Controls.Add(this.calteviaBotao1);
            this.calteviaGroupBox1.Dock = DockStyle.Bottom;
            this.calteviaGroupBox1.DoNotTranslate = false;
            this.calteviaGroupBox1.Location = new Point(0, 55);
            this.calteviaGroupBox1.Margin = new Padding(4);
            this.calteviaGroupBox1.Name = "calteviaGroupBox1";
            this.calteviaGroupBox1.Padding = new Padding(4);
            this.calteviaGroupBox1.Size = new Size(567, 61);
            this.calteviaGroupBox1.TabIndex = 5;
            this.calteviaGroupBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(567, 116);
            base.Controls.Add(this.btnEscolher);
            base.Controls.Add(this.txtUtilizador);
            base.Controls.Add(this.cLabel1);
            base.Controls.Add(this.calteviaGroupBox1);
            base.Name = "frmAtribuirCliente";
            this.Text = "frmAtribuirCliente";
            this.calteviaGroupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

    }
}
