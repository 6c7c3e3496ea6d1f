/*
 * Runs a batch processing for the users picked in a selector and shows its progress on a Windows
 * Forms dialog. On load the form checks for a processing series, builds one Processar engine,
 * registers the Process and Close commands with their testers, and limits the selector to a list.
 * The date picker keeps the engine's date and the description in step. While a run is active, the
 * Processing flag makes both command testers fail and cancels closing. The last result is exposed
 * through the Processamento property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuabeLor;
using QuabeLor.BusinessLayer.Apps.Facturacao;
using QuabeLor.Business;
using QuabeLor.Forms;
using QuabeLor.Forms.GLOBAL;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.BusinessLayer.Enums;
using QuabeLor.Types.Enums;

using QuabeLor.Forms.SIGE3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.Documentos.Vendas;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;

using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class frmProcessar : FormCalteviaBase
    {
        /// <summary>
        /// The form's one engine, set up in ProcessInit; its Data follows cbData, and its events
        /// update the progress bar, the message label and the error flag.
        /// </summary>
        Processar proc;
        Processamento processamento;
        /// <summary>
        /// True only while ProcessarDocumentos runs; ProcessTest, FecharTest and FormClosing all
        /// read it.
        /// </summary>
        bool Processing;
        UtilizadorList users;

        /// <summary>
        /// Construtor
        /// </summary>
        public frmProcessar()
        {
            InitializeComponent();
        } //

        //--------------------------------------------------------

        #region FORM, Load, Delete
        
        /// <summary />
        private void frmProcessar_Load(object sender, EventArgs e)
        {
            cbTipoProcessamento.ValueMember = "Nome";
            cbTipoProcessamento.DisplayMember = "Nome";

            cbTipoProcessamento.DataSource = EnumList.ProcessamentoPrevioTipos;

            // This check uses the current date, while Process checks again for the date chosen in
            // cbData.
            TipoDocumentoSerie serieP = CalteviaApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Processamento, null);

            if (serieP == null)
            {
                MsgBox.Go(MsgTipo.Error, "Falta configurar a série de Preparação de Faturação.", MsgBots.Ok);   

                Close();
                return;
            }

            // The order matters: DataSelect writes to proc, so ProcessInit must run first, and
            // RunTester must come after the commands and testers are registered.
            ProcessInit();
            FecharInit();
            UsersInit();            

            DataSelect();

            Commands.RunTester();

            userSelector1.OnSelectionChange += new QuabeLor.Forms.SIGE3.SelectionChange(userSelector1_OnSelectionChange);
            // The MMMM-yyyy format gives the full month name and year in the current culture;
            // cbData_ValueChanged later rebuilds it from the picked date.
            txtDescricao.Text = DateTime.Now.ToString("MMMM-yyyy");

            // When the AvencaNegativaDesconto parameter is set, the user cannot change the
            // processing type, and the combo's current item is used.
            cbTipoProcessamento.Enabled = !CalteviaApplication.SIGE.Facturacao.Params.AvencaNegativaDesconto;

            dataCesto.Enabled = false;
        } //

        void userSelector1_OnSelectionChange()
        {
            Commands.RunTester();
        }

        /// <summary />
        public static List<object> Delete(List<object> objList)
        {
            if (objList == null) return null;

            List<object> del = new List<object>();

            for (int i = 0; i < objList.Count; i++)
            {
                Processamento obj = (Processamento)objList[i];
                if (obj.Delete()) del.Add(obj);
            }

            DeleteErrors.CheckErrors("Não foi possível eliminar as seguintes linhas de Processamento:", "Nome", objList, del);
            return del;
        } //

        #endregion

        #region Properties

        ProcessamentoPrevioTipos ProcessamentoTipo
        {
            get 
            {
                // Expects a selected EnumItem; with no selection, item is null and reading Value
                // throws.
                EnumItem item = (EnumItem)cbTipoProcessamento.SelectedItem;
                return (ProcessamentoPrevioTipos)item.Value;
            }
        }

        #endregion
        
        //------------------------
        // PROCESSAR
        
        #region Processar

        void ProcessInit()
        {
            Processing = false;

            proc = new Processar(Sige3AppBase.Database);
            proc.Serie = CalteviaApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Processamento, null);
            proc.OnProgress += new EventProcessarProgress(proc_OnProgress);
            proc.OnError += new EventProcessarError(proc_OnError);
            proc.OnProgressMsg += new EventProcessarProgressMsg(proc_OnProgressMsg);

            // The key "1" matches calteviaBotao1.CommandKey, and "2" in FecharInit matches calteviaBotao2.
            Commands.Set("1", new EventHandlerCommand(Process));
            Commands.AddTester("1", new EventHandlerCommandTester(ProcessTest));
        } //

        void proc_OnProgressMsg(string msg)
        {
            lblMsg.Text = msg + ":";
        } //

        void proc_OnProgress(double percent)
        {
            // The engine reports a fraction, so 0.42 becomes 42 on the bar.
            ProgressBar1.Value = (int)(percent * 100);
        } //

        void proc_OnError(ProcessarErrors error)
        {
            switch (error)
            {
                case ProcessarErrors.JaProcessado:
                    MsgBox.Go(MsgTipo.Warning, "O processamento já foi executado.", MsgBots.Ok);
                    break;
                default:
                    MsgBox.Go(MsgTipo.Error, "Erro durante o processamnto.", MsgBots.Ok);
                    break;
            } //

            // The error path clears Processing and re-tests the commands at once; Process does it
            // again when the run ends, failed or not.
            Processing = false;
            Commands.RunTester();
            CalteviaApplication.DoEvents();
        } //

        void Process(object sender, object tag)
        {
            // The series is looked up for the picked date, not today, so a date outside the
            // configured series stops here even though the load check passed.
            TipoDocumentoSerie serieP = CalteviaApplication.SIGE.Params.Serie.GetSerie(cbData.Value.Date, TipoConfiguracaoSerie.Processamento, null);
            if (serieP == null)
            {
                MsgBox.Go(MsgTipo.Error, "Falta configurar a série de Preparação de Faturação.", MsgBots.Ok);
                return;
            }


            TipoDocumentoSerie serieNCP = CalteviaApplication.SIGE.Params.Serie.GetSerie(cbData.Value.Date, TipoConfiguracaoSerie.ProcessamentoNotaCredito, null);
            if (serieNCP == null)
            {
                MsgBox.Go(MsgTipo.Error, "Falta configurar a série de Preparação de Nota de crédito.", MsgBots.Ok);
                return;
            }
                
            if (ProcessTest())
            {
                // Setting the flag and running the testers disables both buttons, and DoEvents
                // repaints them before the long synchronous call.
                Processing = true;
                Commands.RunTester();
                CalteviaApplication.DoEvents();
                
                proc.Utilizadores = UsersToProcess();
                proc.ProcessamentoTipo = ProcessamentoTipo;
                try
                {
                    // The basket cutoff is the second picker's date only when chkCesto is checked;
                    // otherwise the fixed date in the literal is passed.
                    processamento = proc.ProcessarDocumentos(true, txtDescricao.Text, chkCesto.Checked ? dataCesto.Value.Date : new DateTime(1800, 01, 01));
                }
                finally
                {
                    // The finally re-enables the commands and allows closing again even when
                    // ProcessarDocumentos throws.
                    Processing = false;
                    Commands.RunTester();
                }

                // Null when no user was processed, so nothing is reported as done.
                if (processamento != null) MsgBox.Go(MsgTipo.Warning, "Processamento Concluído.", MsgBots.Ok);
            }
        } //

        UtilizadorList UsersToProcess()
        {
            // Expands the selection into users, so chosen groups and turmas count as well as
            // single users.
            return userSelector1.Seleccao.GetAllUsers();
        }

        bool ProcessTest()
        {
            // The Process button is enabled only when no run is active, at least one user, group
            // or turma is selected, and the engine got a series at init.
            if (Processing) return false;

            if (userSelector1.Seleccao.Utilizadores.Count == 0 &&
                userSelector1.Seleccao.Grupos.Count == 0 &&
                userSelector1.Seleccao.Turmas.Count == 0) return false;

            if (proc.Serie == null) return false;

            return true;
        } //


        #endregion
        
        //------------------------
        // SAIR
        #region SAIR

        void FecharInit()
        {
            Commands.Set("2", new EventHandlerCommand(Fechar));
            Commands.AddTester("2", new EventHandlerCommandTester(FecharTest));
        } //

        void Fechar(object sender, object tag)
        {
            Close();
        } //

        bool FecharTest()
        {
            // Closing through the button is blocked during a run; FormClosing blocks the window's
            // own close in the same case.
            if (Processing) return false;

            return true;
        } //

        #endregion
        
        //------------------------
        #region Utilizadores
        void UsersInit()
        {
            UilizadorMegaGroup lista = UtilizadorList.MegaGroupSoAlunos();                

            // The allowed list must be set before Load so that the selector only offers its
            // members.
            userSelector1.listaPermitida = lista;
            userSelector1.Load();
        } //
        #endregion
        
        //------------------------
        #region Data
        void DataSelect()
        {
            proc.Data = cbData.Value;
        }
        #endregion
        private void cbData_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the engine's date in line with the picker and rebuilds the description, so
            // that for example choosing a day in March gives the March month name and that year.
            DataSelect();
            Commands.RunTester();
            txtDescricao.Text = cbData.Value.ToString("MMMM-yyyy");
        } //

        private void frmProcessar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels any close request while a run is active.
            e.Cancel = Processing;
        }

        public Processamento Processamento
        {
            get { return processamento; }
        } //

        private void calteviaCheckBox1_CheckedChanged(object sender, EventArgs e)
        {

        } //

        private void cCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The basket date picker is usable only while the checkbox is ticked, matching how
            // Process chooses the cutoff.
            dataCesto.Enabled = chkCesto.Checked;            
        } //

        private void calteviaBotao1_Click(object sender, EventArgs e)
        {

        }
        
    } //
    
} //
