using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeLor.Forms.Data;

namespace QuabeLor.Forms.NewForms.CommonControls
{
	/// <summary>
	/// Grelha sobre List (os DataBoundItem das linhas são os seus objectos). Escrever letras
	/// procura a primeira linha que comece pelo texto, mostra o texto em SearchDisplay e
	/// levanta ShearchEnd com o número da linha encontrada.
	/// </summary>
	public class CDataGrid : DataGridView
	{
		IList _lista;
		string _procura = "";
		DateTime _ultimaTecla;

		public CDataGrid() { }
		public CDataGrid(IContainer container) { if (container != null) container.Add(this); }

		public event Sub<int> ShearchEnd;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList List
		{
			get { return _lista; }
			set
			{
				_lista = value;
				DataSource = value == null ? null : new BindingSource(value, null);
			}
		}

		public DisplaySearch SearchDisplay { get; set; }

		/// <summary>Uma grelha com colunas definidas mostra só essas.</summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set { if (Columns.Count > 0) AutoGenerateColumns = false; base.DataSource = value; }
		}

		/// <summary>Os objectos das linhas seleccionadas (pela ordem da grelha) numa lista nova do tipo T.</summary>
		public T GetSelectionAs<T>() where T : IList
		{
			return (T)SelectionInto(NovaListaDe(typeof(T)));
		}

		/// <summary>Junta a lista os objectos das linhas seleccionadas, pela ordem da grelha.</summary>
		internal IList SelectionInto(IList lista)
		{
			var linhas = new System.Collections.Generic.List<DataGridViewRow>();
			foreach (DataGridViewRow r in SelectedRows) linhas.Add(r);
			linhas.Sort((a, b) => a.Index.CompareTo(b.Index));
			foreach (var r in linhas) if (r.DataBoundItem != null) lista.Add(r.DataBoundItem);
			return lista;
		}

		/// <summary>Lista nova: construtor sem argumentos, ou com a base de dados da aplicação.</summary>
		internal static IList NovaListaDe(Type t)
		{
			if (t.GetConstructor(Type.EmptyTypes) != null) return (IList)Activator.CreateInstance(t);
			return (IList)Activator.CreateInstance(t, QuabeLor.Sige3.Business.Sige3AppBase.Database);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (char.IsControl(e.KeyChar) && e.KeyChar != '\b') return;
			if ((DateTime.Now - _ultimaTecla).TotalSeconds > 2) _procura = "";
			_ultimaTecla = DateTime.Now;
			_procura = e.KeyChar == '\b' ? (_procura.Length > 0 ? _procura.Substring(0, _procura.Length - 1) : "") : _procura + e.KeyChar;
			if (SearchDisplay != null) SearchDisplay.ShearchString = _procura;
			int linha = _procura.Length == 0 ? -1 : CalteviaDataGridSearch.Procurar(this, _procura);
			if (linha >= 0)
			{
				ClearSelection();
				CurrentCell = Rows[linha].Cells[CalteviaDataGridSearch.PrimeiraColunaVisivel(this)];
				Rows[linha].Selected = true;
				if (ShearchEnd != null) ShearchEnd(linha);
			}
			e.Handled = true;
		}
	}
}
