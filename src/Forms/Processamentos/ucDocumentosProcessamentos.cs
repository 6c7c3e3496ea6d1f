/*
 * Lists the documents that belong to one processing batch in a grid and lets the user invoice,
 * annul or open them. Init takes the batch from its tag, queries its documents into a shared list,
 * binds that list to the grid and registers three toolbar commands. Each command has a tester that
 * enables it from the current grid selection. Invoicing and annulling act only on selected rows
 * whose document is still in the Created state. The document viewer gets callbacks that move the
 * grid selection and reopen the viewer on the neighbouring row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuabeLor;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Regional;
using QuabeLor.Multilanguage;
using QuabeLor.Resources;
using QuabeLor.Sige3.Business;
using QuabeLor.SIGE3.Facturacao.Forms.Processamentos.DocumentosProcessamentos;
using QuabeLor.Types.Enums2;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
    public partial class ucDocumentosProcessamentos : ListBase
    {
        #region Fields

        /// <summary>
        /// Chosen in Init from whether a tag was given; ListSelect switches on it.
        /// </summary>
        public enum FilterType { none, processamento };

        public ucDocumentosProcessamentos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid's data source: ListSelect fills it in place and GridAddRows rebinds it.
        /// </summary>
        ProcessamentoDocumentoList lista;
        Processamento processamento;

        FilterType Filter = FilterType.none;

        #endregion

        /// <summary>
        /// Order matters: processamento and lista must be set before LoadGrid, because ListSelect
        /// reads both. A null tag leaves processamento null and Filter at none. A tag of another
        /// type makes the cast throw.
        /// </summary>
        public override void Init(FormCalteviaBase frm, object tag)
        {
            base.Init(frm, tag);

            processamento = (Processamento)tag;
            lista = new ProcessamentoDocumentoList(Sige3AppBase.Database);
            
            if (tag != null)
                Filter = FilterType.processamento;

            LoadGrid();

            // Each command code is paired with a tester that decides whether it is enabled; the
            // codes match the ones given to ToolBar_Add_Item in InitMenu.
            Form.Commands.Set("04", Facturar);
            Form.Commands.AddTester("04", FacturarTest);

            Form.Commands.Set("05", AnularDetalhes);
            Form.Commands.AddTester("05", AnularDetalhesTest);

            Form.Commands.Set("06", Documentos);
            Form.Commands.AddTester("06", DocumentosTest);

            Form.Commands.NewControl(this);
            Form.Commands.RunTester();
        }

        public override void InitMenu()
        {
            base.InitMenu();

            ToolBar_Add_Item("Facturar", "04", QuabeLor.Resources.Resources.GetIcon("documento"), new AplicacaoTipos[0]);
            ToolBar_Add_Item("Anular", "05", QuabeLor.Resources.Resources.GetIcon("anular_confir"), new AplicacaoTipos[0]);
            ToolBar_Add_Item("Documento", "06", QuabeLor.Resources.Resources.GetIcon("relatorio"), new AplicacaoTipos[0]);

            Menu.Items.Add(new ToolStripSeparator());

            // A refresh re-queries and rebinds the rows but does not rebuild the columns.
            OnRefresh += new Event(ucDocumentosProcessamentos_OnRefresh);
        }

        /// <summary>
        /// Widths are fractions of the grid: five columns at 0.125 plus 0.375 for the client name
        /// sum to 1.0.
        /// </summary>
        protected override void GridFormat()
        {
            DefaultColumns.Add(new DataGridColumn("DataAsString", "Data", 0.125f));
            DefaultColumns.Add(new DataGridColumn("ClienteCodigo", "Código", 0.125f));
            DefaultColumns.Add(new DataGridColumn("ClienteNome" , "Cliente", 0.375f));
            DefaultColumns.Add(new DataGridColumn("Numero", "Número", 0.125f));
            DefaultColumns.Add(new DataGridColumn("Valor", "Valor", 0.125f));
            DefaultColumns.Add(new DataGridColumn("Estado", "Estado", 0.125f));

            base.SetGridColumns();
            // Binding here means LoadGrid, which runs ListSelect before GridFormat, shows the
            // freshly queried rows.
            GridAddRows();
        }

        private void GridAddRows()
        {
            grid.SetDataSource(lista.AsGeneric);
        }

        #region Get Documentos Detalhes

        /// <summary>
        /// Returns only the item of SelectedRows[0], or null when nothing is selected.
        /// </summary>
        private ProcessamentoDocumento GetDocumentosProcessamento()
        {
            if (grid.SelectedRows.Count == 0)
                return null;

            return (ProcessamentoDocumento)grid.SelectedRows[0].DataBoundItem;
        }
        /// <summary>
        /// Copies every selected row into a new list; returns null when the selection is empty, so
        /// a non-null result is never empty.
        /// </summary>
        private ProcessamentoDocumentoList GetDocumentosProcessamentoList()
        {
            if (grid.SelectedRows.Count == 0)
                return null;

            ProcessamentoDocumentoList result = new ProcessamentoDocumentoList(Sige3AppBase.Database);

            for (int i = 0; i < grid.SelectedRows.Count; i++)
            {
                result.Add((ProcessamentoDocumento)grid.SelectedRows[i].DataBoundItem);
            }

            return result;
        }

        #endregion

        #region List

        /// <summary>
        /// Both filter values run the same query for the stored processamento.
        /// </summary>
        private void ListSelect()
        {
            SetCursorWait(true);

            switch (Filter)
            {
                case FilterType.none:       lista.SelectByProcessamento(processamento); break;
                case FilterType.processamento: lista.SelectByProcessamento(processamento); break;
            }

            SetCursorWait(false);
        }

        /// <summary>
        /// Changes only the flag; the grid is not reloaded until the next ListSelect.
        /// </summary>
        public void FilterOff()
        {
            Filter = FilterType.none;
        }

        #endregion

        #region Load

        private void LoadGrid()
        {
            SetCursorWait(true);

            ListSelect();
            GridFormat();

            SetCursorWait(false);
        }

        #endregion

        #region Eventos de Menu

        void ucDocumentosProcessamentos_OnRefresh()
        {
            ListSelect();
            GridAddRows();
        }

        #region Facturar

        /// <summary>
        /// Builds the Created-only subset and picks the prompt from its size; for example, three
        /// eligible rows give the plural question. On Yes, the whole subset goes to
        /// frmDataFactura.Run.
        /// </summary>
        private void Facturar(object sender, object tag)
        {
            ProcessamentoDocumentoList lista = GetDocumentosFacturarList();

            string msg = "";

            if (lista.Count == 1)
                msg = "Deseja faturar o documento?";
            else
                msg = "Deseja faturar os documentos?";

            if (MsgBox.Go(MsgTipo.Question, (Translator.Translate(msg)), MsgBots.Yes | MsgBots.No) == DialogResult.Yes)
            {
                frmDataFactura.Run(lista);
            }
        }

        /// <summary>
        /// Enabled only when at least one selected row has a document in the Created state.
        /// </summary>
        private bool FacturarTest()
        {
            ProcessamentoDocumentoList lista = GetDocumentosFacturarList();

            return lista != null && lista.Count > 0;
        }

        //Define quais os documentos no estado usado podem ser anulados
        private ProcessamentoDocumentoList GetDocumentosFacturarList()
        {
            // Returns null when nothing is selected but an empty list when no selected row
            // qualifies; the testers treat both as disabled.
            if (grid.SelectedRows.Count == 0)
                return null;

            ProcessamentoDocumentoList result = new ProcessamentoDocumentoList(Sige3AppBase.Database);

            ProcessamentoDocumento p;

            for (int i = 0; i < grid.SelectedRows.Count; i++)
            {
                p = (ProcessamentoDocumento)grid.SelectedRows[i].DataBoundItem;

                // Rows without a document or in another state are skipped, so selecting four rows
                // with one already annulled yields three.
                if (p.Documento != null && p.Documento.Status == DocumentoStatus.Created)
                    result.Add(p);
            }

            return result;
        }

        #endregion

        #region Anular

        /// <summary>
        /// Uses the same Created-only subset as invoicing, so only documents not yet invoiced can
        /// be annulled. The grid is not refreshed afterwards.
        /// </summary>
        private void AnularDetalhes(object sender, object tag)
        {
            ProcessamentoDocumentoList lista = GetDocumentosFacturarList();

            string msg = "";

            if (lista.Count == 1)
                msg = "Deseja anular o documento?";
            else
                msg = "Deseja anular os documentos?";

            if (MsgBox.Go(MsgTipo.Question, (Translator.Translate(msg)), MsgBots.Yes | MsgBots.No) == DialogResult.Yes)
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    // Each document is marked and saved on its own, so if Update throws partway,
                    // the documents before it stay saved.
                    lista[i].Documento.Anulado = true;
                    lista[i].Documento.DataAnulacao = Sige3AppBase.Now;
                    lista[i].Documento.Status = DocumentoStatus.Annuled;
                    lista[i].Documento.Update();
                }
            }
        }

        private bool AnularDetalhesTest()
        {
            ProcessamentoDocumentoList lista = GetDocumentosFacturarList();

            return lista != null && lista.Count > 0;
        }

        #endregion

        #region Documento

        /// <summary>
        /// Passes the navigation callbacks so the viewer can step through the grid rows without
        /// returning here.
        /// </summary>
        private void Documentos(object sender, object tag)
        {
            ProcessamentoDocumento p = GetDocumentosProcessamento();

            if (p.Documento != null)
            {
                frmDocumento.Run(
                                    p.Documento,
                                    SelectNext,
                                    SelectPrevious,
                                    NextEnable,
                                    PreviousEnable
                                );
            }
        }

        /// <summary>
        /// Uses the Grid property; with five rows and the selection at index 4, this returns false.
        /// </summary>
        private bool NextEnable()
        {
            return Grid.SelectedRows[0].Index < Grid.RowCount - 1;
        }

        private bool PreviousEnable()
        {
            return Grid.SelectedRows[0].Index > 0;
        }

        /// <summary>
        /// Clears the selection first, so that SelectedRows[0] becomes the new row when Documentos
        /// reads it. It closes the current viewer before opening the next one. On the last row it
        /// does nothing.
        /// </summary>
        private void SelectNext(Form form)
        {
            if (grid.Rows.Count - 1 > grid.SelectedRows[0].Index)
            {
                int current = grid.SelectedRows[0].Index;
                grid.ClearSelection();
                grid.Rows[current + 1].Selected = true;

                if (form != null)
                    form.Close();

                Documentos(null, null);
            }
        }

        /// <summary>
        /// Mirror of SelectNext; it does nothing when the first row is selected.
        /// </summary>
        private void SelectPrevious(Form form)
        {
            if (grid.SelectedRows[0].Index > 0)
            {
                int current = grid.SelectedRows[0].Index;
                grid.ClearSelection();
                grid.Rows[current - 1].Selected = true;

                if (form != null)
                    form.Close();

                Documentos(null, null);
            }
        }

        /// <summary>
        /// Requires exactly one selected row, because Documentos and the navigation callbacks read
        /// only SelectedRows[0].
        /// </summary>
        private bool DocumentosTest()
        {
            ProcessamentoDocumento p = GetDocumentosProcessamento();

            return p != null && grid.SelectedRows.Count == 1 && p.Documento != null;
        }

        #endregion

        #endregion
    }
}
