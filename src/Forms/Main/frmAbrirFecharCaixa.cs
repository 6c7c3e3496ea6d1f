/*
 * Dialog that either closes or opens the caixa, depending on whether one is already open. Init
 * fills the labels from resources, shows the current Saldo, zeroes the counted, difference and
 * float boxes, and picks the title. Run shows the dialog modally and calls FecharAbrirCaixa only
 * after OK. btnNumerario lets the user count the cash and stores the result in numerario, which
 * the close operation and its ticket later receive.
 */
using System;
using System.Windows.Forms;

using QuabeLor.Presentation2;
using QuabeLor.Business.Documentos.FechosCaixa;

using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Forms.NewForms.CommonControls;

using QuabeLor.SIGE3.Reports.FechoCaixa2;
using QuabeLor.SIGE3.Gestor.Fecho_Caixa;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms.Main
{
    public partial class frmAbrirFecharCaixa : Form
    {
        /// <summary>
        /// Stays null until the user counts cash through btnNumerario. It is passed as it stands to
        /// FechoCaixa.Executa and to the ticket print.
        /// </summary>
        private FechoCaixaNumerarioList numerario;

        public frmAbrirFecharCaixa()
        {
            InitializeComponent();
            // Init runs after InitializeComponent because it overwrites the designer texts on
            // controls that must already exist.
            Init();
        }

        void Init()
        {
            calteviaLabel7.Text = CalteviaResources.ValorDoCaixa;
            calteviaLabel6.Text = CalteviaResources.ValorContabilizado;
            calteviaLabel5.Text = CalteviaResources.Diferenca;
            calteviaLabel4.Text = CalteviaResources.FundoDeCaixa;
            btnOk.Text = CalteviaResources.Ok;
            btnCancel.Text = CalteviaResources.Cancel;

            txtValor.Text = CalteviaConv.MoneyToStr(CalteviaApplication.SIGE.Params.Caixa.Saldo);
            txtValorContado.Text = CalteviaConv.MoneyToStr(0);
            txtDifereça.Text = CalteviaConv.MoneyToStr(0);
            txtFundo.Value = 0;

            // The title follows IsInCaixaAberta: open gives FecharCaixa, otherwise AbrirCaixa.
            // FecharAbrirCaixa repeats this test, and also treats CarregamentoSocial as a close.
            if (CalteviaApplication.SIGE.Params.Caixa.IsInCaixaAberta())
            {
                Text = CalteviaResources.FecharCaixa;
            }
            else
            {
                Text = CalteviaResources.AbrirCaixa;
            }
        }

        public static bool Run()
        {
            using frmAbrirFecharCaixa frm = new frmAbrirFecharCaixa();

            // Cancel returns false without running any operation. FecharAbrirCaixa runs after
            // ShowDialog returns but before the using block disposes the form, so the control
            // values can still be read.
            if (frm.ShowDialog() != DialogResult.OK) return false;

            return frm.FecharAbrirCaixa();
        }

        bool FecharAbrirCaixa()
        {
            // Both buttons are disabled while the operation runs and re-enabled before result.Ok
            // is returned.
            btnOk.Enabled = false;
            btnCancel.Enabled = false;
            
            FechoCaixaResult result;
            Business.Config.Operadores.Operador op = CalteviaApplication.Operador;
            decimal valorCaixa = CalteviaConv.ToDecimal(txtValor.Text);
            decimal fundoCaixa = CalteviaConv.ToDecimal(txtFundo.Text);
            // Closes when a caixa is open or CarregamentoSocial is set. Otherwise it opens with
            // Saldo minus the float, so Saldo 500 with a float of 100 passes 400.
            if (CalteviaApplication.SIGE.Params.Caixa.IsInCaixaAberta() || CalteviaApplication.SIGE.Sistema.Params.CarregamentoSocial)
            {
                // Closes with the float and with valorCaixa parsed back from txtValor. The ticket
                // is printed only when result.Ok is true.
                result = FechoCaixa.Executa(true, CalteviaApplication.SIGE.Params.Caixa, fundoCaixa, valorCaixa, Sige3AppBase.Now, op, numerario, false, "", CalteviaApplication.PostoPC);
                if (result.Ok)
                {
                    FechoCaixaTotalTicket.Print(null, result.FechoCaixa, numerario, false);
                }
            }
            else result = FechoCaixa.ExecutaAbertura(true, CalteviaApplication.SIGE.Params.Caixa, Sige3AppBase.Now, op, CalteviaApplication.SIGE.Params.Caixa.Saldo - txtFundo.Value);

            btnOk.Enabled = true;
            btnCancel.Enabled = true;

            return result.Ok;
        }

        private void btnNumerario_Click(object sender, EventArgs e)
        {
            // The previous count is handed back so it can be edited. If the call returns null,
            // numerario becomes null and the two boxes keep their last values.
            numerario = frmContarValorEmCaixa.Run(numerario);
            if (numerario != null)
            {
                txtValorContado.Text = CalteviaConv.MoneyToStr(numerario.GetTotal());
                // The difference is the counted total minus Saldo, so counting 480 against a Saldo
                // of 500 shows -20.
                txtDifereça.Text = CalteviaConv.MoneyToStr(numerario.GetTotal() - CalteviaApplication.SIGE.Params.Caixa.Saldo);
            }
        }
    }
}
