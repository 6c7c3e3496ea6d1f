/*
 * Dialog for picking a retention reason from a combo box, where the empty choice shows as "Sem
 * retenção", and entering a two-decimal value. Callers may cap the value through ValorMaximo
 * before showing it, then read the reason from Retencao and the value from Valor (copied at close)
 * or live from GetValor.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.DataEntry;
using QuabeLor.Business.Facturacao;
using QuabeLor.Business.Produtos.Retencoes;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.NewForms.CommonControls;

#endregion

namespace QuabeLor.SIGE3.Facturacao.Forms.Main
{
    /// <summary>
    /// Summary description for frmEscolheRetencao.
    /// </summary>
    public class frmEscolheRetencao : System.Windows.Forms.Form
    {
        private QuabeLor.Forms.NewForms.CommonControls.CComboBox cmbRetencao;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel cLabel1;
        private QuabeLor.Forms.NewForms.CommonControls.CLabel cLabel2;
        private QuabeLor.Forms.NewForms.CommonControls.CNumericUpAndDown nudPercentage;
        private QuabeLor.Forms.Common.CalteviaBotao Okbtn;
        private QuabeLor.Forms.Common.CalteviaBotao CancelBtn;

        private System.ComponentModel.IContainer components = null;

        public frmEscolheRetencao()
        {
            InitializeComponent();

            // Binds the combo to this form's Retencao property by its name, so renaming that
            // property means changing this string too.
            cmbRetencao.Bind<RetencaoFonteList>(this, "Retencao");
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Copied on every close attempt, whether OK or Cancel was pressed, so Valor alone does
            // not tell the caller which button ended the dialog.
            Valor = nudPercentage.Value;
        }

        public decimal ValorMaximo
        {
            set
            {
                nudPercentage.Maximum = value;
            }
        }

        public long Retencao { get; set; }

        public decimal Valor { get; set; }

        public decimal GetValor()
        {
            return nudPercentage.Value;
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
            this.cmbRetencao = new QuabeLor.Forms.NewForms.CommonControls.CComboBox(this.components);
            this.cLabel1 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.cLabel2 = new QuabeLor.Forms.NewForms.CommonControls.CLabel(this.components);
            this.nudPercentage = new QuabeLor.Forms.NewForms.CommonControls.CNumericUpAndDown(this.components);
            this.Okbtn = new QuabeLor.Forms.Common.CalteviaBotao();
            this.CancelBtn = new QuabeLor.Forms.Common.CalteviaBotao();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercentage)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbRetencao
            // 
            this.cmbRetencao.AutoSort = true;
            this.cmbRetencao.CanHaveNull = true;
            this.cmbRetencao.ConstrutorVazio = false;
            this.cmbRetencao.DisableSearch = false;
            this.cmbRetencao.FormattingEnabled = true;
            this.cmbRetencao.InListRefresh = false;
            this.cmbRetencao.Location = new System.Drawing.Point(108, 32);
            this.cmbRetencao.Name = "cmbRetencao";
            this.cmbRetencao.NullName = "Sem retenção";
            this.cmbRetencao.Size = new System.Drawing.Size(330, 21);
            this.cmbRetencao.TabIndex = 0;
            // 
            // cLabel1
            // 
            this.cLabel1.AutoSize = true;
            this.cLabel1.Location = new System.Drawing.Point(32, 40);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(39, 13);
            this.cLabel1.TabIndex = 1;
            this.cLabel1.Text = "Motivo";
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.Location = new System.Drawing.Point(32, 85);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(31, 13);
            this.cLabel2.TabIndex = 2;
            this.cLabel2.Text = "Valor";
            // 
            // nudPercentage
            // 
            this.nudPercentage.DecimalPlaces = 2;
            this.nudPercentage.Location = new System.Drawing.Point(108, 78);
            this.nudPercentage.Maximum = new decimal(new int[] {
            -1,
            2147483647,
            0,
            0});
            this.nudPercentage.Name = "nudPercentage";
            this.nudPercentage.ShowMoney = false;
            this.nudPercentage.Size = new System.Drawing.Size(120, 20);
            this.nudPercentage.TabIndex = 3;
            // 
            // Okbtn
            // 
            this.Okbtn.CheckPermission = true;
            this.Okbtn.CommandID = 0L;
            this.Okbtn.CommandKey = "";
            this.Okbtn.DefaultButton = true;
            this.Okbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Okbtn.Enabled2 = true;
            this.Okbtn.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.ImagemTexto;
            this.Okbtn.Hash = "Ok";
            this.Okbtn.Icone = null;
            this.Okbtn.IconKey = null;
            this.Okbtn.Image = null;
            this.Okbtn.IsTranslated = false;
            this.Okbtn.Location = new System.Drawing.Point(269, 152);
            this.Okbtn.Name = "Okbtn";
            this.Okbtn.ShortcutText = "";
            this.Okbtn.ShowShortcut = false;
            this.Okbtn.Size = new System.Drawing.Size(75, 28);
            this.Okbtn.TabIndex = 4;
            this.Okbtn.Text = "Ok";
            this.Okbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Okbtn.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Principal;
            this.Okbtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.CheckPermission = false;
            this.CancelBtn.CommandID = 0L;
            this.CancelBtn.CommandKey = "";
            this.CancelBtn.DefaultButton = true;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Enabled2 = true;
            this.CancelBtn.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.ImagemTexto;
            this.CancelBtn.Hash = "Cancel";
            this.CancelBtn.Icone = null;
            this.CancelBtn.IconKey = null;
            this.CancelBtn.Image = null;
            this.CancelBtn.IsTranslated = false;
            this.CancelBtn.Location = new System.Drawing.Point(365, 152);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.ShortcutText = "";
            this.CancelBtn.ShowShortcut = false;
            this.CancelBtn.Size = new System.Drawing.Size(75, 28);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "Cancelar";
            this.CancelBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CancelBtn.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Secundario;
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // frmEscolheRetencao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 192);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.Okbtn);
            this.Controls.Add(this.nudPercentage);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.cmbRetencao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEscolheRetencao";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Escolha a cativação a aplicar";
            ((System.ComponentModel.ISupportInitialize)(this.nudPercentage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
