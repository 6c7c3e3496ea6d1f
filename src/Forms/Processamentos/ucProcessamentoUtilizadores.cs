/*
 * Lists processing-user records in a grid, either all of them or only those of the Processamento
 * passed as the Init tag. Init loads the data, then binds commands 06 and 07, which InitMenu adds
 * as toolbar items, to actions that open the first document or the user of the selected row; a
 * tester enables each one. Insert, edit and delete go through the static dialogs of
 * frmProcessamentoUtilizador and change single grid rows rather than reloading the list. Refresh
 * runs the query again and rebinds the whole list.
 */
using System;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.GridCilumns;
using System.Windows.Forms;
using QuabeLor.Resources;
using QuabeLor.Types.Enums2;
using QuabeLor.SIGE3.Gestor.Utilizadores;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class ucProcessamentoUtilizadores : QuabeLor.Forms.ListBase
    {
        #region Member Variables

        public enum FilterType
        {
            none,
            processamento
        }

        private ProcessamentoUtilizadorList lista = null;
        /// <summary>
        /// ListSelect reads this only when Filter is processamento.
        /// </summary>
        Processamento processamento = null;

        private FilterType Filter = FilterType.none;
        #endregion

        #region Properties

        #endregion

        #region Methods

        public ucProcessamentoUtilizadores()
        {
            InitializeComponent();
        }

        public override void Init(QuabeLor.Forms.FormCalteviaBase frm, object tag)
        {
            base.Init(frm, tag);
            
            lista = new ProcessamentoUtilizadorList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // A null tag keeps the filter at none, so every record is listed.
            processamento = (Processamento)tag;
            if (tag != null) Filter = FilterType.processamento;
            
            // Runs before the commands are registered, so RunTester evaluates them against a
            // populated grid.
            LoadGrid();

            // The keys 06 and 07 match the toolbar items added in InitMenu, and each tester
            // decides when its action is enabled.
            Form.Commands.Set("06", Documentos);
            Form.Commands.AddTester("06", DocumentosTest);
            Form.Commands.Set("07", Utilizadores);
            Form.Commands.AddTester("07", UtilizadoresTest);

            Form.Commands.NewControl(this);
            Form.Commands.RunTester();
        }

        public override void InitMenu()
        {
            ToolBar_Add_Item("Documento", "06", QuabeLor.Resources.Resources.GetIcon("relatorio"));
            ToolBar_Add_Item("Utilizador", "07", QuabeLor.Resources.Resources.GetIcon("aluno"));            
            Menu.Items.Add(new ToolStripSeparator());
            // A refresh reloads the list and rebinds it through the handler below.
            OnRefresh += ucProcessamentoUtilizadores_OnRefresh;
        }

        protected override void GridFormat()
        {
            // The widths are relative fractions that add up to 1: 2/11, 4/11, 1/11 and 4/11.
            DefaultColumns.Add(new DataGridColumn("Processo", "Processo", 0.18181819f));
            DefaultColumns.Add(new DataGridColumn("UtilizadorNome", "Nome", 0.36363637f));
            DefaultColumns.Add(new DataGridColumn("Processado", "Completo", DataGridColumn.ColumnTypes.Boolean, 0.09090909f));
            DefaultColumns.Add(new DataGridColumn("ErrorMessage", "Obs.", 0.36363637f));

            SetGridColumns();

            GridAddRows();
        }

        private ProcessamentoUtilizador GetProcessamentoUtilizador()
        {
            if (grid.SelectedRows.Count == 0)
                return null;
            // When several rows are selected, only the first one in SelectedRows is returned.
            return (ProcessamentoUtilizador)grid.SelectedRows[0].DataBoundItem;
        }

        private ProcessamentoUtilizadorList GetProcessamentoUtilizadorList()
        {
            if (grid.SelectedRows.Count == 0)
                return null;
            // Copies every selected row into a new list; the method returns null when nothing is
            // selected, and Delete relies on DeleteTest to avoid that case.
            ProcessamentoUtilizadorList items = new ProcessamentoUtilizadorList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            for (int i = 0; i < grid.SelectedRows.Count; i++)
            {
                items.Add((ProcessamentoUtilizador)grid.SelectedRows[i].DataBoundItem);
            }
            return items;
        }

        private void ListSelect()
        {
            SetCursorWait(true);
            switch (Filter)
            {
                case FilterType.none:
                    lista.SelectAll();
                    break;
                case FilterType.processamento:
                    lista.SelectByProcessamento(processamento);
                    break;
            }
            SetCursorWait(false);
        }

        public void FilterOff()
        {
            // Only resets the mode; the grid changes on the next refresh, when ListSelect runs
            // again.
            Filter = FilterType.none;
        }

        private void UpdateRow(ProcessamentoUtilizador processamentoUtilizador)
        {
            if (processamentoUtilizador == null) return;
            grid.UpdateBindRow(BelongsToActualGrid, processamentoUtilizador);
        }

        private void LoadGrid()
        {
            SetCursorWait(true);            
            // Must run before GridFormat, whose last step binds lista to the grid.
            ListSelect();
            GridFormat();
            SetCursorWait(false);
        }

        private void GridAddRows()
        {
            grid.SetDataSource(lista.AsGeneric);
        }

        private void InsertRow(ProcessamentoUtilizador processamentoUtilizador)
        {
            // Insert returns null on cancel, so no row is added then.
            if (processamentoUtilizador == null) return;
            grid.AddBindRow(BelongsToActualGrid, processamentoUtilizador);
        }

        protected override void Insert(object sender, object tag)
        {
            InsertRow(frmProcessamentoUtilizador.Insert());
        }

        protected override void Edit(object sender, object tag)
        {
            ProcessamentoUtilizador rec = GetProcessamentoUtilizador();
            // Reloads the record by its ID before editing, so the dialog starts from the stored
            // values; Update then replaces rec with the saved clone, and UpdateRow writes it back
            // into the grid row.
            rec.Select(rec.ProcessamentoUtilizadorID);
            if (frmProcessamentoUtilizador.Update(ref rec))
                UpdateRow(rec);
        }

        private bool EditTest()
        {
            return GetProcessamentoUtilizador() != null && (grid.SelectedRows.Count == 1);
        }

        protected override void Delete(object sender, object tag)
        {
            // Passes every selected record, not just the first one, to the batch delete.
            BindDelete(frmProcessamentoUtilizador.Delete, GetProcessamentoUtilizadorList().AsGeneric);                        
        }

        protected override bool DeleteTest()
        {
            // Enabled when one or more rows are selected.
            return GetProcessamentoUtilizador() != null;
        }

        void ucProcessamentoUtilizadores_OnRefresh()
        {
            ListSelect();
            GridAddRows();
        }

        void Documentos(object sender, object tag)
        {
            ProcessamentoUtilizador obj = GetProcessamentoUtilizador();            
            // Only the first of the record's documents is opened.
            if (obj.Documentos.Count > 0)
            {
                frmDocumento.Run(obj.Documentos[0].Documento);
            }
        }

        bool DocumentosTest()
        {
            ProcessamentoUtilizador obj = GetProcessamentoUtilizador();
            // Requires exactly one selected row, a user, and at least one document.
            return obj != null && grid.SelectedRows.Count == 1 && obj.Utilizador != null && obj.Documentos.Count > 0;
        }

        void Utilizadores(object sender, object tag)
        {
            ProcessamentoUtilizador obj = GetProcessamentoUtilizador();
            QuabeLor.Business.Utilizadores.Utilizador ut = obj.Utilizador;
            ivUtilizadores.Show(ut);
        }

        bool UtilizadoresTest()
        {
            ProcessamentoUtilizador obj = GetProcessamentoUtilizador();
            return obj != null && grid.SelectedRows.Count == 1 && obj.Utilizador != null;
        }
        #endregion        
    }
}
