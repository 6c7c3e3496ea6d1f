/*
 * Hosts the user-selection wizard control filling the form; the constructor calls its Init once
 * InitializeComponent has created it.
 */
using System.Windows.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public partial class frmUtilizadorSeleccaoWizard : QuabeLor.Forms.FormCalteviaBase
    {
        
        public frmUtilizadorSeleccaoWizard()
        {
            InitializeComponent();
            ucUtilizadorSeleccaoWizard1.Init();
        }
        /// <summary>
        /// Shows the form modally and disposes it when the dialog closes, returning its result.
        /// </summary>
        public static DialogResult Run()
        {
            using frmUtilizadorSeleccaoWizard frm = new frmUtilizadorSeleccaoWizard();
            return frm.ShowDialog();

        }

        private void ucUtilizadorSeleccaoWizard1_Load(object sender, System.EventArgs e)
        {

        }
    }
}
