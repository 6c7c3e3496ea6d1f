/*
 * Grid of MBReferencia records for terceiros, with commands to delete or print the selected rows.
 * Init creates lista from the database, loads and formats the grid, and registers command "03"
 * (delete) and "04" (print), each with a tester. InitMenu adds the matching menu and toolbar
 * entries and hooks the refresh. ListSelect fills lista according to Filter, GridAddRows binds it
 * to the grid, and a refresh repeats both steps.
 */
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Forms;
using QuabeLor.Forms.ButtonBars;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Print;

using QuabeLor.Business.Multibanco;
using QuabeLor.SIGE3.Reports.Financeiros.Documentos;
using QuabeLor.Forms.GridCilumns;

namespace QuabeLor.SIGE3.Facturacao.Forms.Multibanco
{
    public partial class ucMBReferenciaClientes : ListBase
    {
        /// <summary>
        /// With none as the only member, ListSelect always calls SelectByTerceiros.
        /// </summary>
        public enum FilterType
        {
            none,
        }

        private MBReferenciaList lista;
        private FilterType Filter = FilterType.none;

        public ucMBReferenciaClientes()
        {
            InitializeComponent();
        }

        override public void Init(FormCalteviaBase frm, object tag)
        {
            base.Init(frm, tag);
            this.OnGridResize += new Event(ucs_OnGridResize);

            // lista must exist before LoadGrid, which fills it and binds it.
            lista = new MBReferenciaList(Sige3AppBase.Database);
            LoadGrid();
            Form.Commands.Set("03", new EventHandlerCommand(Delete));
            Form.Commands.AddTester("03", new EventHandlerCommandTester(DeleteTest));
            Form.Commands.Set("04", new EventHandlerCommand(Imprimir));
            Form.Commands.AddTester("04", new EventHandlerCommandTester(ImprimirTest));
            Form.Commands.NewControl(this);
            Form.Commands.RunTester();
        }

        override public void InitMenu()
        {
            ToolBar_Add_Item("Imprimir", "04", QuabeLor.Resources.Resources.GetIcon("icon_imprimir"));
            Menu_Add_Item("Eliminar", "03", QuabeLor.Resources.Resources.GetIcon("eliminar"), ItemsTipo.Atividades);
            Menu.Items.Add(new ToolStripSeparator());
            OnRefresh += new Event(ucs_OnRefresh);
        }

        void LoadGrid()
        {
            SetCursorWait(true);
            ListSelect();
            GridFormat();
            SetCursorWait(false);
        }

        override protected void GridFormat()
        {
            // The widths add up to 1.0 (0.4 + 0.2 + 0.2 + 0.2). "Nome" is added without a caption
            // argument.
            DefaultColumns.Add(new DataGridColumn("TerceiroNome", "Cliente", 0.4f));
            DefaultColumns.Add(new DataGridColumn("Nome", 0.2f));
            DefaultColumns.Add(new DataGridColumn("Referencia", "Referência", 0.2f));
            DefaultColumns.Add(new DataGridColumn("MontanteMaximo", "Valor", 0.2f));
            // The columns are set before GridAddRows binds the data.
            SetGridColumns();
            GridAddRows();
        }

        void GridAddRows()
        {
            grid.SetDataSource(lista.AsGeneric);
        }

        public MBReferencia GetMBReferencia()
        {
            // Returns only the first selected row, or null when nothing is selected. DeleteTest
            // relies on that null.
            if (grid.SelectedRows.Count == 0) return null;
            return (MBReferencia)grid.SelectedRows[0].DataBoundItem;
			
        }

        private MBReferenciaList GetMBReferenciaList()
        {
            // Returns null, not an empty list, when no row is selected, and ImprimirTest tests for
            // that null. Otherwise it builds a new list in the grid's selection order.
            if (grid.SelectedRows.Count == 0) return null;
            MBReferenciaList list = new MBReferenciaList(Sige3AppBase.Database);
            for (int i = 0; i < grid.SelectedRows.Count; i++)
            {
                list.Add((MBReferencia)grid.SelectedRows[i].DataBoundItem);
            }
            return list;            
        }

        void ListSelect()
        {
            SetCursorWait(true);
            switch (Filter)
            {
                case FilterType.none:
                default:
                    // The default branch shares this case, so an unknown Filter also selects by
                    // terceiros.
                    lista.SelectByTerceiros();
                    break;
            }
            SetCursorWait(false);
        }

        public void FilterOff()
        {
            Filter = FilterType.none;
        }

        void InsertRow(MBReferencia val)
        {
            // Null values are ignored by both InsertRow and UpdateRow.
            if (val == null) return;
            grid.AddBindRow(BelongsToActualGrid, val);
        }

        void UpdateRow(MBReferencia val)
        {
            if (val == null) return;
            grid.UpdateBindRow(BelongsToActualGrid, val);
        }

        protected override void Delete(object sender, object tag)
        {
            MBReferenciaList list = GetMBReferenciaList();
            for (int i = 0; i < list.Count; i++)
            {
                // Each reference is marked deleted and saved. Its documents are annulled only when
                // Update returns true, and Refresh runs once after the loop.
                list[i].deleted = Deleteds.Deleted;
                if (list[i].Update()) list[i].Documentos.Anular();
            }
            this.Refresh();
        }

        protected override bool DeleteTest()
        {
            return GetMBReferencia() != null;
        }

        private void ucs_OnRefresh()
        {
            // Reloads lista from the database first, then rebinds it to the grid.
            ListSelect();
            GridAddRows();
        }

        private void ucs_OnGridResize()
        {
        }

        private void Imprimir(object sender, object tag)
        {
            Imprime();
        }

        private void Imprime()
        {
            PrintDialog printDialog = new PrintDialog();
            DialogResult dialogResult = printDialog.ShowDialog();

            // Printing happens only on OK with non-null PrinterSettings. Each selected reference
            // is printed separately, using the same settings.
            if (dialogResult == DialogResult.OK && printDialog.PrinterSettings != null)
            {
                MBReferenciaList list = GetMBReferenciaList();
                for (int i = 0; i < list.Count; i++)
                    NewDocumento_Print.PrintMB(list[i], new ReportSettings(printDialog.PrinterSettings, false, SettingsTipos.Impressora));
            }
        }

        private bool ImprimirTest()
        {
            // Printing is enabled whenever at least one row is selected.
            return GetMBReferenciaList() != null;
        }
    }
    
}
