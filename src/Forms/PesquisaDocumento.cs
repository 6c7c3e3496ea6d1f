/*
 * Shows every saved document in a grid and narrows the grid as the user types. The constructor
 * loads the whole list once. Each text change re-filters that in-memory list, matching the trimmed
 * text, ignoring case, against the description, name, NIF or date text. Double-clicking a row, OK
 * or Enter picks the current row, rereads that document by ID and closes the dialog; Run returns
 * it, or null on cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Forms;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>
	/// Pesquisa dos documentos gravados (os mais recentes primeiro), filtrados pelo texto escrito
	/// (documento, nome, NIF ou data). Run devolve o documento escolhido, ou null se se cancela.
	/// </summary>
	public class PesquisaDocumento : Dialog
	{
		readonly TextBox txtPesquisa = new TextBox();
		readonly DataGridView grid = new DataGridView();
		readonly Button btnOk = new Button();
		readonly Button btnCancel = new Button();
		/// <summary>
		/// Loaded once in the constructor; filtering never goes back to the database, so documents
		/// saved while the dialog is open don't appear.
		/// </summary>
		readonly DocumentoList _todos;
		Documento _escolhido;

		public PesquisaDocumento()
		{
			Text = "Pesquisar documento";
			ClientSize = new Size(640, 420);
			FormBorderStyle = FormBorderStyle.FixedDialog;

			var lbl = new Label { Text = "Pesquisar:", Bounds = new Rectangle(12, 14, 70, 20) };
			txtPesquisa.SetBounds(84, 11, 544, 22);
			txtPesquisa.TextChanged += (s, e) => Filtrar();
			grid.SetBounds(12, 42, 616, 330);
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// Columns are bound only by DataPropertyName; without this the grid would also add a
			// column for every public property.
			grid.AutoGenerateColumns = false;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Documento", DataPropertyName = "Descricao", FillWeight = 22 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data", DataPropertyName = "DataAsStr", FillWeight = 15 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nome", DataPropertyName = "Nome", FillWeight = 43 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Total", DataPropertyName = "Total", FillWeight = 20, DefaultCellStyle = { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } });
			// RowIndex is -1 on the header row, so double-clicking a header picks nothing.
			grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Escolher(); };
			btnOk.Text = "OK";
			btnOk.SetBounds(466, 384, 75, 26);
			btnOk.Click += (s, e) => Escolher();
			btnCancel.Text = "Cancelar";
			btnCancel.SetBounds(553, 384, 75, 26);
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lbl, txtPesquisa, grid, btnOk, btnCancel });

			_todos = new DocumentoList(Sige3AppBase.Database);
			_todos.SelectAll();
			Filtrar();
		}

		void Filtrar()
		{
			string t = txtPesquisa.Text.Trim();
			// Empty text shows every document. Otherwise a document matches if any one field
			// contains the text, so a few digits match any NIF containing them.
			var l = _todos.Where(d => t == "" || Contem(d.Descricao, t) || Contem(d.Nome, t) || Contem(d.NIF, t) || Contem(d.DataAsStr, t)).ToList();
			// A new list is built each time, so the grid rebinds and the current row moves to the
			// first match.
			grid.DataSource = l;
		}

		static bool Contem(string s, string t)
		{
			// Null fields never match.
			return s != null && s.IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		void Escolher()
		{
			// With no rows, for example when nothing matches, OK does nothing and the dialog stays
			// open.
			if (grid.CurrentRow == null) return;
			// Rereads by ID, so the caller gets a fresh copy rather than the object shown in the
			// list.
			_escolhido = Documento.GetByID(Sige3AppBase.Database, ((Documento)grid.CurrentRow.DataBoundItem).ID);
			DialogResult = DialogResult.OK;
		}

		/// <summary>Mostra a pesquisa; devolve o documento escolhido (lido de novo) ou null.</summary>
		public static Documento Run()
		{
			using (var f = new PesquisaDocumento())
				return f.ShowDialog() == DialogResult.OK ? f._escolhido : null;
		}
	}
}
