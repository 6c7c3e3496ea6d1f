/*
 * Shows an invoice's description and total and asks how many days overdue it should count for
 * default interest. Run fills and shows a fresh dialog, then turns the user's choice into a plain
 * integer, with -1 standing for any close other than OK.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.NewForms.CommonControls;

#endregion

namespace QuabeLor.SIGE3.Facturacao.Forms.Main
{
    public class frmJurosMora : Form
    {
        private System.Windows.Forms.Panel panel1;
        private QuabeLor.Forms.Common.CalteviaBotao btnCancel;
        private QuabeLor.Forms.Common.CalteviaBotao btnOK;
        private System.Windows.Forms.Label lbData;
        private QuabeLor.Forms.NewForms.CommonControls.CNumericUpAndDownInt cnDiasVencida;
        private System.Windows.Forms.Label lDocumentoDescricao;
        private System.Windows.Forms.Label lDocumentoTotal;
        private System.Windows.Forms.Label lDocumentoDescricao1;
        private System.Windows.Forms.Label lDocumentoTotal1;

        private System.ComponentModel.IContainer components = null;

        public frmJurosMora()
        {
            InitializeComponent();
            Text = "Juros de Mora";
        }

        public static int Run( int DiasVencida, Documento Fatura )
        {
            using frmJurosMora dialog = new frmJurosMora();

            // The limit is set before the value, so the preset value never exceeds the maximum and
            // the user can only lower the day count.
            dialog.cnDiasVencida.Maximum = DiasVencida;
            dialog.cnDiasVencida.Value = DiasVencida;

            dialog.lDocumentoDescricao1.Text = Fatura.Descricao;
            dialog.lDocumentoTotal1.Text = Fatura.Total.ToString();

            // For example, with DiasVencida 30, lowering the field to 12 and pressing OK returns
            // 12, while Cancel or closing the window returns -1.
            if (dialog.ShowDialog() != DialogResult.OK)
                return -1;

            return (int)dialog.cnDiasVencida.Value;
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJurosMora));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbData = new System.Windows.Forms.Label();
            this.cnDiasVencida = new QuabeLor.Forms.NewForms.CommonControls.CNumericUpAndDownInt(this.components);
            this.btnCancel = new QuabeLor.Forms.Common.CalteviaBotao();
            this.btnOK = new QuabeLor.Forms.Common.CalteviaBotao();
            this.lDocumentoDescricao = new System.Windows.Forms.Label();
            this.lDocumentoTotal = new System.Windows.Forms.Label();
            this.lDocumentoDescricao1 = new System.Windows.Forms.Label();
            this.lDocumentoTotal1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cnDiasVencida)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 138);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(308, 52);
            this.panel1.TabIndex = 8;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(12, 99);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(214, 13);
            this.lbData.TabIndex = 9;
            this.lbData.Text = "Número de dias a que a fatura está vencida";
            // 
            // cnDiasVencida
            // 
            this.cnDiasVencida.Location = new System.Drawing.Point(243, 97);
            this.cnDiasVencida.Maximum = new decimal(new int[] {
            -1,
            2147483647,
            0,
            0});
            this.cnDiasVencida.Name = "cnDiasVencida";
            this.cnDiasVencida.ShowMoney = false;
            this.cnDiasVencida.Size = new System.Drawing.Size(56, 20);
            this.cnDiasVencida.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.CheckPermission = false;
            this.btnCancel.CommandID = 0L;
            this.btnCancel.CommandKey = "2";
            this.btnCancel.DefaultButton = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Enabled2 = true;
            this.btnCancel.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.ImagemTexto;
            this.btnCancel.Hash = "Cancel";
            this.btnCancel.Icone = ((System.Drawing.Icon)(resources.GetObject("btnCancel.Icone")));
            this.btnCancel.IconKey = null;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.IsTranslated = false;
            this.btnCancel.Location = new System.Drawing.Point(214, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShortcutText = "";
            this.btnCancel.ShowShortcut = false;
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Secundario;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.CheckPermission = true;
            this.btnOK.CommandID = 0L;
            this.btnOK.CommandKey = "1";
            this.btnOK.DefaultButton = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled2 = true;
            this.btnOK.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.ImagemTexto;
            this.btnOK.Hash = "Ok";
            this.btnOK.Icone = ((System.Drawing.Icon)(resources.GetObject("btnOK.Icone")));
            this.btnOK.IconKey = null;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.IsTranslated = false;
            this.btnOK.Location = new System.Drawing.Point(123, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShortcutText = "";
            this.btnOK.ShowShortcut = false;
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "Ok";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Principal;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lDocumentoDescricao
            // 
            this.lDocumentoDescricao.AutoSize = true;
            this.lDocumentoDescricao.Location = new System.Drawing.Point(12, 20);
            this.lDocumentoDescricao.Name = "lDocumentoDescricao";
            this.lDocumentoDescricao.Size = new System.Drawing.Size(58, 13);
            this.lDocumentoDescricao.TabIndex = 11;
            this.lDocumentoDescricao.Text = "Descrição:";
            // 
            // lDocumentoTotal
            // 
            this.lDocumentoTotal.AutoSize = true;
            this.lDocumentoTotal.Location = new System.Drawing.Point(36, 46);
            this.lDocumentoTotal.Name = "lDocumentoTotal";
            this.lDocumentoTotal.Size = new System.Drawing.Size(34, 13);
            this.lDocumentoTotal.TabIndex = 12;
            this.lDocumentoTotal.Text = "Total:";
            // 
            // lDocumentoDescricao1
            // 
            this.lDocumentoDescricao1.AutoSize = true;
            this.lDocumentoDescricao1.Location = new System.Drawing.Point(76, 20);
            this.lDocumentoDescricao1.Name = "lDocumentoDescricao1";
            this.lDocumentoDescricao1.Size = new System.Drawing.Size(35, 13);
            this.lDocumentoDescricao1.TabIndex = 13;
            this.lDocumentoDescricao1.Text = "label1";
            // 
            // lDocumentoTotal1
            // 
            this.lDocumentoTotal1.AutoSize = true;
            this.lDocumentoTotal1.Location = new System.Drawing.Point(76, 46);
            this.lDocumentoTotal1.Name = "lDocumentoTotal1";
            this.lDocumentoTotal1.Size = new System.Drawing.Size(35, 13);
            this.lDocumentoTotal1.TabIndex = 14;
            this.lDocumentoTotal1.Text = "label2";
            // 
            // frmJurosMora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 190);
            this.Controls.Add(this.lDocumentoTotal1);
            this.Controls.Add(this.lDocumentoDescricao1);
            this.Controls.Add(this.lDocumentoTotal);
            this.Controls.Add(this.lDocumentoDescricao);
            this.Controls.Add(this.cnDiasVencida);
            this.Controls.Add(this.lbData);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJurosMora";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDataDeferimento";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cnDiasVencida)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
