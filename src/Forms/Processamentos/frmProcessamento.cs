/*
 * Provides a dialog for creating or editing one Processamento record, and a routine that deletes a
 * list of them behind a progress window. Insert and Update each build a new dialog in the static
 * form field and show it modally. They save the record only when the dialog ends with OK, which
 * the Ok button sets, while the Cancel button ends it with Cancel. The embedded ucProcessamento
 * control holds the record being edited.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public class frmProcessamento : FormBase
    {
        private static frmProcessamento form;
        private ucProcessamento ucProcessamento1;
        private CalteviaBotao calteviaBotao2;
        private CalteviaBotao calteviaBotao1;
        private QuabeLor.Forms.Containers.CalteviaGroupBox calteviaGroupBox2;
        private IContainer components = null;

        public frmProcessamento()
        {
            this.InitializeComponent();
        }        

        public Processamento Processamento
        {
            get { return form.ucProcessamento1.Processamento; }
            set { form.ucProcessamento1.Processamento = value; }
        }

        public static Processamento Insert()
        {
            form = new frmProcessamento();
            // A draft record is created before the dialog opens, so the user edits an existing
            // temporary record rather than an unsaved object.
            form.Processamento.InsertTemp();

            // A dialog that is not confirmed discards the draft and returns null.
            DialogResult res = form.ShowDialog();
            form.Dispose();
            if (res != System.Windows.Forms.DialogResult.OK)
            {
                form.Processamento.Delete();
                return null;
            }
            else
            {
                // On OK the draft is flagged Deleteds.No and then saved with Update, so it is kept
                // with that flag.
                form.Processamento.deleted = Data.Deleteds.No;
                form.Processamento.Update();
                return form.Processamento;
            }
        }

        public static bool Update(ref Processamento rec)
        {
            // A null record opens no dialog and reports false, just like a cancelled edit.
            if (rec == null)
                return false;

            form = new frmProcessamento();
            form.Processamento = rec;

            DialogResult res = form.ShowDialog();
            form.Dispose();
            if (res != System.Windows.Forms.DialogResult.OK)
                return false;
            else
            {
                form.Processamento.Update();
                // The ref parameter receives the edited record only on OK; after a cancel the
                // caller's reference is left as it was.
                rec = form.Processamento;
                return true;
            }
        }

        public static ProcessamentoList Delete(ProcessamentoList list)
        {
            if (list == null)
                return null;

            frmApagarProcessamento frm = new frmApagarProcessamento();
            // The progress form is shown non-modally, and DoEvents in the loop lets it repaint
            // while records are deleted one by one.
            frm.Show();

            ProcessamentoList listApagadas = new ProcessamentoList(list.Database);
            for (int i = 0; i < list.Count; i++)
            {
                CalteviaApplication.DoEvents();

                if (frm.ApagarProcessamento(list[i]))
                    listApagadas.Add(list[i]);
                else if (list[i].Error != CalteviaErros.None)
                {
                    MsgBox.Go(MsgTipo.Erro, list[i].ErrorMessage, MsgBots.Ok);
                    break;
                }            
            }

            frm.Close();

            return listApagadas;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessamento));
            this.ucProcessamento1 = new QuabeLor.SIGE3.Facturacao.Forms.Processamentos.ucProcessamento();
            this.calteviaBotao2 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaBotao1 = new QuabeLor.Forms.Common.CalteviaBotao();
            this.calteviaGroupBox2 = new QuabeLor.Forms.Containers.CalteviaGroupBox();
            this.calteviaGroupBox2.SuspendLayout();
            this.SuspendLayout();

            this.ucProcessamento1.Location = new System.Drawing.Point(0, 0);
            this.ucProcessamento1.Name = "ucProcessamento1";
            this.ucProcessamento1.Processamento = null;
            this.ucProcessamento1.Size = new System.Drawing.Size(326, 161);
            this.ucProcessamento1.TabIndex = 0;

            this.calteviaBotao2.CommandKey = "";
            this.calteviaBotao2.DefaultButton = false;
            this.calteviaBotao2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.calteviaBotao2.Enabled2 = true;
            this.calteviaBotao2.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Texto;
            this.calteviaBotao2.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao2.Icone")));
            this.calteviaBotao2.IconKey = null;
            this.calteviaBotao2.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao2.Image")));
            this.calteviaBotao2.Location = new System.Drawing.Point(158, 12);
            this.calteviaBotao2.Name = "calteviaBotao2";
            this.calteviaBotao2.ShortcutText = "";
            this.calteviaBotao2.ShowShortcut = false;
            this.calteviaBotao2.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao2.TabIndex = 4;
            this.calteviaBotao2.Text = "Ok";
            this.calteviaBotao2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao2.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Accept;
            this.calteviaBotao2.UseVisualStyleBackColor = true;

            this.calteviaBotao1.CommandKey = "";
            this.calteviaBotao1.DefaultButton = false;
            this.calteviaBotao1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.calteviaBotao1.Enabled2 = true;
            this.calteviaBotao1.Formato = QuabeLor.Forms.Common.CalteviaBotao.Formatos.Texto;
            this.calteviaBotao1.Icone = ((System.Drawing.Icon)(resources.GetObject("calteviaBotao1.Icone")));
            this.calteviaBotao1.IconKey = null;
            this.calteviaBotao1.Image = ((System.Drawing.Image)(resources.GetObject("calteviaBotao1.Image")));
            this.calteviaBotao1.Location = new System.Drawing.Point(239, 13);
            this.calteviaBotao1.Name = "calteviaBotao1";
            this.calteviaBotao1.ShortcutText = "";
            this.calteviaBotao1.ShowShortcut = false;
            this.calteviaBotao1.Size = new System.Drawing.Size(75, 28);
            this.calteviaBotao1.TabIndex = 3;
            this.calteviaBotao1.Text = "Cancelar";
            this.calteviaBotao1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calteviaBotao1.Tipo = QuabeLor.Forms.Common.CalteviaBotao.Tipos.Cancel;
            this.calteviaBotao1.UseVisualStyleBackColor = true;

            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao2);
            this.calteviaGroupBox2.Controls.Add(this.calteviaBotao1);
            this.calteviaGroupBox2.Location = new System.Drawing.Point(6, 165);
            this.calteviaGroupBox2.Name = "calteviaGroupBox2";
            this.calteviaGroupBox2.Size = new System.Drawing.Size(320, 46);
            this.calteviaGroupBox2.TabIndex = 11;
            this.calteviaGroupBox2.TabStop = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 217);
            this.Controls.Add(this.calteviaGroupBox2);
            this.Controls.Add(this.ucProcessamento1);
            this.Name = "frmProcessamento";
            this.Text = "Processamento";
            this.calteviaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
