/*
 * An editable grid that mirrors the lines of one Documento: each row keeps its DocumentoLinha in
 * Tag, and _doc.Linhas holds the same lines, added by OnRowsAdded and removed by OnUserDeletedRow.
 * SetDoc loads a document and rebuilds the shared autocomplete lists, then fills rows through
 * LoadDocLines and LoadLinha while IsLoading keeps row and cell events from creating or committing
 * lines. A user's edits reach DoCommit through the OnRowPressEnter event, raised on cell value
 * changes and on Return. DoCommit runs CommitLinha, which validates the row by line type, copies
 * cell values into the line and raises the document's totals change. SetLineType and
 * RefreshPermissoes decide which cells are read-only for each line type, and the context menu
 * converts or deletes lines by item position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Forms;
using QuabeLor.Forms.Data;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos.Retencoes;
using QuabeLor.Business.Terceiros;

namespace QuabeLor.SIGE3.Facturacao
{
    /// <summary>
    /// IsLoading and IsAutomatic are flags shared by all the handlers below; they tell a
    /// programmatic change apart from a user edit, so that loading and committing do not trigger
    /// further commits.
    /// </summary>
    public class GridDocumento : CalteviaDataGridView
    {
        /// <summary>
        /// Raised by ProcessCmdKey on Return, by GridDocumento_CellValueChanged for user edits and
        /// by the double-click flow. InitMe subscribes the grid's own handler, which runs DoCommit
        /// on the row.
        /// </summary>
        public delegate void OnRowPressEnterDelegate(DataGridViewRow row);
        public event OnRowPressEnterDelegate OnRowPressEnter;

        /// <summary>
        /// The handler gets the current line by ref and may replace it. Returning true makes the
        /// grid load that line into the current row and commit it.
        /// </summary>
        public delegate Boolean OnLineEditionNeededDelegate(ref DocumentoLinha linha);
        public event OnLineEditionNeededDelegate OnLineEditionNeeded;

        /// <summary>
        /// Raised with the same line after the double-click flow has committed it, and only when
        /// OnLineEditionNeeded returned true.
        /// </summary>
        public event OnLineEditionNeededDelegate OnLineEditionNeededEND;

        private Boolean ColumnsAdded = false; //para criar colunas da grid apenas uma vez
        /// <summary>
        /// lstRef and lstProd are parallel: SetGridAutoComplete adds a sellable product's code and
        /// its description at the same index, and InitDictionary pairs them by that index.
        /// </summary>
        private static AutoCompleteStringCollection lstRef; //auto complete para as referencias
        private static AutoCompleteStringCollection lstProd; //auto complete para as Produtos
        /// <summary>
        /// Maps a product code to its description, ignoring case; the first pair added for a code
        /// is the one kept.
        /// </summary>
        private static Dictionary<string, string> ProdName;
        /// <summary>
        /// Maps a description to its product code, ignoring case; CellEndEdit uses it to fill the
        /// reference from a typed designation.
        /// </summary>
        private static Dictionary<string, string> RefName;

        /// <summary>
        /// The cell that last began or ended an edit; CellEndEdit reads it to find the designation
        /// column and the row.
        /// </summary>
        private DataGridViewCell CellInEdition = null;
        /// <summary>
        /// True while the grid writes cells itself, so GridDocumento_CellValueChanged does not
        /// raise OnRowPressEnter and start another commit from inside one.
        /// </summary>
        private Boolean IsAutomatic = false;
        /// <summary>
        /// True while rows are filled from a document. OnRowsAdded then creates no line, and the
        /// enter, begin-edit, end-edit and value-change handlers do nothing.
        /// </summary>
        private Boolean IsLoading = false;
        /// <summary>
        /// Result of the last CommitLinha. ProcessCmdKey reads it and resets it to let Return
        /// through only after a successful commit.
        /// </summary>
        private Boolean Valida = false;
        /// <summary>
        /// Kept from SetColumns so SetDoc can give the reference and designation columns the
        /// rebuilt autocomplete lists.
        /// </summary>
        private CalteviaCalteviaDataGridViewAutoCompleteColumn RefColumn;
        private CalteviaCalteviaDataGridViewAutoCompleteColumn DesColumn;
        private CalteviaCalteviaDataGridViewAutoCompleteColumn QtdColumn;
        private CalteviaCalteviaDataGridViewAutoCompleteColumn PUnitColumn;
        private CalteviaCalteviaDataGridViewAutoCompleteColumn PVendaColumn;
        private CalteviaCalteviaDataGridViewAutoCompleteColumn PDescColumn;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// InitializeComponent builds the menu strip and styles; InitMe then adds the menu items,
        /// columns and event handlers.
        /// </summary>
        public GridDocumento()
        {
            this.InitializeComponent();
            InitMe();
        }

        /// <summary>
        /// Registering with the container ties this grid's disposal to it.
        /// </summary>
        public GridDocumento( System.ComponentModel.IContainer container )
        {
            container.Add(this);            
            this.InitializeComponent();
            InitMe();
        }

        /// <summary>
        /// SetDoc must run before any row is added outside loading, because OnRowsAdded,
        /// GetDefaultLineType and RefreshTotais all read it.
        /// </summary>
        Documento _doc; //documento em que vai adicionar as linhas
        public Documento Doc { get { return _doc; } }

        /// <summary>
        /// Owns contextMenuStrip1 and is disposed with the grid in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the header, cell and row-header styles and attaches contextMenuStrip1; its items
        /// are added later, by InitMe and SetDoc.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 26);
            // 
            // GridDocumento
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Reached from the grid's own delete, from DeleteSelected and from ProcessDataGridViewKey;
        /// it keeps _doc.Linhas in step with Rows.
        /// </summary>
        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e)
        {
            if (_doc != null)
            {
                // Removes the line of the row being deleted. DeleteSelected calls this before removing
                // the row, while the grid's Delete key raises it after, when CurrentRow is another row.
                _doc.Linhas.Remove((DocumentoLinha)e.Row.Tag);
            }
            base.OnUserDeletedRow(e);
            // A grid left with no rows gets one fresh line of the document's default type, so the
            // user still has a row to type into.
            if (Rows.Count == 0) AddLine(GetDefaultLineType());
        }

        /// <summary>
        /// Rows.Add raises RowsAdded; outside loading OnRowsAdded creates, tags and appends a line
        /// of the default type, and SetLineType then retypes it to Tipo.
        /// </summary>
        public void AddLine(DocumentoLinhaTipos Tipo)
        {
            Rows.Add();
            // Quantity starts at 1; SetLineType then blanks it for text lines and writes "1" for
            // value, subtotal and discount lines.
            Rows[Rows.Count - 1].Cells[GridColumns.Quantidade].Value = 1;
            SetLineType(Rows[Rows.Count - 1], Tipo);
        }

        /// <summary>
        /// Apaga a linha que esta selecionada (se houver) na grid
        /// </summary>
        public void DeleteSelected()
        {
            if (CurrentRow == null) return;
            // The line is taken out of _doc.Linhas first, through the row's Tag, and the row is
            // removed after.
            OnUserDeletedRow(new DataGridViewRowEventArgs(CurrentRow));
            Rows.Remove(CurrentRow);
            if (Rows.Count == 0) AddLine(GetDefaultLineType());
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Mono's grid removes the selected row on Delete without raising UserDeletedRow, which
            // would leave its line in _doc.Linhas. The key removes that row here, with its line; it
            // need not be CurrentRow (a click on the row header selects without moving it).
            if (e.KeyCode == Keys.Delete && AllowUserToDeleteRows && SelectedRows.Count == 1)
            {
                DataGridViewRow row = SelectedRows[0];
                OnUserDeletedRow(new DataGridViewRowEventArgs(row));
                Rows.Remove(row);
                if (Rows.Count == 0) AddLine(GetDefaultLineType());
                // Returning true marks the key as handled, so the base grid does not act on Delete
                // again.
                return true;
            }
            // Every other key, and Delete when deleting is off or no single row is selected, goes
            // to the base grid.
            return base.ProcessDataGridViewKey(e);
        }

        #region Metodos para encher a grid

        /// <summary>
        /// Preenche a grid com as linhas do documento
        /// </summary>
        /// <param name="doc"></param>
        public void SetDoc(Documento doc)
        {
            // Keeps OnRowsAdded from creating lines while the document's own lines are being
            // loaded.
            IsLoading = true;
            _doc = doc;
            Enabled = true;
            // Os produtos criados depois da primeira grelha também entram nas listas.
            SetGridAutoComplete();
            InitDictionary();
            // The columns keep the lists; their cells read them when an edit begins.
            RefColumn.AutoCompleteList = lstRef;
            DesColumn.AutoCompleteList = lstProd;
            // LoadDocLines clears IsLoading before returning, so the AddLine below goes through
            // OnRowsAdded and its row gets a tagged line.
            LoadDocLines(_doc);
            Enabled = true;
            if (Enabled)
            {
                // A document with no lines gets one empty line of its default type.
                if (Rows.Count == 0) AddLine(GetDefaultLineType());
                GotoLastLine();
            }
            IsLoading = false;

            if (_doc.TipoDocumentoTipo == TiposDocumento.FacturacaoAcompanhamentoObras)
            {
                // Same positions as in InitMe, which ItemClicked dispatches by. CellMouseDown hides the
                // value item on these documents.
                contextMenuStrip1.Items.Clear();
                contextMenuStrip1.Items.Add("Converter para linha produto");
                contextMenuStrip1.Items.Add("Converter linha valor");
                contextMenuStrip1.Items.Add("Converter linha texto");
                contextMenuStrip1.Items.Add("Converter linha de desconto financeiro");
                contextMenuStrip1.Items.Add("Apagar linha");
            }
        }

        /// <summary>
        /// Puts the cursor on the last row: product lines start at the reference column (0), other
        /// types at the designation column (1), because their reference cell is read-only.
        /// </summary>
        private void GotoLastLine()
        {
            if (Rows.Count == 0) return;
            DocumentoLinha temp = Rows[Rows.Count - 1].Tag as DocumentoLinha;
            if(temp.Tipo == DocumentoLinhaTipos.Normal)
                GoToCol(Rows.Count - 1, 0);
            else
                GoToCol(Rows.Count - 1, 1);
        }

        /// <summary>
        /// Verifica se existem linhas invalidas
        /// </summary>
        /// <returns></returns>
        public Boolean TemLinhasInvalidas()
        {
            return false;
        }
        /// <summary>
        /// A row passes when LinhaVazia counts it as empty, or when every cell its type requires
        /// passes CellValid. Types outside the switch, such as RetencaoFonte, return false.
        /// </summary>
        public Boolean LinhaValida(DataGridViewRow row)
        {
            DocumentoLinha t = (DocumentoLinha)row.Tag;
            switch (t.Tipo)
            {
                case DocumentoLinhaTipos.Normal:
                    // The discount is not required.
                    return LinhaVazia(row) || (CellValid(row.Cells[GridColumns.Referencia]) && CellValid(row.Cells[GridColumns.Descricao]) && CellValid(row.Cells[GridColumns.Quantidade]) && CellValid(row.Cells[GridColumns.PrecoUnitario]) && CellValid(row.Cells[GridColumns.IVA]));
                case DocumentoLinhaTipos.Texto:
                    return LinhaVazia(row) || (CellValid(row.Cells[GridColumns.Descricao]));
                case DocumentoLinhaTipos.ValorFinanceiro:
                case DocumentoLinhaTipos.SubTotal:
                case DocumentoLinhaTipos.DescontoFinanceiro:
                    return LinhaVazia(row) || (CellValid(row.Cells[GridColumns.Descricao]) && CellValid(row.Cells[GridColumns.PrecoUnitario]));
            }
            return false;

        }

        /// <summary>
        /// Only the exact text "0" counts as zero. A numeric 0 prints as "0" and fails, but a value
        /// whose text is "0.00" passes.
        /// </summary>
        public Boolean CellValid(DataGridViewCell cell)
        {
            return cell.Value != null && cell.Value.ToString() != "" && cell.Value.ToString() != "0";
        }

        /// <summary>
        /// Rebuilds every row from doc.Linhas. With IsLoading set, AddLine creates no new line,
        /// LoadLinha fills the cells and sets Tag, and RefreshPermissoes applies the read-only
        /// rules that also depend on locking and fixed prices.
        /// </summary>
        private void LoadDocLines(Documento doc)
        {
            _doc = doc;
            IsLoading = true;
            // Clearing raises no RowsAdded, and _doc.Linhas is left as it is, so the rows are
            // rebuilt one for one from it.
            if (Rows.Count > 0) Rows.Clear();
            for (int i = 0; i < _doc.Linhas.Count; i++)
            {
                // Ordem is set to the line's zero-based position before its row is added; the
                // first line gets 0 and the third gets 2.
                _doc.Linhas[i].Ordem = Rows.Count;
                AddLine(_doc.Linhas[i].Tipo);
                LoadLinha(Rows[Rows.Count - 1], _doc.Linhas[i], _doc);
                RefreshPermissoes(Rows[Rows.Count - 1], _doc.Linhas[i].Tipo);
            }
            Invalidate();
            Refresh();
            // Leaves IsLoading false even when SetDoc set it, which SetDoc relies on for the empty
            // line it may add next.
            IsLoading = false;
        }

        /// <summary>
        /// recebe a row da grid e a linha do documento
        /// coloca os dados da linha na row
        /// </summary>
        /// <param name="row"></param>
        /// <param name="linha"></param>
        private void LoadLinha(DataGridViewRow row, DocumentoLinha linha, Documento doc)
        {
            // A null line leaves the row and its Tag untouched.
            if (linha == null) return;
            if (CalteviaApplication.SIGE.Params.Contabilidade.SerieImpressaoSemIva != null 
                && CalteviaApplication.SIGE.Params.Contabilidade.SerieImpressaoSemIva.ID == doc.refTipoDocumentoSerie)
            {
                switch (linha.Tipo)
                {
                    case DocumentoLinhaTipos.Normal:
                        row.SetValues(linha.Referencia, linha.Descricao, linha.Quant, linha.PrecoUnitario, linha.IvaTaxa100AsStr, linha.DescontoTaxa100, linha.TotalSemIva);
                        if (linha.Produto != null)
                        {
                            // The designation can be edited only for products with NomeLivre. In
                            // this branch the quantity is also locked unless the product has
                            // PrecoVariavel.
                            row.Cells[GridColumns.Descricao].ReadOnly = !linha.Produto.NomeLivre;
                            row.Cells[GridColumns.Quantidade].ReadOnly = !linha.Produto.PrecoVariavel;                            
                        }
                        break;
                    case DocumentoLinhaTipos.ValorFinanceiro:
                    case DocumentoLinhaTipos.DescontoFinanceiro:
                    case DocumentoLinhaTipos.SubTotal:
                        // Value, discount and subtotal lines show quantity 1 and no reference, VAT
                        // or discount.
                        row.SetValues("", linha.Descricao, 1, linha.PrecoUnitario,"","", linha.TotalSemIva);
                        break;
                    case DocumentoLinhaTipos.Texto:
                    case DocumentoLinhaTipos.RetencaoFonte:
                        // Text and withholding lines fill only the first five cells; the discount
                        // and total cells keep whatever they held.
                        row.SetValues("", linha.Descricao, "", linha.PrecoUnitario,"");
                        break;
                }
            }
            else
            {
                switch (linha.Tipo)
                {
                    case DocumentoLinhaTipos.Normal:
                        row.SetValues(linha.Referencia, linha.Descricao, linha.Quant, linha.PrecoUnitario, linha.IvaTaxa100AsStr, linha.DescontoTaxa100, linha.TotalComIva);
                        if (linha.Produto != null)
                            row.Cells[GridColumns.Descricao].ReadOnly = !linha.Produto.NomeLivre;
                        break;
                    case DocumentoLinhaTipos.ValorFinanceiro:
                    case DocumentoLinhaTipos.DescontoFinanceiro:
                    case DocumentoLinhaTipos.SubTotal:
                        row.SetValues("", linha.Descricao, 1, linha.PrecoUnitario, "", "", linha.TotalComIva);
                        break;
                    case DocumentoLinhaTipos.Texto:
                    case DocumentoLinhaTipos.RetencaoFonte:
                        row.SetValues("", linha.Descricao, "", linha.PrecoUnitario, "");
                        break;
                }
            }
            // Tag is set last; every other method finds the row's line through it.
            row.Tag = linha;
        }

        #endregion

        #region Metodos utilitarios
        private DocumentoLinha GetCurrentDocLine()
        {
            // Null when no row is current; callers check before using it.
            if (CurrentRow == null) return null;
            return (DocumentoLinha)CurrentRow.Tag;
        }

        private DocumentoLinha GetLastDocLine()
        {
            // Assumes at least one row, and that the last row is tagged.
            return (DocumentoLinha)Rows[Rows.Count - 1].Tag;
        }

        /// <summary>
        /// atualiza as readOnly das colunas da linha
        /// </summary>
        /// <param name="linha">a linha a atualizar</param>
        /// <param name="tipo">os dados da linha</param>
        private void RefreshPermissoes(DataGridViewRow linha, DocumentoLinhaTipos tipo)
        {
            DocumentoLinha FactLinha = linha.Tag as DocumentoLinha;

            Boolean ApenasQuantidade = this.ApenasQuantidade(FactLinha);
            Boolean PrecoFixo = false;
            if (FactLinha.Produto != null && FactLinha.Produto.PrecoVariavel == false) PrecoFixo = true;
            
            switch (tipo)
            {
                case DocumentoLinhaTipos.Normal:
                    linha.Cells[GridColumns.Referencia].ReadOnly = ApenasQuantidade;
                    linha.Cells[GridColumns.Descricao].ReadOnly = ApenasQuantidade;
                    // Meal products (IsRefeicao) have a fixed quantity; other products have an
                    // editable quantity even on locked lines.
                    linha.Cells[GridColumns.Quantidade].ReadOnly = IsRefeicao(FactLinha);
                    linha.Cells[GridColumns.PrecoUnitario].ReadOnly = ApenasQuantidade || PrecoFixo;
                    linha.Cells[GridColumns.Desconto].ReadOnly = ApenasQuantidade;
                    linha.Cells[GridColumns.PrecoTotal].ReadOnly = true;
                    break;
                case DocumentoLinhaTipos.Texto:
                    linha.Cells[GridColumns.Referencia].ReadOnly = true;
                    linha.Cells[GridColumns.Descricao].ReadOnly = ApenasQuantidade;
                    linha.Cells[GridColumns.Quantidade].ReadOnly = true;
                    linha.Cells[GridColumns.PrecoUnitario].ReadOnly = true;
                    linha.Cells[GridColumns.PrecoTotal].ReadOnly = true;
                    linha.Cells[GridColumns.Desconto].ReadOnly = true;
                    break;
                case DocumentoLinhaTipos.ValorFinanceiro:
                case DocumentoLinhaTipos.DescontoFinanceiro:
                case DocumentoLinhaTipos.SubTotal:
                    linha.Cells[GridColumns.Referencia].ReadOnly = true;
                    linha.Cells[GridColumns.Descricao].ReadOnly = ApenasQuantidade;
                    linha.Cells[GridColumns.Quantidade].ReadOnly = true;
                    linha.Cells[GridColumns.PrecoUnitario].ReadOnly = ApenasQuantidade;
                    linha.Cells[GridColumns.PrecoTotal].ReadOnly = true;
                    linha.Cells[GridColumns.Desconto].ReadOnly = true;
                    break;
            }
            // VAT is locked for every type, including types outside the switch such as
            // RetencaoFonte, which otherwise keep the flags SetLineType gave them.
            linha.Cells[GridColumns.IVA].ReadOnly = true;
        }

        /// <summary>
        /// muda o tipo de uma linha
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="tipo"></param>
        private void SetLineType(DataGridViewRow linha, DocumentoLinhaTipos tipo)
        {
            DocumentoLinha dl = null;
            if (linha.Tag != null)
            {
                dl = linha.Tag as DocumentoLinha;
                dl.Tipo = tipo;
                dl.Documento = _doc;
            }
            switch (tipo)
            {
                case DocumentoLinhaTipos.Normal:
                    linha.Cells[GridColumns.Referencia].ReadOnly = false;
                    linha.Cells[GridColumns.Descricao].ReadOnly = false;
                    // IsRefeicao(null) is false, so an untagged row gets an editable quantity.
                    linha.Cells[GridColumns.Quantidade].ReadOnly = IsRefeicao(dl);
                    linha.Cells[GridColumns.PrecoUnitario].ReadOnly = false;
                    linha.Cells[GridColumns.Desconto].ReadOnly = false;
                    linha.Cells[GridColumns.PrecoTotal].ReadOnly = true;
                    break;
                case DocumentoLinhaTipos.Texto:
                case DocumentoLinhaTipos.RetencaoFonte:
                    linha.Cells[GridColumns.Referencia].ReadOnly = true;
                    linha.Cells[GridColumns.Referencia].Value = "";
                    linha.Cells[GridColumns.Descricao].ReadOnly = false;
                    linha.Cells[GridColumns.Quantidade].ReadOnly = true;
                    linha.Cells[GridColumns.Quantidade].Value = "";
                    linha.Cells[GridColumns.PrecoUnitario].ReadOnly = true;
                    linha.Cells[GridColumns.PrecoUnitario].Value = "";
                    linha.Cells[GridColumns.PrecoTotal].ReadOnly = true;
                    linha.Cells[GridColumns.PrecoTotal].Value = "";
                    linha.Cells[GridColumns.Desconto].ReadOnly = true;
                    linha.Cells[GridColumns.Desconto].Value = "";
                    // Dropping the product means a text or withholding line no longer carries the
                    // product of the row it was converted from.
                    if (dl != null) dl.Produto = null;
                    break;
                case DocumentoLinhaTipos.ValorFinanceiro:
                case DocumentoLinhaTipos.SubTotal:
                case DocumentoLinhaTipos.DescontoFinanceiro:
                    linha.Cells[GridColumns.Referencia].ReadOnly = true;
                    linha.Cells[GridColumns.Referencia].Value = "";
                    linha.Cells[GridColumns.Descricao].ReadOnly = false;
                    linha.Cells[GridColumns.Quantidade].ReadOnly = true;
                    // Written as the text "1", which ValidaLinhaValor parses back to 1.
                    linha.Cells[GridColumns.Quantidade].Value = "1";
                    linha.Cells[GridColumns.PrecoUnitario].ReadOnly = false;
                    linha.Cells[GridColumns.PrecoTotal].ReadOnly = true;
                    linha.Cells[GridColumns.Desconto].ReadOnly = true;
                    linha.Cells[GridColumns.Desconto].Value = "";
                    // The unit price is kept and left editable; it is the amount of a value,
                    // subtotal or discount line.
                    if (dl != null) dl.Produto = null;
                    break;
            }
            linha.Cells[GridColumns.IVA].ReadOnly = true;
        }

        /// <summary>
        /// Verifica se o produto da linha corresponde a uma refeicao
        /// </summary>
        /// <param name="DocLinha"></param>
        /// <returns></returns>
        private bool IsRefeicao(DocumentoLinha DocLinha)
        {
            // True only for a product of type SocialRefeicao; a missing line or product gives
            // false.
            if (DocLinha == null) return false;
            if (DocLinha.Produto == null) return false;
            if (DocLinha.Produto.Tipo == ProdutoTipos.SocialRefeicao) return true;
            return false;
        }

        private bool NeedANewRow()
        {
            
            DocumentoLinha DocLinha = GetLastDocLine();
            // True with a single row, or when the last row is not empty by LinhaVazia. DoCommit
            // then moves to the last row; otherwise it stays on the committed row.
            if (Rows.Count == 1) return true;
            else return !LinhaVazia(Rows[RowCount - 1]);
        }

        #endregion

        /// <summary>
        /// Used by InsertDebitoLine to append a row that gets the debit line.
        /// </summary>
        public void AddDefaultLineType()
        {
            AddLine(GetDefaultLineType());
        }

        public void AddLineDesconto()
        {
            AddLine(DocumentoLinhaTipos.DescontoFinanceiro);
        }

        public DocumentoLinhaTipos GetDefaultLineType()
        {
            // Reads the type from _doc.TipoDocumento, so _doc must be set.
            return GetDefaultLineType(_doc.TipoDocumento.Tipo);
        }

        /// <summary>
        /// Retorna o tipo de linha a ser inserido numa grid consoante o tipo de documento da mesma
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public static DocumentoLinhaTipos GetDefaultLineType(TiposDocumento tipo)
        {
            switch (tipo)
            {
                case TiposDocumento.OrcamentoCliente:
                case TiposDocumento.FacturaProForma:
                case TiposDocumento.CreditoCliente:
                case TiposDocumento.FacturacaoTalaoAviso:
                case TiposDocumento.FacturacaoVendaDinheiro:
                    return DocumentoLinhaTipos.Normal;
                case TiposDocumento.ReciboAdiantamento:
                case TiposDocumento.FacturacaoNotaCredito:
                case TiposDocumento.FacturacaoFatura:
                case TiposDocumento.FacturacaoNotaDebito:
                case TiposDocumento.FacturacaoAdiantamento:
                case TiposDocumento.ReciboCliente:
                case TiposDocumento.FacturaRecibo:
                case TiposDocumento.ReciboFornecedor:
                    return DocumentoLinhaTipos.ValorFinanceiro;
                case TiposDocumento.FacturacaoAutoMedicao:
                    return DocumentoLinhaTipos.Obras;
                default: return DocumentoLinhaTipos.Normal;
            }
        }

        #region metodos de grid de validação

        /// <summary>
        /// recebe linha e row e valida
        /// se for uma linha nova (verifica campos vazios)
        /// acrescenta informação necessária na a linha
        /// </summary>
        /// <param name="FactLinha"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private Boolean ValidaLinhaNormal(DocumentoLinha FactLinha, DataGridViewRow row)
        {
            decimal tempdecimal = new Decimal();
            double tempDB;

            Boolean ApenasQuantidade = this.ApenasQuantidade(FactLinha);

            if (!ApenasQuantidade && (row.Cells[GridColumns.Referencia].Value == null || row.Cells[GridColumns.Referencia].Value.ToString() == ""))
            {
                // The editor's pending text is copied into the cell so it is not lost when GoToCol
                // ends the edit.
                row.Cells[GridColumns.Referencia].Value = row.Cells[GridColumns.Referencia].EditedFormattedValue;
                FactLinha.Produto = null;
                GoToCol(GridColumns.Referencia);
                return false;
            }
            else
            {
                if (!ApenasQuantidade)
                {
                    // A code not found in the product list, or unsellable on a sales document,
                    // detaches the product and fails.
                    Produto p = GetProdutosFromRef(row.Cells[GridColumns.Referencia].Value.ToString());
                    if (p == null)
                    {
                        FactLinha.Produto = null;
                        GoToCol(GridColumns.Referencia);
                        return false;
                    }
                    // The product is replaced only when its ID differs, so re-entering the same
                    // code keeps the line's current Produto.
                    if (FactLinha.refProduto != p.ProdutoID) FactLinha.Produto = p;
                    if (row.Cells[GridColumns.PrecoUnitario].Value == null || row.Cells[GridColumns.PrecoUnitario].Value.ToString() == "")
                    {
                        // An empty unit price takes the product's base price, and the VAT cell
                        // takes its rate; a product without VAT shows "0".
                        row.Cells[GridColumns.PrecoUnitario].Value = p.PrecoBase;
                        //atualiza o IVA/Taxa (um produto sem IVA fica a 0, como na linha)
                        row.Cells[GridColumns.IVA].Value = p.Iva == null ? "0" : p.Iva.Taxa100Str;
                        tempdecimal = p.PrecoBase;
                    }
                    else
                    {
                        // On a parse failure TryParse sets tempdecimal to 0, so the line's price
                        // becomes 0.
                        Decimal.TryParse(row.Cells[GridColumns.PrecoUnitario].Value.ToString(), out tempdecimal);
                    }
                    FactLinha.PrecoUnitario = tempdecimal;
                }
                //quantidade
                if (row.Cells[GridColumns.Quantidade].Value == null || row.Cells[GridColumns.Quantidade].Value.ToString() == "")
                {
                    GoToCol(GridColumns.Quantidade); return false;
                }
                else { if (Double.TryParse(row.Cells[GridColumns.Quantidade].Value.ToString(), out tempDB)) { FactLinha.Quant = tempDB; } else { FactLinha.Quant = 0; GoToCol(GridColumns.Quantidade); return false; } }

                tempDB = 0;
                ((CalteviaDataGridViewCellAutoComplete)row.Cells[GridColumns.Descricao]).ShowAutoComplete = false;
                // A null designation fails without moving the cursor, while an empty string
                // passes.
                if (row.Cells[GridColumns.Descricao].Value == null) { return false; }
                FactLinha.Descricao = row.Cells[GridColumns.Descricao].Value.ToString();

                //desconto
                if (!ApenasQuantidade)
                {
                    if (row.Cells[GridColumns.Desconto].Value != null && Double.TryParse(row.Cells[GridColumns.Desconto].Value.ToString(), out tempDB))
                    {
                        // Only values above 100 are rejected; "120" clears the cell and fails.
                        if (tempDB > 100)
                        {
                            GoToCol(GridColumns.Desconto);
                            row.Cells[GridColumns.Desconto].Value = null;
                            return false;
                        }
                        // Stored as a fraction: a typed 12.5 becomes 0.125.
                        FactLinha.DescontoTaxa = tempDB / 100;
                    }
                    else
                    {
                        // A missing or unparsable discount is not an error. The rate becomes 0 and
                        // the cursor moves to the discount cell, but the method still returns
                        // true.
                        FactLinha.DescontoTaxa = 0; tempDB = 0; GoToCol(GridColumns.Desconto);
                    }
                }
                // Same series test as LoadLinha, so the total cell matches what loading shows.
                if (CalteviaApplication.SIGE.Params.Contabilidade.SerieImpressaoSemIva != null && CalteviaApplication.SIGE.Params.Contabilidade.SerieImpressaoSemIva.ID == FactLinha.Documento.refTipoDocumentoSerie)
                    row.Cells[GridColumns.PrecoTotal].Value = FactLinha.Total1SemIva;
                else
                    row.Cells[GridColumns.PrecoTotal].Value = FactLinha.Total1ComIva;
                // With exactly one dependent on the third party, the line is assigned to that
                // dependent.
                if (_doc.Terceiro != null && _doc.Terceiro.Dependentes.Count == 1) 
                    FactLinha.refUtilizador = _doc.Terceiro.Dependentes[0].ID;

                return true;
            }
        }

        /// <summary>
        /// recebe linha e row e valida
        /// se for uma linha nova (verifica campos vazios)
        /// acrescenta informação necessária na a linha
        /// </summary>
        /// <param name="FactLinha"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private Boolean ValidaLinhaValor(DocumentoLinha FactLinha, DataGridViewRow row)
        {
            Double tempDB;
            Boolean ApenasQuantidade = this.ApenasQuantidade(FactLinha);

            if (ApenasQuantidade) return true;

            // SetLineType writes "1" into the quantity of these types, so it normally parses to 1.
            if (row.Cells[GridColumns.Quantidade].Value == null) FactLinha.Quant = 0;
            else if (Double.TryParse(row.Cells[GridColumns.Quantidade].Value.ToString(), out tempDB)) { FactLinha.Quant = tempDB; }
            else { FactLinha.Quant = 0; return false; }
            if (row.Cells[GridColumns.Descricao].Value == null || row.Cells[GridColumns.Descricao].Value.ToString() == "")
            {
                return false;
            }
            
            FactLinha.Descricao = row.Cells[GridColumns.Descricao].Value.ToString();
            decimal tempDecimal;

            if (row.Cells[GridColumns.PrecoUnitario].Value != null
            && Decimal.TryParse(row.Cells[GridColumns.PrecoUnitario].Value.ToString(), out tempDecimal))
            {
                if (tempDecimal != 0)
                {
                    FactLinha.PrecoUnitario = tempDecimal;
                    row.Cells[GridColumns.PrecoTotal].Value = FactLinha.Total1ComIva;
                    return true;
                }
            }
            GoToCol(GridColumns.PrecoUnitario);
            return false;
        }

        /// <summary>
        /// recebe linha e row e valida
        /// se for uma linha nova (verifica campos vazios)
        /// acrescenta informação necessária na a linha
        /// </summary>
        /// <param name="FactLinha"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private Boolean ValidaLinhaTexto(DocumentoLinha FactLinha, DataGridViewRow row)
        {
            Boolean ApenasQuantidade = this.ApenasQuantidade(FactLinha);

            if (ApenasQuantidade) return true;

            if (row.Cells[GridColumns.Descricao].Value != null && row.Cells[GridColumns.Descricao].Value.ToString() != "")
            {
                FactLinha.Descricao = row.Cells[GridColumns.Descricao].Value.ToString();
                return true;
            }
            return false;
        }

        #endregion

        #region Métodos de validação das linhas

        /// <summary>
        /// When _doc.Linhas and Rows have the same count, list index and row index are taken to
        /// match. The row's Tag is written into that slot and validated in place of FactLinha. For
        /// example, with three rows and three lines, row 2's Tag replaces Linhas[2].
        /// </summary>
        private Boolean CommitLinha(DocumentoLinha FactLinha, DataGridViewRow row)
        {
            if (_doc == null) return false;
            Boolean res = false;
            
            if (_doc.Linhas.Count == Rows.Count)
            {
                _doc.Linhas[row.Index] = (DocumentoLinha)row.Tag;
                FactLinha = (DocumentoLinha)row.Tag;
            }
            // Keeps the cell writes done during validation from raising OnRowPressEnter again.
            IsAutomatic = true;
            // Pushes any open editor's text into its cell before the validators read the values.
            this.EndEdit();
            // RetencaoFonte and Obras lines have no case, so res stays false for them.
            switch (FactLinha.Tipo)
            {
                case DocumentoLinhaTipos.Normal:
                    res = ValidaLinhaNormal(FactLinha, row );
                    break;
                case DocumentoLinhaTipos.ValorFinanceiro:
                case DocumentoLinhaTipos.SubTotal:
                case DocumentoLinhaTipos.DescontoFinanceiro:
                    res = ValidaLinhaValor(FactLinha, row );
                    break;
                case DocumentoLinhaTipos.Texto:
                    res = ValidaLinhaTexto(FactLinha, row );
                    break;
            }

            // Reapplies the type's cell flags after validation. This reopens cells that
            // RefreshPermissoes may have locked and blanks the numeric cells of text lines;
            // DoCommit then relocks fixed prices.
            SetLineType(row, FactLinha.Tipo);
            IsAutomatic = false;
            // Totals are refreshed whether or not validation passed.
            RefreshTotais();
            Valida = res;
            return res;
        }

        /// <summary>
        /// Verifica se a linha nao tem valores validos preenchidos
        /// </summary>
        /// <param name="dataGridViewRow"></param>
        /// <returns></returns>
        private Boolean LinhaVazia(DataGridViewRow dataGridViewRow)
        {
            DocumentoLinha t = (DocumentoLinha)dataGridViewRow.Tag;
            // Types without a case, such as RetencaoFonte and Obras, never count as empty.
            switch (t.Tipo)
            {
                case DocumentoLinhaTipos.Normal:
                    // A product line counts as empty when none of its cells before the discount is
                    // filled, or when no product is attached. A fully typed row with an unknown
                    // reference is therefore empty.
                    return !(CellValid(dataGridViewRow.Cells[GridColumns.Referencia]) || CellValid(dataGridViewRow.Cells[GridColumns.Descricao]) ||
                        CellValid(dataGridViewRow.Cells[GridColumns.Quantidade]) || CellValid(dataGridViewRow.Cells[GridColumns.PrecoUnitario]) || CellValid(dataGridViewRow.Cells[GridColumns.IVA]))
                        || t.Produto == null;
                case DocumentoLinhaTipos.Texto:
                    return !CellValid(dataGridViewRow.Cells[GridColumns.Descricao]);
                case DocumentoLinhaTipos.ValorFinanceiro:
                case DocumentoLinhaTipos.SubTotal:
                case DocumentoLinhaTipos.DescontoFinanceiro:
                    // A value line counts as empty only when both its designation and its unit
                    // price are missing; one of them is enough to keep it.
                    return !CellValid(dataGridViewRow.Cells[GridColumns.Descricao]) && !CellValid(dataGridViewRow.Cells[GridColumns.PrecoUnitario]);
            }
            return false;
        }

        /// <summary>
        /// remove todas as linhas vazias , não guardadas
        /// </summary>
        private void RemoveInvalidLines()
        {
            DataGridViewRow[] linhasInvalidas = GetInvalidLines();
            for (int i = 0; i < linhasInvalidas.Length; i++)
            {
                // The line is removed while its row is still in the grid; once a row is removed,
                // its Index becomes -1. Later rows' Index values already reflect the earlier
                // removals.
                _doc.Linhas.RemoveAt(linhasInvalidas[i].Index);
                Rows.RemoveAt(linhasInvalidas[i].Index);
            }
        }

        /// <summary>
        /// retorna um array de linhas vazias
        /// </summary>
        /// <returns>linhas nao validas</returns>
        private DataGridViewRow[] GetInvalidLines()
        {
            List<DataGridViewRow> temp = new List<DataGridViewRow>();
            for (int i = 0; i < Rows.Count; i++)
            {
                if (LinhaVazia(Rows[i]))
                {
                    temp.Add(Rows[i]);
                }
            }
            return temp.ToArray();
        }

        #endregion

        #region Auto Complete
        /// <summary>
        /// Loads every product on each call and finds the code's position with IndexByCodigo, where
        /// -1 means not found.
        /// </summary>
        private Produto GetProdutosFromRef(string refs)
        {
            ProdutoList l = new ProdutoList(Sige3AppBase.Database);
            l.SelectAll();

            int i = l.IndexByCodigo( refs );

            switch (_doc.TipoDocumentoTipo)
            {
                case TiposDocumento.FacturacaoPOS:
                case TiposDocumento.GuiaRemessa:
                case TiposDocumento.FacturaProForma:
                case TiposDocumento.FacturacaoTalaoAviso:
                case TiposDocumento.GuiaTransporte:
                case TiposDocumento.FacturacaoAcompanhamentoObras:
                case TiposDocumento.FacturacaoAdiantamento:
                case TiposDocumento.EncomendaCliente:
                case TiposDocumento.FacturaRecibo:
                case TiposDocumento.CreditoCliente:
                case TiposDocumento.OrcamentoCliente:
                case TiposDocumento.FacturacaoVendaDinheiro:
                case TiposDocumento.FacturaSimplificada:
                    // On these sales documents a product that cannot be sold (PodeVender false) is
                    // treated as not found; other document types accept any product with the code.
                    if (i == -1) return null;
                    if (l[i].PodeVender)
                        return (i == -1 ? null : l[i]);
                    else
                        return null;
                default:
                    return (i == -1 ? null : l[i]);
            }
        }

        /// <summary>
        /// Rebuilds both maps from the parallel lists, so SetGridAutoComplete must run first. When
        /// two products share a description, RefName keeps the code that comes first. An exception
        /// on an entry skips only that entry.
        /// </summary>
        private void InitDictionary()
        {
            RefName.Clear();
            ProdName.Clear();
            for (int i = 0; i < lstProd.Count; i++)
            {
                try
                {
                    if (!RefName.ContainsKey(lstProd[i])) RefName.Add(lstProd[i], lstRef[i]);
                    if (!ProdName.ContainsKey(lstRef[i])) ProdName.Add(lstRef[i], lstProd[i]);
                }
                catch { }
            }
        }

        #endregion

        /// <summary>
        /// Inicializa as caracteristicas visuais da grid
        /// </summary>
        private void InitMe()
        {
            // The lists and dictionaries are static, built on the first construction and rebuilt
            // by SetDoc. Every grid shares them.
            if (RefName == null)
            {
                // Both maps ignore case, so "ab1" and "AB1" find the same product.
                RefName = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                ProdName = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                // In the designer the maps stay empty and no product list is read.
                if (!CalteviaEnv.InDesignMode)
                {
                    SetGridAutoComplete();
                    InitDictionary();
                }
            }

            // The positions matter: ItemClicked dispatches by index (0 product, 1 value, 2 text, 3
            // discount, 4 delete) and CellMouseDown hides items by index.
            contextMenuStrip1.Items.Add("Converter para linha produto");
            contextMenuStrip1.Items.Add("Converter linha valor");
            contextMenuStrip1.Items.Add("Converter linha texto");
            contextMenuStrip1.Items.Add("Converter linha de desconto financeiro");
            contextMenuStrip1.Items.Add("Apagar linha");

            contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip1_ItemClicked);

            // Cell code indexes columns by position: 0 is the reference and 1 the designation,
            // which the begin-edit, end-edit and value-change handlers use as literals.
            SetColumns();

            ShowRowErrors = true;

            CellEndEdit += new DataGridViewCellEventHandler(GridDocumento_CellEndEdit);
            CellBeginEdit += new DataGridViewCellCancelEventHandler(GridDocumento_CellBeginEdit);
            DataError += new DataGridViewDataErrorEventHandler(GridDocumento_DataError);
            CellMouseDown += new DataGridViewCellMouseEventHandler(GridDocumento_CellMouseDown);
            CellValueChanged += new DataGridViewCellEventHandler(GridDocumento_CellValueChanged);
            this.CellEnter += new DataGridViewCellEventHandler(GridDocumento_CellEnter);
            this.RowsAdded += new DataGridViewRowsAddedEventHandler(OnRowsAdded);
            // The grid subscribes to its own event, so every raise of OnRowPressEnter commits the
            // row through DoCommit.
            this.OnRowPressEnter += new OnRowPressEnterDelegate(gridDocumento1_OnRowPressEnter);
            this.CellDoubleClick += new DataGridViewCellEventHandler(GridDocumento_CellDoubleClick);
            // A single selected, full-row selection is what the Delete key handling expects, since
            // it acts only when exactly one row is selected.
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GoToCol(0, 0);
        }

        /// <summary>
        /// Ends any open edit so its value reaches the cell, then moves within the current row and
        /// opens the editor only if the column changes. SetCurrentCellAddressCore is called with
        /// validation off, so the cell being left is not validated. Needs a current row.
        /// </summary>
        private void GoToCol(int ColIndex)
        {
            EndEdit();
            if (ColIndex == -1 ) return;
            if (CurrentCell == null || CurrentCell.ColumnIndex != ColIndex)
            {
                SetCurrentCellAddressCore(ColIndex, CurrentRow.Index, false, false, false);
                BeginEdit(true);
            }
        }

        /// <summary>
        /// Same as the one-argument form, for any row; it returns after ending the edit when either
        /// index is -1.
        /// </summary>
        private void GoToCol(int RowIndex, int ColIndex)
        {
            EndEdit();
            if (ColIndex == -1 || RowIndex == -1) return;
            if (CurrentCell == null || CurrentCell.ColumnIndex != ColIndex || CurrentCell.RowIndex != RowIndex)
            {
                SetCurrentCellAddressCore(ColIndex, RowIndex, false, false, false);
                BeginEdit(true);
            }
        }

        /// <summary>
        /// Actualiza os totais dos impressos
        /// </summary>
        private void RefreshTotais()
        {
            // Lets the document's listeners recompute totals; _doc must be set.
            _doc.RaiseOnTotaisChanged();
        }

        /// <summary>
        /// Ativa auto Complete na linha atual
        /// </summary>
        /// <param name="show"></param>
        private void AutoComplete(Boolean show)
        {
            ((CalteviaDataGridViewCellAutoComplete)CurrentRow.Cells[GridColumns.Descricao]).ShowAutoComplete = show;
        }

        /// <summary>
        /// Conversions retype the current row only, which CellMouseDown makes the right-clicked
        /// row. They do not commit the line or refresh totals until the next commit.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int i = contextMenuStrip1.Items.IndexOf(e.ClickedItem);

            switch (i)
            {
                case 0:
                    SetLineType(CurrentRow, DocumentoLinhaTipos.Normal);
                    break;
                case 1:
                    SetLineType(CurrentRow, DocumentoLinhaTipos.ValorFinanceiro);
                    break;

                case 2:
                    SetLineType(CurrentRow, DocumentoLinhaTipos.Texto);
                    break;

                case 3:
                    SetLineType(CurrentRow, DocumentoLinhaTipos.DescontoFinanceiro);
                    break;
                case 4:
                    // Goes through DeleteSelected, so the line leaves _doc.Linhas along with its
                    // row.
                    this.DeleteSelected();
                    break;
            }
        }

        private void GridDocumento_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Under Mono an empty number cell, or one left with its formatted text ("05,00%",
            // "2,00 €") unchanged, does not parse: reopening it would fail again without end, so
            // that edit is dropped instead.
            if (EditingControl != null && (EditingControl.Text == "" || EditingControl.Text == Convert.ToString(CurrentCell.FormattedValue))) { CancelEdit(); return; }
            // For other conversion errors the editor is reopened on the offending cell.
            GoToCol(e.RowIndex, e.ColumnIndex);
        }
        /// <summary>
        /// adicionado nova linha
        /// </summary>
        private void OnRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!IsLoading)
            {
                DocumentoLinha DocLinha = new DocumentoLinha(Sige3AppBase.Database);
                DocLinha.Documento = _doc;
                DocLinha.Tipo = GetDefaultLineType();
                _doc.Linhas.Add(DocLinha);

                Rows[e.RowIndex].Tag = DocLinha;
                SetLineType(Rows[e.RowIndex], GetDefaultLineType());

                DocLinha.Ordem = Rows.Count;
                GoToCol(e.RowIndex, 0);
            }
        }

        /// <summary>
        /// Verifica se apenas é possivel alterar a quantidade
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        private Boolean ApenasQuantidade(DocumentoLinha l)
        {
            if (CalteviaApplication.SIGE.Facturacao.Params.PermiteAlterarLinhas) return false;
            Boolean apenasquantidade = false;
            if (_doc.TipoDocumentoTipo == TiposDocumento.FacturacaoRecibo || _doc.TipoDocumentoTipo == TiposDocumento.DebitoCliente) //Verifica se é uma linha que que ja existia, pq se é nova, tem sempre permissao
            {
                if (l != null && l.ID > 0 && _doc.Linhas.IndexOfID(l.ID) != -1) apenasquantidade = true;
            }
            return apenasquantidade;
        }

        /// <summary>
        /// Runs only when a handler is attached. The handler edits the current line; on true the
        /// line is loaded into the row and committed, OnRowPressEnter commits it again through
        /// DoCommit, and OnLineEditionNeededEND follows. Withholding and debit lines may be added
        /// after that.
        /// </summary>
        private void GridDocumento_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (OnLineEditionNeeded != null)
            {
                IsAutomatic = true;
                DocumentoLinha DocLinha = GetCurrentDocLine();

                // A locked line opens no editor, and the flag is cleared on the way out.
                if (ApenasQuantidade(DocLinha)) { IsAutomatic = false; return; }
                
                // The handler may hand back a different line object; LoadLinha makes it the row's
                // Tag.
                if (OnLineEditionNeeded(ref DocLinha))
                {
                    LoadLinha(CurrentRow, DocLinha, DocLinha.Documento);
                    EndEdit();
                    CommitLinha(DocLinha, CurrentRow);
                    OnRowPressEnter(CurrentRow);
                    if (OnLineEditionNeededEND != null)
                    {
                        OnLineEditionNeededEND(ref DocLinha);
                    }
                    // The origin document is the one the line refers to through RecRefDocumento.
                    Documento DocOrigem = Documento.GetByID(Sige3AppBase.Database, DocLinha.RecRefDocumento);
                    // For an invoice whose origin document carries a withholding amount, a
                    // RetencaoFonte line for the third party's retention is appended, once per
                    // document. The grid is rebuilt so that the line gets a row.
                    if (_doc.TipoDocumentoTipo == TiposDocumento.FacturacaoFatura && DocOrigem != null &&  DocOrigem.ValorRetencao() != 0
                        && !_doc.Linhas.Exists(l => l.Tipo == DocumentoLinhaTipos.RetencaoFonte))
                    {
                        var entRetencao = RetencaoFonte.GetByID(_doc.Terceiro.refRetencaoFonte);
                        if (entRetencao != null)
                        {
                            var Linha = new DocumentoLinha(Sige3AppBase.Database);
                            Linha.refRetencaoFonte = _doc.Terceiro.refRetencaoFonte;
                            Linha.Tipo = DocumentoLinhaTipos.RetencaoFonte;
                            Linha.Descricao = entRetencao.Nome;
                            Linha.Quant = 1;
                            _doc.Linhas.Add(Linha);
                            // The full rebuild gives the new withholding line its own row and tag.
                            LoadDocLines(_doc);
                        }
                    }
                    if (DocLinha.LinhaDebito != null)
                    {
                        // The debit line gets its own row and is committed there.
                        InsertDebitoLine(DocLinha.LinhaDebito);
                        LoadLinha(CurrentRow, DocLinha.LinhaDebito, DocLinha.Documento);
                    }
                }
                // Cleared on every path that reached the handler, whether or not it returned true.
                IsAutomatic = false;
            }
        }

        /// <summary>
        /// AddDefaultLineType makes OnRowsAdded append its own new line, and the Tag is then
        /// replaced by linhaDebito. When the counts match, CommitLinha (through DoCommit) then
        /// writes linhaDebito into _doc.Linhas at the row's index, in place of that new line.
        /// </summary>
        private void InsertDebitoLine(DocumentoLinha linhaDebito)
        {
            AddDefaultLineType();
            DataGridViewRow row = Rows[Rows.Count - 1];
            row.Tag = linhaDebito;
            row.Cells[GridColumns.Descricao].Value = linhaDebito.Descricao;
            row.Cells[GridColumns.PrecoUnitario].Value = linhaDebito.PrecoUnitario;
            DoCommit(row);
        }

        /// <summary>
        /// Entering a cell opens its editor at once, and designation suggestions are enabled only
        /// on product lines.
        /// </summary>
        private void GridDocumento_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ( IsLoading ) return;
            BeginEdit(true);
            DocumentoLinha DocLinha = GetCurrentDocLine();
            if (DocLinha != null) AutoComplete(DocLinha.Tipo == DocumentoLinhaTipos.Normal);
        }

        /// <summary>
        /// A read-only grid offers no menu; the setter passes the value through.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                if (ReadOnly) return null;
                return base.ContextMenu;
            }
            set
            {
                base.ContextMenu = value;
            }
        }

        /// <summary>
        /// Same rule for the strip menu, which InitializeComponent assigns to this property.
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                if (ReadOnly) return null;
                return base.ContextMenuStrip;
            }
            set
            {
                base.ContextMenuStrip = value;
            }
        }

        /// <summary>
        /// A right-click makes the clicked cell current and selects its row, so the menu acts on
        /// that row. The conversion to the row's own type is hidden, and the document type then
        /// hides the value item (warranty and construction tracking) or the discount item (types
        /// outside the sales list).
        /// </summary>
        private void GridDocumento_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex != -1)
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                    CurrentCell = Rows[e.RowIndex].Cells[e.ColumnIndex];
                Rows[e.RowIndex].Selected = true;
                if (Rows[e.RowIndex].Tag is DocumentoLinha)
                {
                    DocumentoLinha d = (DocumentoLinha)Rows[e.RowIndex].Tag;
                    switch (d.Tipo)
                    {
                        case DocumentoLinhaTipos.Normal:
                            contextMenuStrip1.Items[0].Visible = false;
                            contextMenuStrip1.Items[1].Visible = true;
                            contextMenuStrip1.Items[2].Visible = true;
                            break;
                        case DocumentoLinhaTipos.ValorFinanceiro:
                        case DocumentoLinhaTipos.DescontoFinanceiro:
                            contextMenuStrip1.Items[0].Visible = true;
                            contextMenuStrip1.Items[1].Visible = false;
                            contextMenuStrip1.Items[2].Visible = true;
                            break;

                        case DocumentoLinhaTipos.Texto:
                            contextMenuStrip1.Items[0].Visible = true;
                            contextMenuStrip1.Items[1].Visible = true;
                            contextMenuStrip1.Items[2].Visible = false;
                            break;
                    }

                    Documento dPopup = d.Documento;
                    if (dPopup != null)
                    {
                        switch (dPopup.TipoDocumentoTipo)
                        {
                            case TiposDocumento.FacturacaoPOS:
                            case TiposDocumento.FacturaProForma:
                            case TiposDocumento.FacturacaoTalaoAviso:
                            case TiposDocumento.CreditoCliente:
                            case TiposDocumento.OrcamentoCliente:
                            case TiposDocumento.FacturacaoVendaDinheiro:
                            case TiposDocumento.FacturaSimplificada:
                                break;
                            // Warranty and construction-tracking documents cannot convert to value lines.
                            case TiposDocumento.FacturacaoGarantia:
                            case TiposDocumento.FacturacaoAcompanhamentoObras:
                                contextMenuStrip1.Items[1].Visible = false;
                                break;
                            default:
                                contextMenuStrip1.Items[3].Visible = false;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler unsubscribes while DoCommit runs, so a raise of OnRowPressEnter during the
        /// commit cannot start a nested DoCommit. It subscribes again afterwards.
        /// </summary>
        void gridDocumento1_OnRowPressEnter(DataGridViewRow row)
        {
            this.OnRowPressEnter -= new OnRowPressEnterDelegate(gridDocumento1_OnRowPressEnter);
            this.DoCommit(row);
            this.OnRowPressEnter += new OnRowPressEnterDelegate(gridDocumento1_OnRowPressEnter);
        }

        /// <summary>
        /// Needs a tagged row. On success the cursor goes to the last row's first column when
        /// NeedANewRow says so; otherwise it goes back to column 0 of a product line or column 1 of
        /// other lines. CommitLinha already clears IsAutomatic on either outcome.
        /// </summary>
        public void DoCommit(DataGridViewRow row)
        {
            if (row != null && row.Tag != null)
            {
                IsAutomatic = true;
                this.EndEdit();
                DocumentoLinha d = (DocumentoLinha)row.Tag;
                if (CommitLinha(d, row))
                {
                    if (NeedANewRow())
                    {
                        GoToCol(Rows.Count - 1, 0);
                        Rows[Rows.Count - 1].Selected = true;
                        BeginEdit(true);
                    }
                    else
                    {
                        if (d.Tipo == DocumentoLinhaTipos.Normal) GoToCol(0); else GoToCol(1);
                    }
                    IsAutomatic = false;
                }
                //verica se pode voltar a mudar o precounitario caso tenha alterado o produto da linha
                if (d.Produto != null && d.Produto.PrecoVariavel == false)
                {
                    row.Cells[GridColumns.PrecoUnitario].ReadOnly = true;
                }
                else
                {
                    row.Cells[GridColumns.PrecoUnitario].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Selects the row and records the cell, and hooks CellEditedValueChange for autocomplete
        /// cells; CellEndEdit unhooks it. A designation the line has changed (DescricaoChanged)
        /// turns grey.
        /// </summary>
        private void GridDocumento_CellBeginEdit(object sender,
            DataGridViewCellCancelEventArgs e)
        {
            if (CurrentCell == null) return;
            if (!IsLoading)
            {
                Rows[e.RowIndex].Selected = true;
                CellInEdition = CurrentCell;
                if (CurrentCell is CalteviaDataGridViewCellAutoComplete)
                {
                    ((CalteviaDataGridViewCellAutoComplete)CurrentCell).CellEditedValueChange += new CalteviaDataGridViewCellAutoComplete.CellEditedValueChangeDelegate(GridDocumento_CellEditedValueChange);
                }
                if (e.ColumnIndex == 1)
                {
                    if (((DocumentoLinha)CurrentRow.Tag).DescricaoChanged)
                    {
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.ForeColor = Color.Gray;
                        CurrentRow.Cells[GridColumns.Descricao].Style = style;
                    }
                }
            }
        }

        /// <summary>
        /// Every column is created by AddColumn as the autocomplete type, so the cast holds for any
        /// cell. In the designation column a known product code in the reference leaves things as
        /// they are. Otherwise the typed designation is looked up in RefName: a known description
        /// fills its code, and an unknown one blanks the reference.
        /// </summary>
        private void GridDocumento_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = Rows[e.RowIndex];
            CellInEdition = Rows[e.RowIndex].Cells[e.ColumnIndex];
            string comp = null;
            if (!IsLoading)
            {
                ((CalteviaDataGridViewCellAutoComplete)CellInEdition).CellEditedValueChange -= new CalteviaDataGridViewCellAutoComplete.CellEditedValueChangeDelegate(GridDocumento_CellEditedValueChange);
                if (CellInEdition.ColumnIndex == 1)
                {
                    if (row.Cells[GridColumns.Referencia].Value != null && row.Cells[GridColumns.Referencia].Value.ToString() != "" && ProdName.ContainsKey(row.Cells[GridColumns.Referencia].Value.ToString()))
                    {
                        return;
                    }

                    RefName.TryGetValue(Rows[CellInEdition.RowIndex].Cells[CellInEdition.ColumnIndex].EditedFormattedValue.ToString(), out comp);
                    IsAutomatic = true;
                    if (comp != null)
                    {
                        // Column index minus one is the reference column.
                        row.Cells[CellInEdition.ColumnIndex - 1].Value = comp;
                    }
                    else
                    {
                        row.Cells[CellInEdition.ColumnIndex - 1].Value = "";
                    }
                    IsAutomatic = false;
                }
            }
        }

        /// <summary>
        /// Unhooked while it runs, because it writes cells of the same row, and hooked again at the
        /// end. For the reference column it clears the unit price. A known code fills the
        /// designation, turns suggestions off and undoes the grey style. An unknown code blanks the
        /// reference and designation and detaches the line's product.
        /// </summary>
        private void GridDocumento_CellEditedValueChange(DataGridViewCell cell)
        {
            ((CalteviaDataGridViewCellAutoComplete)cell).CellEditedValueChange -= new CalteviaDataGridViewCellAutoComplete.CellEditedValueChangeDelegate(GridDocumento_CellEditedValueChange);
            if (!IsLoading)
            {
                string comp = null;
                if (cell != null && cell.ColumnIndex == 0 && cell.RowIndex != -1)
                {
                    IsAutomatic = true;
                    ProdName.TryGetValue(cell.EditedFormattedValue.ToString(), out comp);
                    CurrentRow.Cells[GridColumns.PrecoUnitario].Value = "";
                    if (comp != null)
                    {
                        ((CalteviaDataGridViewCellAutoComplete)CurrentRow.Cells[GridColumns.Descricao]).ShowAutoComplete = false;
                        CurrentRow.Cells[cell.ColumnIndex + 1].Value = comp;
                        // Undoes the grey style CellBeginEdit gives a changed designation.
                        CurrentRow.Cells[GridColumns.Descricao].Style = DefaultCellStyle;
                    }
                    else
                    {
                        CurrentRow.Cells[CurrentCell.ColumnIndex + 1].Value = "";
                        ((CalteviaDataGridViewCellAutoComplete)CurrentRow.Cells[GridColumns.Descricao]).ShowAutoComplete = true;
                    }

                    //nao existe o valor escrito na lista de prod vindo da ref
                    ProdName.TryGetValue(cell.EditedFormattedValue.ToString(), out comp);
                    // The code is unknown here, so the reference is cleared too, and the line
                    // loses its product.
                    if (comp == null)
                    {
                        cell.Value = "";
                        ((DocumentoLinha)CurrentRow.Tag).Produto = null;
                        CurrentRow.Cells[cell.ColumnIndex + 1].Value = "";
                    }
                    IsAutomatic = false;
                }
            }
            ((CalteviaDataGridViewCellAutoComplete)cell).CellEditedValueChange += new CalteviaDataGridViewCellAutoComplete.CellEditedValueChangeDelegate(GridDocumento_CellEditedValueChange);
        }

        /// <summary>
        /// Unhooked while it runs, so the commit it triggers, which writes cells, cannot re-enter
        /// it. Only changes made by the user (IsAutomatic false) outside loading raise
        /// OnRowPressEnter, so each such change commits the row.
        /// </summary>
        private void GridDocumento_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged -= new DataGridViewCellEventHandler(GridDocumento_CellValueChanged);
            if (!IsLoading)
            {
                if (!IsAutomatic)
                {
                    if (OnRowPressEnter != null) OnRowPressEnter(CurrentRow);
                    IsAutomatic = false;
                }
            }
            CellValueChanged += new DataGridViewCellEventHandler(GridDocumento_CellValueChanged);
        }

        /// <summary>
        /// Cria e adiciona as colunas à Grid
        /// </summary>
        public void SetColumns()
        {
            Columns.Clear();
            AutoGenerateColumns = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            RefColumn = AddColumn("Referência", .1f, typeof(string), DataGridViewContentAlignment.MiddleRight);
            DesColumn = AddColumn("Designação", .45f, typeof(string), DataGridViewContentAlignment.MiddleLeft);

            AddColumn("Qtd.", .1f, typeof(double), DataGridViewContentAlignment.MiddleRight);
            AddColumn("Preço Unit.", "c", .10f, typeof(decimal), DataGridViewContentAlignment.MiddleRight);
            AddColumn(Licenca.Regiao == RegiaoTipos.Angola ? "Taxa" : "IVA", "00'%'", .07f, typeof(double), DataGridViewContentAlignment.MiddleRight);
            AddColumn("Desc. (%)", "00.00'%'", .08f, typeof(double), DataGridViewContentAlignment.MiddleRight); 
            AddColumn("Valor", "c", .15f, typeof(decimal), DataGridViewContentAlignment.MiddleRight);
        }

        /// <summary>
        /// Replaces both static lists with new ones from every sellable product. Grids that hold
        /// the old lists keep them until SetDoc re-points their columns.
        /// </summary>
        private void SetGridAutoComplete()
        {
            ProdutoList l = ProdutoList.GetAll();
            lstRef = new AutoCompleteStringCollection();
            lstProd = new AutoCompleteStringCollection();

            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].PodeVender)
                {
                    lstRef.Add(l[i].Codigo);
                    lstProd.Add(l[i].Descricao);
                }
            }
        }

        /// <summary>
        /// Adiciona uma nova coluna com Alinhamento
        /// </summary>
        /// <param name="HeaderText">Texto a aparecer na coluna</param>
        /// <param name="Format">Formato no qual o conteudo deve aparecer</param>
        /// <param name="FillWeight">Largura da coluna de acordo com a Grid</param>
        /// <param name="type">Tipo de dados a aparecer</param>
        /// <param name="Align">Alinhamento do conteudo</param>
        /// <returns></returns>
        private CalteviaCalteviaDataGridViewAutoCompleteColumn AddColumn(string HeaderText, string Format, float FillWeight, Type type, DataGridViewContentAlignment Align)
        {
            CalteviaCalteviaDataGridViewAutoCompleteColumn column = new CalteviaCalteviaDataGridViewAutoCompleteColumn(null);
            column.HeaderText = HeaderText;
            column.ValueType = type;
            column.DefaultCellStyle.Alignment = Align;
            column.DefaultCellStyle.Format = Format;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.FillWeight = FillWeight;
            Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Adiciona uma nova coluna sem formato
        /// </summary>
        /// <param name="HeaderText">Texto a aparecer na coluna</param>
        /// <param name="FillWeight">Largura da coluna de acordo com a Grid</param>
        /// <param name="type">Tipo de dados a aparecer</param>
        /// <param name="Align">Alinhamento do conteudo</param>
        /// <returns></returns>
        private CalteviaCalteviaDataGridViewAutoCompleteColumn AddColumn(string HeaderText, float FillWeight, Type type, DataGridViewContentAlignment Align)
        {
            CalteviaCalteviaDataGridViewAutoCompleteColumn column = new CalteviaCalteviaDataGridViewAutoCompleteColumn(null);
            column.HeaderText = HeaderText;
            column.ValueType = type;
            column.DefaultCellStyle.Alignment = Align;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.FillWeight = FillWeight;
            Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Comando chamado pelo Teclado
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (CurrentRow != null && OnRowPressEnter != null) OnRowPressEnter(CurrentRow);
                if (this.Valida == true)
                {
                    this.Valida = false;
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else
                    return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

    }

}
