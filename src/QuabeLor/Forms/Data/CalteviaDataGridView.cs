/*
 * Grids for lists. PrepararLista makes a grid read-only, with full-row selection and columns
 * supplied by the caller. CalteviaDataGridSearch binds an IList through a BindingSource and keeps
 * that list, so callers can edit it and then reset the bindings. Typed characters build a search
 * that selects the first matching row, and a double click can advance a CalteviaWizard.
 * SortableBindingList sorts its own items in place by a column property when a bound grid asks for
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Forms.Wizard;

namespace QuabeLor.Forms.Data
{
	/// <summary>Grelha do programa.</summary>
	public class CalteviaDataGridView : DataGridView
	{
		public bool DoNotTranslate { get; set; }
		public bool DoNotTranslateEnums { get; set; }

		/// <summary>Grelha de lista: só de leitura, linhas inteiras, colunas definidas por quem a usa.</summary>
		internal static void PrepararLista(DataGridView g)
		{
			g.Dock = DockStyle.Fill;
			g.AllowUserToAddRows = false;
			g.AllowUserToDeleteRows = false;
			g.ReadOnly = true;
			g.RowHeadersVisible = false;
			// Columns come from the caller; ListBase.SetGridColumns adds them from DefaultColumns.
			g.AutoGenerateColumns = false;
			g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			g.BackgroundColor = SystemColors.Window;
		}
	}

	/// <summary>
	/// Grelha sobre uma lista de objectos, com pesquisa integrada: escrever letras selecciona a
	/// primeira linha com uma célula que comece pelo texto escrito.
	/// </summary>
	public class CalteviaDataGridSearch : CalteviaDataGridView
	{
		/// <summary>
		/// The same list passed to SetDataSource; ListBaseGrid adds and removes items on it
		/// directly.
		/// </summary>
		IList _lista;
		/// <summary>
		/// Time of the last printable key, used to decide whether SearchBuffer continues or
		/// restarts.
		/// </summary>
		DateTime _ultimaTecla;
		CalteviaWizard _wizard;

		public CalteviaDataGridSearch()
		{
			Show_integrated_search = true;
			SearchBuffer = "";
		}

		public string ActualRecordSTR { get; set; }
		public string FoundRecordsSTR { get; set; }
		public string NoRecordsSTR { get; set; }
		public string SearchColumnSTR { get; set; }
		public string SearchCriteriaSTR { get; set; }
		public string TotalRecordsSTR { get; set; }
		public string WaitingText { get; set; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataBindList { get; set; }
		public bool HasMouseOverStyle { get; set; }
		public Color MouseOverColor { get; set; }
		public Color SelectedRowColor { get; set; }
		public int RecordsFound { get; set; }
		public string SearchBuffer { get; set; }
		public bool ShowOnlyFoundRecords { get; set; }
		public bool ShowWaitingText { get; set; }
		public bool Show_integrated_search { get; set; }

		/// <summary>A lista mostrada.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList List { get { return _lista; } }

		/// <summary>Mostra a lista (os DataBoundItem das linhas são os seus objectos); com colunas definidas, só essas.</summary>
		public void SetDataSource(IList lista)
		{
			_lista = lista;
			// With columns already defined, this stops the grid from adding a column for every
			// public property of the items.
			if (Columns.Count > 0) AutoGenerateColumns = false;
			// The BindingSource makes each row's DataBoundItem the list object, and ResetBindings
			// on it redraws the grid after the list changes.
			DataSource = lista == null ? null : new BindingSource(lista, null);
		}

		/// <summary>Duplo clique numa linha avança o assistente.</summary>
		public void InitWizard(CalteviaWizard wizard)
		{
			_wizard = wizard;
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			// RowIndex >= 0 ignores double clicks on the header; Next runs only while the wizard
			// allows it.
			if (_wizard != null && e.RowIndex >= 0 && _wizard.NextEnabled) _wizard.Next();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Control characters such as backspace or enter leave SearchBuffer unchanged.
			if (!Show_integrated_search || char.IsControl(e.KeyChar)) return;
			// A pause of more than 1.5 s starts a new search. For example, "a" then "b" within a
			// second searches "ab"; "b" two seconds later searches just "b".
			if ((DateTime.Now - _ultimaTecla).TotalSeconds > 1.5) SearchBuffer = "";
			_ultimaTecla = DateTime.Now;
			SearchBuffer += e.KeyChar;
			int linha = Procurar(this, SearchBuffer);
			// Procurar stops at the first match, so RecordsFound is only ever 0 or 1.
			RecordsFound = linha < 0 ? 0 : 1;
			if (linha >= 0)
			{
				ClearSelection();
				Rows[linha].Selected = true;
				CurrentCell = Rows[linha].Cells[PrimeiraColunaVisivel(this)];
			}
			// Every printable key is marked handled, whether or not a row matched.
			e.Handled = true;
		}

		/// <summary>Primeira linha com uma célula visível cujo texto começa por texto, ou -1.</summary>
		internal static int Procurar(DataGridView g, string texto)
		{
			// Rows are scanned in order and the first row with any visible cell that matches wins.
			// The match uses the displayed FormattedValue and ignores case in the current culture.
			for (int r = 0; r < g.Rows.Count; r++)
				foreach (DataGridViewCell c in g.Rows[r].Cells)
				{
					if (!c.Visible) continue;
					object v = c.FormattedValue;
					if (v != null && v.ToString().StartsWith(texto, StringComparison.CurrentCultureIgnoreCase)) return r;
				}
			return -1;
		}

		internal static int PrimeiraColunaVisivel(DataGridView g)
		{
			foreach (DataGridViewColumn c in g.Columns) if (c.Visible) return c.Index;
			// Falls back to 0 when no column is visible.
			return 0;
		}
	}

	/// <summary>BindingList que ordena ao clicar no cabeçalho da coluna.</summary>
	public class SortableBindingList<T> : BindingList<T>
	{
		/// <summary>
		/// Sort state that the grid reads back through the Core properties to draw the header
		/// glyph.
		/// </summary>
		bool _ordenada;
		ListSortDirection _direccao;
		PropertyDescriptor _propriedade;

		public SortableBindingList() { }
		/// <summary>
		/// Copies into a new List&lt;T&gt;, so the cast of Items to List&lt;T&gt; in ApplySortCore
		/// holds.
		/// </summary>
		public SortableBindingList(IEnumerable<T> lista) : base(new List<T>(lista)) { }

		protected override bool SupportsSortingCore { get { return true; } }
		protected override bool IsSortedCore { get { return _ordenada; } }
		protected override ListSortDirection SortDirectionCore { get { return _direccao; } }
		protected override PropertyDescriptor SortPropertyCore { get { return _propriedade; } }

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			var itens = (List<T>)Items;
			Comparison<T> cmp = (a, b) =>
			{
				object x = prop.GetValue(a), y = prop.GetValue(b);
				// Nulls sort first, IComparable values use their own CompareTo, and anything else
				// compares by ToString. For example, ascending 3, null, 1 gives null, 1, 3;
				// descending negates the result and gives 3, 1, null.
				int r = x == null ? (y == null ? 0 : -1) : y == null ? 1 : x is IComparable ? ((IComparable)x).CompareTo(y) : string.Compare(x.ToString(), y.ToString());
				return direction == ListSortDirection.Ascending ? r : -r;
			};
			itens.Sort(cmp);
			_ordenada = true;
			_direccao = direction;
			_propriedade = prop;
			// A Reset tells bound grids to reread every row in its new position.
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void RemoveSortCore()
		{
			// Only clears the flag; the items keep their sorted order.
			_ordenada = false;
		}
	}
}
