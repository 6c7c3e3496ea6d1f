/*
 * Static entry points open a modal dialog that edits a single processing-user record through the
 * embedded ucProcessamentoUtilizador control, then save the result. Insert and Update each build a
 * new dialog into the shared static form field before using the ProcessamentoUtilizador property,
 * which reads and writes through that field. Delete uses no dialog: it removes a batch of records
 * and reports the ones that failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class frmProcessamentoUtilizador : FormBase
    {
        /// <summary>
        /// Insert and Update assign this before any property access, because the
        /// ProcessamentoUtilizador property reads and writes through it.
        /// </summary>
        private static frmProcessamentoUtilizador form;

        public frmProcessamentoUtilizador()
        {
            InitializeComponent();
        }

        public ProcessamentoUtilizador ProcessamentoUtilizador
        {
            get { return form.ucProcessamentoUtilizador1.ProcessamentoUtilizador; }
            set { form.ucProcessamentoUtilizador1.ProcessamentoUtilizador = value; }
        }

        /// <summary>
        /// Creates a temporary record before showing the dialog. If the user cancels, the
        /// temporary record is deleted and null is returned.
        /// </summary>
        public static ProcessamentoUtilizador Insert()
        {
            form = new frmProcessamentoUtilizador();
            // The first read makes the control create a new empty record, which InsertTemp stores
            // at once; on cancel it is deleted again, so nothing is left behind.
            form.ProcessamentoUtilizador.InsertTemp();

            if (form.ShowDialog() != DialogResult.OK)
            {
                form.ProcessamentoUtilizador.Delete();
                return null;
            }

            // Marks the temporary row as a real insert before it is saved.
            form.ProcessamentoUtilizador.deleted = Deleteds.Inserted; 
            form.ProcessamentoUtilizador.Update();
            return form.ProcessamentoUtilizador;
        }

        public static bool Update(ref ProcessamentoUtilizador rec)
        {
            if (rec == null)
                return false;

            form = new frmProcessamentoUtilizador();
            // The control keeps a clone, so a cancel leaves the caller's rec untouched; on OK, rec
            // is replaced by the saved clone.
            form.ProcessamentoUtilizador = rec;
            if (form.ShowDialog() != DialogResult.OK)
                return false;

            form.ProcessamentoUtilizador.Update();
            rec = form.ProcessamentoUtilizador;
            return true;
        }

        public static List<Object> Delete(List<Object> objList)
        {
            if (objList == null)
                return null;
            List<Object> deletedElements = new List<Object>();
            for (int i = 0; i < objList.Count; i++)
            {
                ProcessamentoUtilizador obj = (ProcessamentoUtilizador) (objList[i]);
                // Records whose Delete returns false are left out of the result, and CheckErrors
                // receives both lists together with the UtilizadorNome property name.
                if (obj.Delete())
                    deletedElements.Add(obj);
            }
            GLOBAL.DeleteErrors.CheckErrors("Não foi possível eliminar as seguintes linhas de Processamento:", "UtilizadorNome", objList, deletedElements);
            return deletedElements;
        }
    }
}
