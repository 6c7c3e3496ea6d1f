/*
 * Modal window that fills its whole area with ucMBReferenciaClientes. Run gives the control the
 * view types and this form, then closes the form when the control raises OnOk.
 */
using System.Windows.Forms;
using QuabeLor.Forms;
using QuabeLor.Types.Enums2;

namespace QuabeLor.SIGE3.Facturacao.Forms.Multibanco
{
    public partial class frmMBReferenciaClientes : FormCalteviaBase
    {
        public frmMBReferenciaClientes()
        {
            InitializeComponent();
        }

        public static void Run(params ListBase.ViewTypes[] viewType)
        {
            using frmMBReferenciaClientes frm = new frmMBReferenciaClientes();

            frm.ucMBReferenicaClientes1.SetViewType(viewType);
            frm.ucMBReferenicaClientes1.Init(frm, null);
            frm.ucMBReferenicaClientes1.OnOk += new Event(frm.ucMBReferenicaClientes1_OnOk);
            frm.ShowDialog();
        }

        private void ucMBReferenicaClientes1_OnOk()
        {
            Close();
        }
    }
}
