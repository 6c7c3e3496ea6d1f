using System.ComponentModel;
using System.Windows.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Containers;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    partial class frmProcessamentoUtilizador
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProcessamentoUtilizador));
            this.ucProcessamentoUtilizador1 = new ucProcessamentoUtilizador();
            this.calteviaBotao2 = new CalteviaBotao();
            this.calteviaBotao1 = new CalteviaBotao();
            this.calteviaGroupBox2 = new CalteviaGroupBox();
            calteviaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucProcessamentoUtilizador1
            // 
            this.ucProcessamentoUtilizador1.Location = new System.Drawing.Point(-4, 0);
            this.ucProcessamentoUtilizador1.Name = "ucProcessamentoUtilizador1";
            this.ucProcessamentoUtilizador1.ProcessamentoUtilizador = null;
            this.ucProcessamentoUtilizador1.Size = new System.Drawing.Size(353, 204);
            this.ucProcessamentoUtilizador1.TabIndex = 0;
            // 
            // calteviaBotao2
            // 
            this.calteviaBotao2.CommandKey = "";
            this.calteviaBotao2.DefaultButton = false;
            this.calteviaBotao2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.calteviaBotao2.Enabled2 = true;
            this.calteviaBotao2.Formato = CalteviaBotao.Formatos.Normal;
            this.calteviaBotao2.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao2.Icone")));
            this.calteviaBotao2.IconKey = null;
            this.calteviaBotao2.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao2.Image")));
            this.calteviaBotao2.Location = new System.Drawing.Point(173, 12);
            this.calteviaBotao2.Name = "calteviaBotao2";
            this.calteviaBotao2.ShortcutText = "";
            this.calteviaBotao2.ShowShortcut = false;
            this.calteviaBotao2.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao2.TabIndex = 0;
            this.calteviaBotao2.Text = "Ok";
            this.calteviaBotao2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao2.Tipo = CalteviaBotao.Tipos.Confirmar;
            this.calteviaBotao2.UseVisualStyleBackColor = true;
            // 
            // calteviaBotao1
            // 
            this.calteviaBotao1.CommandKey = "";
            this.calteviaBotao1.DefaultButton = false;
            this.calteviaBotao1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.calteviaBotao1.Enabled2 = true;
            this.calteviaBotao1.Formato = CalteviaBotao.Formatos.Normal;
            this.calteviaBotao1.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao1.Icone")));
            this.calteviaBotao1.IconKey = null;
            this.calteviaBotao1.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao1.Image")));
            this.calteviaBotao1.Location = new System.Drawing.Point(254, 12);
            this.calteviaBotao1.Name = "calteviaBotao1";
            this.calteviaBotao1.ShortcutText = "";
            this.calteviaBotao1.ShowShortcut = false;
            this.calteviaBotao1.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao1.TabIndex = 1;
            this.calteviaBotao1.Text = "Cancelar";
            this.calteviaBotao1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao1.Tipo = CalteviaBotao.Tipos.Cancelar;
            this.calteviaBotao1.UseVisualStyleBackColor = true;            
            // 
            // calteviaGroupBox2
            // 
            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao2);
            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao1);
            this.calteviaGroupBox2.Location = new System.Drawing.Point(6, 224);
            this.calteviaGroupBox2.Name = "calteviaGroupBox2";
            this.calteviaGroupBox2.Size = new System.Drawing.Size(335, 46);
            this.calteviaGroupBox2.TabIndex = 1;
            this.calteviaGroupBox2.TabStop = false;
            // 
            // frmProcessamentoUtilizador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 276);
            this.Controls.Add(this.calteviaGroupBox2);
            this.Controls.Add(this.ucProcessamentoUtilizador1);
            this.Name = "frmProcessamentoUtilizador";
            this.Text = "Utilizador";
            calteviaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ucProcessamentoUtilizador ucProcessamentoUtilizador1;
        private CalteviaBotao calteviaBotao2;
        private CalteviaBotao calteviaBotao1;
        private CalteviaGroupBox calteviaGroupBox2;
    }
}
