/*
 * A picker over any IList. OnLoad adds two grid columns bound to the properties named by RefMember
 * and DisplayMember, and Mostrar refills the grid whenever the filter text changes. The Escolher
 * button, or a double-click on a data row, gathers the items of the selected rows and raises
 * EVSelectionComited. Escolher does not close the form; only Cancelar or Escape does. ItemsList
 * and both member names must be set before the form loads, because the columns are built only
 * once, in OnLoad.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuabeLor.Forms
{
	/// <summary>
	/// Escolha de itens de uma lista (ItemsList), mostrados pela referência (RefMember) e pelo nome
	/// (DisplayMember); o texto escrito em cima filtra. "Escolher" levanta EVSelectionComited com os escolhidos.
	/// </summary>
	public class frmEscolheBase : FormCalteviaBase
	{
		public delegate void EHSelectionComited(object[] SelectedItemns);
		public event EHSelectionComited EVSelectionComited;

		readonly TextBox tFiltro = new TextBox { Name = "tFiltro" };
		readonly DataGridView grid = new DataGridView
		{
			Name = "grid", ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoGenerateColumns = false,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
		};
		readonly Button btnEscolher = new Button { Name = "btnEscolher", Text = "Escolher" };
		readonly Button btnCancelar = new Button { Name = "btnCancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };

		public frmEscolheBase()
		{
			Text = "Escolher";
			ClientSize = new Size(420, 400);
			StartPosition = FormStartPosition.CenterParent;
			tFiltro.SetBounds(8, 8, 404, 21);
			grid.SetBounds(8, 36, 404, 322);
			btnEscolher.SetBounds(232, 366, 85, 26);
			btnCancelar.SetBounds(327, 366, 85, 26);
			Controls.AddRange(new Control[] { tFiltro, grid, btnEscolher, btnCancelar });
			CancelButton = btnCancelar;
			tFiltro.TextChanged += (s, e) => Mostrar();
			btnEscolher.Click += (s, e) => Escolher();
			grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Escolher(); };
		}

		public IList ItemsList { get; set; }
		public string DisplayMember { get; set; }
		public string RefMember { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = RefMember, HeaderText = RefMember, FillWeight = 25 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = DisplayMember, HeaderText = DisplayMember, FillWeight = 75 });
			Mostrar();
			base.OnLoad(e);
		}

		static string Texto(object o, string membro)
		{
			// Without a member name, or when the item's runtime type has no such property, the
			// item's own ToString is used. A null value gives "". For example, RefMember "Codigo"
			// on an item that lacks that property falls back to the item's ToString.
			var p = string.IsNullOrEmpty(membro) ? null : o.GetType().GetProperty(membro);
			object v = p == null ? o : p.GetValue(o, null);
			return v == null ? "" : v.ToString();
		}

		/// <summary>Mostra os itens cuja referência ou nome contém o filtro.</summary>
		void Mostrar()
		{
			string f = tFiltro.Text.Trim();
			// The trimmed filter matches if it appears anywhere in either the display text or the
			// reference text, ignoring case under the current culture. An empty filter shows every
			// item, and a null ItemsList shows an empty grid.
			var itens = (ItemsList ?? new object[0]).Cast<object>()
				.Where(o => f == "" || Texto(o, DisplayMember).IndexOf(f, StringComparison.CurrentCultureIgnoreCase) >= 0
					|| Texto(o, RefMember).IndexOf(f, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
			grid.DataSource = new BindingSource(itens, null);
			// Nothing starts selected, so Escolher, which returns early on an empty selection,
			// does nothing until the user picks rows.
			grid.ClearSelection();
		}

		void Escolher()
		{
			// Rows are sorted by grid index, so the array follows the display order rather than
			// the order the rows were clicked.
			var escolhidos = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => r.DataBoundItem).ToArray();
			if (escolhidos.Length == 0) return;
			if (EVSelectionComited != null) EVSelectionComited(escolhidos);
		}
	}
}
