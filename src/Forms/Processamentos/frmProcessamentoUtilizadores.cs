/*
 * Shows the ucProcessamentoUtilizadores list in a modal window, optionally limited to one
 * Processamento, and closes it when the list raises OnOk.
 */
using System.Windows.Forms;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class frmProcessamentoUtilizadores : FormCalteviaBase
    {
        public frmProcessamentoUtilizadores()
        {
            InitializeComponent();
        }

        public static void Run(Processamento obj, params ListBase.ViewTypes[] viewType)
        {
            frmProcessamentoUtilizadores frmList = new frmProcessamentoUtilizadores();
            frmList.ucProcessamentoUtilizadores1.SetViewType(viewType);
            // A null obj leaves the list unfiltered, so every record is shown.
            frmList.ucProcessamentoUtilizadores1.Init(frmList, obj);
            frmList.ucProcessamentoUtilizadores1.OnOk += frmList.OnOk;
            frmList.ShowDialog();
        }

        void OnOk()
        {
            Close();
        }
    }
}
