/*
 * Applies one avença template to many users at once through a wizard. The user fills in the
 * template on the first page, picks a user group, picks one or more classes if the group is of
 * type Aluno, and then picks users. Processing then creates one UtilizadorAvenca per listed user,
 * copying the template's fields. Page handlers steer navigation: the group page checks the
 * template and sends the user back on error, the class page is skipped in both directions for
 * groups that are not Aluno, and the user page filters its list from the earlier choices. With
 * "Avença única" checked, users who already hold a matching avença are skipped and shown on the
 * unprocessed-users page.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Forms;
using QuabeLor.Forms.Wizard;
using QuabeLor.SIGE3.Gestor;
using QuabeLor.SIGE3.Gestor.Utilizadores.Grupos;
using QuabeLor.Sige3.Business;
using System;
using System.Windows.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
    public partial class ucUtilizadorSeleccaoWizard : UserControl
    {
        /// <summary>
        /// This overload leaves the wizard with only the six pages built by the designer.
        /// </summary>
        public ucUtilizadorSeleccaoWizard()
        {
            InitializeComponent();
        }

        public ucUtilizadorSeleccaoWizard(Control lastControlUser)
        {
            InitializeComponent();
            // Adds lastControlUser as one more page after the unprocessed-users page, docked to
            // fill it.
            AddFinalPageToWizard(lastControlUser);
        }

        /// <summary>
        /// The template edited on the first page; the page-1 checks read it and Executar copies its
        /// fields into every new record.
        /// </summary>
        public UtilizadorAvenca Avenca
        {
            get
            {
                return ucAvenca1.Avenca;
            }
            set
            {
                ucAvenca1.Avenca = value;
            }
        }

        /// <summary>
        /// Rebuilt on every Executar run; it collects the users skipped in single-avença mode and
        /// becomes the data source of dgvNaoProcessados.
        /// </summary>
        UtilizadorList UtilizadoresComAvencaJaMarcada;

        public UtilizadorList Utilizadores
        {
            get
            {
                // Queries ucUtilizadores1 on every access; nothing is cached here.
                return GetUtilizadores();
            }
        }

        UtilizadorList GetUtilizadores()
        {
            return ucUtilizadores1.GetUtilizadorList();
        }

        private void AddFinalPageToWizard(Control lastControlUser)
        {
            CalteviaWizardPage finalPage = new CalteviaWizardPage();
            lastControlUser.Dock = DockStyle.Fill;
            finalPage.Controls.Add(lastControlUser);
            calteviaWizard1.Pages.Add(finalPage);
        }

        /// <summary>
        /// Init casts ParentForm to FormCalteviaBase, so it must run once the control sits on such a
        /// form. Each call subscribes the grid and page handlers again.
        /// </summary>
        public void Init()
        {
            InitWizard();
            InitUtilizadorGrupos();
            InitUtilizadorTurmas();
            InitUtilizadores();
        }

        private void InitUtilizadorTurmas()
        {
            ((DataGridView)ucTurmas1.Grid).SelectionChanged += new EventHandler(UtilizadorTurmasGrid_SelectionChanged);
            ucTurmas1.HideAllButtons();
            ucTurmas1.Init((FormCalteviaBase)ParentForm, null);
        }

        private void InitUtilizadorGrupos()
        {
            ((DataGridView)ucUtilizadorGrupos1.Grid).SelectionChanged += new EventHandler(UtilizadorGruposGrid_SelectionChanged);
            ucUtilizadorGrupos1.HideAllButtons();
            ucUtilizadorGrupos1.Init((FormCalteviaBase)ParentForm, null);
        }

        private void InitUtilizadores()
        {
            ((DataGridView)ucUtilizadores1.Grid).SelectionChanged += new EventHandler(UtilizadoresGrid_SelectionChanged);
            ucUtilizadores1.HideAllButtons();
            // Clears the user filter first, so the list stays unfiltered until the user page
            // applies the group or class filter.
            ucUtilizadores1.FilterClear();
            ucUtilizadores1.Init((FormCalteviaBase)ParentForm, null);
        }

        private void InitWizard()
        {
            calteviaWizardPage1.ShowFromNext += new EventHandler(calteviaWizardPage1_ShowFromNext);
            miopageprocessar.ShowFromNext += new EventHandler(miopageprocessar_ShowFromNext);
            // Enabled at start so the template page can be left without any grid selection.
            calteviaWizard1.NextEnabled = true;
        }

        private void UtilizadoresGrid_SelectionChanged(object sender, EventArgs e)
        {
            // The user and class grids need at least one selected row; the group grid needs
            // exactly one.
            calteviaWizard1.NextEnabled = (((DataGridView)ucUtilizadores1.Grid).SelectedRows.Count >= 1);
        }

        private void UtilizadorTurmasGrid_SelectionChanged(object sender, EventArgs e)
        {
            calteviaWizard1.NextEnabled = (((DataGridView)ucTurmas1.Grid).SelectedRows.Count >= 1);
        }

        private void UtilizadorGruposGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Short-circuiting means GetUtilizadorGrupo is only called when exactly one group is
            // selected. With 0 or 2+ groups selected, Next is disabled and the class page is
            // hidden.
            int selCount = ((DataGridView)ucUtilizadorGrupos1.Grid).SelectedRows.Count;
            calteviaWizard1.NextEnabled = selCount == 1;
            calteviaWizardPage2.Visible = (selCount == 1 && ucUtilizadorGrupos1.GetUtilizadorGrupo().Tipo == UtilizadorGrupo.GrupoTipos.Aluno);
        }

        /// <summary>
        /// Runs when the group page is reached from the template page. The checks run in order and
        /// only the first failure is reported, after which Back returns to the template page.
        /// Example: refProduto 5 and Quant 0 shows only the quantity message.
        /// </summary>
        private void calteviaWizardPage1_ShowFromNext(object sender, EventArgs e)
        {
            if (Avenca.refProduto == 0)
            {
                MsgBox.Go(MsgTipo.Erro, "Produto não existe.", MsgBots.Ok);
                calteviaWizard1.Back();
            }
            else if (Avenca.Quant == 0)
            {
                MsgBox.Go(MsgTipo.Erro, "Falta indicar a quantidade do produto a faturar.", MsgBots.Ok);
                calteviaWizard1.Back();
            }
            else if (Avenca.Tipo == Sige3EnumTipoAvenca.NaoEspecificado)
            {
                MsgBox.Go(MsgTipo.Erro, "Falta indicar o tipo do produto a faturar.", MsgBots.Ok);
                calteviaWizard1.Back();
            }
            else if (Avenca.Periodicidade == null)
            {
                MsgBox.Go(MsgTipo.Erro, "Falta indicar a periodicidade do produto a faturar.", MsgBots.Ok);
                calteviaWizard1.Back();
            }
            else if (Avenca.Descricao == "")
            {
                MsgBox.Go(MsgTipo.Erro, "Falta indicar a descrição do produto a faturar.", MsgBots.Ok);
                calteviaWizard1.Back();
            }
            else if (chkAvenca.Checked)
            {
                // Single-avença mode adds two checks: an active end date, and a quantity of
                // exactly 1, so Quant 2 fails here even though it passed the general check.
                if (!Avenca.FimActive)
                {
                    MsgBox.Go(MsgTipo.Erro, "As avenças únicas têm de ter fim definido", MsgBots.Ok);
                    calteviaWizard1.Back();
                }
                else if (!(Avenca.Quant == 1))
                {
                    MsgBox.Go(MsgTipo.Erro, "Nas avenças únicas a quantidade tem de ser unitária", MsgBots.Ok);
                    calteviaWizard1.Back();
                }
            }
        }

        private void calteviaWizardPage2_ShowFromNext(object sender, EventArgs e)
        {
            // For groups that are not Aluno, skips straight to the user page and recomputes Next
            // from the user grid, since the class grid's rule no longer applies.
            if (ucUtilizadorGrupos1.GetUtilizadorGrupo().Tipo != UtilizadorGrupo.GrupoTipos.Aluno)
            {
                calteviaWizard1.NextTo(calteviaWizardPage3);
                calteviaWizard1.NextEnabled = ((DataGridView)ucUtilizadores1.Grid).SelectedRows.Count >= 1;
            }
            else
            {
                calteviaWizard1.NextEnabled = (((DataGridView)ucTurmas1.Grid).SelectedRows.Count >= 1);
            }
        }

        private void calteviaWizardPage2_ShowFromBack(object sender, EventArgs e)
        {
            if (ucUtilizadorGrupos1.GetUtilizadorGrupo().Tipo != UtilizadorGrupo.GrupoTipos.Aluno)
            {
                // Mirrors the forward skip: going back from the user page returns directly to the
                // group page.
                calteviaWizard1.BackTo(calteviaWizardPage1);
            }
        }

        private void calteviaWizardPage3_ShowFromNext(object sender, EventArgs e)
        {
            // Aluno with one class selected filters by that class, and Aluno with several classes
            // filters by the list. Every other case falls to the group-only filter, including
            // Aluno with no class selected.
            if (ucUtilizadorGrupos1.GetUtilizadorGrupo().Tipo == UtilizadorGrupo.GrupoTipos.Aluno && ((DataGridView)ucTurmas1.Grid).SelectedRows.Count == 1)
            {
                ucUtilizadores1.FilterByGrupoTurma(ucUtilizadorGrupos1.GetUtilizadorGrupo(), ucTurmas1.GetTurma());
            }
            else if (ucUtilizadorGrupos1.GetUtilizadorGrupo().Tipo == UtilizadorGrupo.GrupoTipos.Aluno && ((DataGridView)ucTurmas1.Grid).SelectedRows.Count > 1)
            {
                ucUtilizadores1.FilterByGrupoTurmas(ucUtilizadorGrupos1.GetUtilizadorGrupo(), ucTurmas1.GetTurmaList());
            }
            else
            {
                ucUtilizadores1.FilterByGrupo(ucUtilizadorGrupos1.GetUtilizadorGrupo());
            }
            // Reloads the filtered list before Next is recomputed from the refreshed grid's
            // selection.
            ucUtilizadores1.RaiseRefresh();
            calteviaWizard1.NextEnabled = ((DataGridView)ucUtilizadores1.Grid).SelectedRows.Count >= 1;
        }

        private void miopageprocessar_ShowFromNext(object sender, EventArgs e)
        {
            // Next stays disabled while Executar runs, so the user cannot leave the page mid-run.
            calteviaWizard1.NextEnabled = false;
            // The bar's range is the number of selected user rows; with 3 selected, Maximum is 3
            // and Value climbs from 0 to 3.
            Progress.Maximum = ((DataGridView)ucUtilizadores1.Grid).SelectedRows.Count;
            Progress.Value = 0;
            Executar();
            calteviaWizard1.NextEnabled = true;
        }

        /// <summary>
        /// Creates one record per user in the list, setting refUtilizador to that user and copying
        /// the template's other fields. A record that passes CheckUnica is saved through InsertTemp
        /// and then Update; one that fails is skipped and, in single mode, listed as unprocessed.
        /// </summary>
        void Executar()
        {
            UtilizadorAvenca ua;
            UtilizadorList ul = ucUtilizadores1.GetUtilizadorList();
            UtilizadoresComAvencaJaMarcada = new UtilizadorList(Sige3AppBase.Database);

            foreach (Utilizador u in ul)
            {
                ua = new UtilizadorAvenca(Sige3AppBase.Database);
                ua.deleted = Deleteds.False;

                ua.refUtilizador = u.UtilizadorID;
                ua.Desconto = Avenca.Desconto;
                ua.DescontoIrmaos = Avenca.DescontoIrmaos;
                ua.Descricao = Avenca.Descricao;
                ua.Dom = Avenca.Dom;
                ua.Fim = Avenca.Fim;
                ua.FimActive = Avenca.FimActive;
                ua.Inicio = Avenca.Inicio;
                ua.Qua = Avenca.Qua;
                ua.Quant = Avenca.Quant;
                ua.Qui = Avenca.Qui;
                ua.refAvencaPeriodicidade = Avenca.refAvencaPeriodicidade;
                ua.refProduto = Avenca.refProduto;
                ua.Sab = Avenca.Sab;
                ua.Seg = Avenca.Seg;
                ua.Sex = Avenca.Sex;
                ua.Ter = Avenca.Ter;
                ua.Tipo = Avenca.Tipo;
                ua.UsaPrecoProprio = Avenca.UsaPrecoProprio;
                ua.PrecoProprio = Avenca.PrecoProprio;

                if (CheckUnica(ua))
                {
                    ua.InsertTemp();
                    // deleted is set to False again between InsertTemp and Update, so the value
                    // written by Update is not deleted.
                    ua.deleted = Deleteds.False;
                    ua.Update();
                }
                else
                {
                    if (chkAvenca.Checked)
                    {
                        UtilizadoresComAvencaJaMarcada.Add(u);
                    }
                    
                }


                Progress.Value += 1;
            }
            // With column generation off, only the designer's Processo and Nome columns appear,
            // bound through their DataPropertyName.
            dgvNaoProcessados.AutoGenerateColumns = false;
            dgvNaoProcessados.DataSource = UtilizadoresComAvencaJaMarcada;

        }

        /// <summary>
        /// Outside single-avença mode every record passes. In that mode a record passes only when
        /// SelectByUtilizadorAvenca finds no existing match; one match gives Count 1 and the user
        /// is skipped.
        /// </summary>
        private bool CheckUnica(UtilizadorAvenca ua)
        {
            if (!chkAvenca.Checked)
                return true;
            UtilizadorAvencaList ual = new UtilizadorAvencaList(Sige3AppBase.Database);
            ual.SelectByUtilizadorAvenca(ua);
            return ual.Count == 0;
        }

        private void chkAvenca_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the template editor in step with the checkbox whenever it changes.
            ucAvenca1.SetAvencaUnica(chkAvenca.Checked);
        }

        /// <summary>
        /// These controls are declared here, but they are created and laid out in
        /// InitializeComponent.
        /// </summary>
        private DataGridViewTextBoxColumn Nome;
        private QuabeLor.SIGE3.Gestor.Utilizadores.Grupos.ucUtilizadorGrupos ucUtilizadorGrupos1;
        private QuabeLor.SIGE3.Gestor.ucTurmas ucTurmas1;
        private QuabeLor.SIGE3.Gestor.ucUtilizadores ucUtilizadores1;
        private CalteviaWizardPage calteviaWizardPage4;
        private Label label1;
        private QuabeLor.Forms.Data.CalteviaDataGridView dgvNaoProcessados;
        private QuabeLor.Forms.Common.CalteviaProgressBar Progress;
        private DataGridViewTextBoxColumn Processo;
        private CalteviaWizardPage miopageprocessar;
        private CalteviaWizardPage calteviaWizardPage3;
        private CalteviaWizardPage calteviaWizardPage2;
        private CalteviaWizardPage calteviaWizardPage1;
        private CalteviaWizardHeader calteviaWizardHeader1;
        private CalteviaWizard calteviaWizard1;
        private CalteviaWizardPage miopageAvencas;
        private System.Windows.Forms.CheckBox chkAvenca;
        private QuabeLor.SIGE3.Gestor.Utilizadores.Avencas.ucAvenca ucAvenca1;

    }
}
