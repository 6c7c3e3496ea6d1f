/*
 * Lets the user pick a direct-debit processing type and a processing date, then writes a SEPA XML
 * file through DDProcessamento.ProcessarSEPA. The combo is filled from EnumList when the form is
 * built, and the date starts one day ahead. The Processar SEPA button asks for a path, runs the
 * processing on the UI thread, reports the returned Result and closes the form. Run shows the form
 * modally.
 */
using System;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.DebitosDirectos.Data;
using QuabeLor.BusinessLayer.Enums;

namespace QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos
{
    public partial class frmProcessamentoDDEnviar : QuabeLor.Forms.FormCalteviaBase
    {
        
        public frmProcessamentoDDEnviar()
        {
            InitializeComponent();
            InitCombo();
            // Defaults the processing date to the day after today, keeping the current time of
            // day.
            this.dProcessamento.Value = DateTime.Now.AddDays(1);
        }

        private void InitCombo()
        {
            // Both members are set before DataSource so the binding uses Nome for text and value
            // as soon as the list is attached.
            cbTipo.ValueMember = "Nome";
            cbTipo.DisplayMember = "Nome";

            cbTipo.DataSource= EnumList.DDTipoProcessamentoCleinte;
        }

        private void calteviaBotao1_Click(object sender, EventArgs e)
        {
            saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Exportar ficheiro PS2";
            saveFileDialog1.Filter = " TXT|*.txt";
            saveFileDialog1.DefaultExt = "txt";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                this.calteviaBotao2.Enabled = false;
                this.calteviaBotao3.Enabled = false;

                EnumItem ei = (EnumItem)cbTipo.SelectedItem;

                Result rst = DDProcessamento.Processar((DDBusiness.TipoProcessamentoCleinte)ei.Value, saveFileDialog1.FileName);

                this.calteviaBotao2.Enabled = true;
                this.calteviaBotao3.Enabled = true;

                Cursor = Cursors.Default;

                if (rst.Ok)
                {
                    QuabeLor.Forms.MsgBox.Go(QuabeLor.Forms.MsgTipo.Inf, "Operação efetuada com sucesso", QuabeLor.Forms.MsgBots.Ok);                    
                }
                else
                {
                    QuabeLor.Forms.MsgBox.Go(QuabeLor.Forms.MsgTipo.Erro, rst.Message, QuabeLor.Forms.MsgBots.Ok);                    
                }
                this.Close();
            }
        }

        /// <summary>
        /// Blocks the caller until the form closes, either through Fechar (DialogResult Cancel) or
        /// after a processing run.
        /// </summary>
        internal static void Run()
        {
            frmProcessamentoDDEnviar frm = new frmProcessamentoDDEnviar();
            frm.ShowDialog();
        }

        private void calteviaBotao3_Click(object sender, EventArgs e)
        {
            saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Exportar ficheiro SEPA";
            saveFileDialog1.Filter = " XML|*.xml";
            saveFileDialog1.DefaultExt = "xml";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                // Both buttons stay disabled while the processing call runs, so the form cannot be
                // closed or processed again until it returns.
                this.calteviaBotao2.Enabled = false;
                this.calteviaBotao3.Enabled = false;

                // The selected item is an EnumItem whose Value is cast to the processing-type enum
                // passed to the business layer.
                EnumItem ei = (EnumItem)cbTipo.SelectedItem;

                Result rst = DDProcessamento.ProcessarSEPA((DDBusiness.TipoProcessamentoCleinte)ei.Value, saveFileDialog1.FileName, this.dProcessamento.Value);

                this.calteviaBotao2.Enabled = true;
                this.calteviaBotao3.Enabled = true;

                Cursor = Cursors.Default;

                if (rst.Ok)
                {
                    QuabeLor.Forms.MsgBox.Go(QuabeLor.Forms.MsgTipo.Inf, "Operação efetuada com sucesso", QuabeLor.Forms.MsgBots.Ok);
                }
                else
                {
                    QuabeLor.Forms.MsgBox.Go(QuabeLor.Forms.MsgTipo.Erro, rst.Message, QuabeLor.Forms.MsgBots.Ok);
                }
                // The form closes after both success and failure. Cancelling the save dialog skips
                // all of this and leaves the form open.
                this.Close();
            }
        }
    }
}
