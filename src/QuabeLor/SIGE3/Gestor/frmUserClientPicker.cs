/*
 * Lets the user pick one client from a grid and hands it back to the caller. Run opens the form
 * modally, and the clients are loaded only once the form is first shown: LoadGrid fetches them,
 * and GridFormat builds the columns and binds the list. The Ok button, its command, or a
 * double-click stores the selected row's bound item in terc and sets DialogResult to OK, which
 * closes the form. Run then returns terc, or null if the dialog ended any other way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.Terceiros;
using QuabeLor.Forms.GridCilumns;

namespace QuabeLor.SIGE3.Gestor
{
    public partial class frmUserClientPicker : QuabeLor.Forms.NewForms.Dialog
    {
        TerceiroList list;
        /// <summary>
        /// Written only by botOk_Click when exactly one row is selected; Run reads it after an OK
        /// result.
        /// </summary>
        Terceiro terc;
        DataGridColumnList _defaultColumns;

        public frmUserClientPicker()
        {
            InitializeComponent();
            // Loading is attached to Shown instead of running here, so the query runs after the
            // form is first displayed.
            Shown += new EventHandler(frmUserClientPicker_Shown);
            // Keeps at most one row selected, which matches the single-row check in botOk_Click.
            grid.MultiSelect = false;
            // The buttons carry CommandKey 1 and 2, so they run (and are enabled by) these commands.
            Commands.Set("1", (s, t) => botOk_Click(null, null));
            Commands.Set("2", (s, t) => botCancel_Click(null, null));
            grid.DoubleClick += new EventHandler(grid_DoubleClick);

            
            botOk.Text = QuabeLor.Strings.CalteviaResources.Ok;
            botCancel.Text = QuabeLor.Strings.CalteviaResources.Cancel;
            Text = QuabeLor.Strings.CalteviaResources.EscolherCliente2;
        
            // The grid raises this when a search in its linked display finishes; the handler
            // selects the matched row.
            grid.ShearchEnd += new QuabeLor.Sub<int>(displaySearch1_ShearchEnd);
        }
        
        private void displaySearch1_ShearchEnd(int row)
        {
            // A negative row means no match, and the current selection is left unchanged.
            if (row >= 0)
                grid.Rows[row].Selected = true;
        }
        
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            botOk_Click(null, null);
        }
        
        private void botCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        
        private void botOk_Click(object sender, EventArgs e)
        {
            // With no selected row, Ok does nothing and the dialog stays open.
            if (grid.SelectedRows.Count != 1) return;
            terc = (Terceiro)grid.SelectedRows[0].DataBoundItem;
            // On a modal form, setting DialogResult closes it, and ShowDialog in Run returns this
            // value.
            DialogResult = DialogResult.OK;
        }
        
        private void frmUserClientPicker_Shown(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void LoadGrid()
        {
            SetCursorWait(true);
            list = TerceiroList.GetByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Cliente);
            GridFormat();
            SetCursorWait(false);
        }
        
        private void GridFormat()
        {
            grid.ClearSelection();
            
            // The weights are relative shares, which SetGridColumns scales by the grid width.
            DefaultColumns.Add(new DataGridColumn("Codigo", QuabeLor.Strings.CalteviaResources.Codigo, 0.1f));
            DefaultColumns.Add(new DataGridColumn("Nome", QuabeLor.Strings.CalteviaResources.Nome, 0.7f));
            
            SetGridColumns();
            grid.DataSource = list.AsGeneric;
            if (grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }
        public void SetCursorWait(bool wait)
        {
            Cursor = (wait) ? Cursors.WaitCursor : Cursors.Default;
        }

        public DataGridColumnList DefaultColumns
        {
            get { return GetDefaultColumns(); }
            set { _defaultColumns = value; }
        }

        private DataGridColumnList GetDefaultColumns()
        {
            if (_defaultColumns == null)
                _defaultColumns = new DataGridColumnList();
            return _defaultColumns;
        }

        protected void SetGridColumns()
        {
            // Reads the field rather than the property, so if DefaultColumns was never read, the
            // grid is left with no columns.
            DataGridColumnList list = _defaultColumns;

            grid.Columns.Clear();

            if (list != null)
            {
                List<DataGridViewColumn> listOfCols = new List<DataGridViewColumn>();
                DataGridViewColumn newCol = null;
                foreach (DataGridColumn col in list)
                {
                    if (col.ColumnType == DataGridColumn.ColumnTypes.Image
                        || col.ColumnType == DataGridColumn.ColumnTypes.SmallImage)
                        newCol = new DataGridViewImageColumn(col.ColumnType == DataGridColumn.ColumnTypes.SmallImage);
                    else if (col.ColumnType == DataGridColumn.ColumnTypes.CheckBox)
                        newCol = new DataGridViewCheckBoxColumn();
                    else
                        newCol = new DataGridViewTextBoxColumn();
                    newCol.DataPropertyName = col.PropertyName;
                    newCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // The width is a common factor, so only the ratio matters: at width 687,
                    // Codigo gets 68.7 and Nome 480.9, a 1:7 split of the space.
                    newCol.FillWeight = col.ColFillWeight * grid.Width;
                    newCol.HeaderText = col.Name;
                    listOfCols.Add(newCol);
                }
                grid.Columns.AddRange(listOfCols.ToArray());
            }
        }

        internal static Terceiro Run()
        {
            using frmUserClientPicker form = new frmUserClientPicker();
            if (form.ShowDialog() == DialogResult.OK)
                return form.terc;
            return null;
        }

        private void displaySearch1_Load(object sender, EventArgs e)
        {

        }
    }
}
