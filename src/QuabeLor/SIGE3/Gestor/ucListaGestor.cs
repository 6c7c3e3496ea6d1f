using System;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor
{
	/// <summary>Lista do Gestor sobre uma lista de T: a derivada diz as colunas (GridFormat) e lê os itens (Ler); Init e Refresh enchem a grelha.</summary>
	public abstract class ucListaGestor<T, TList> : QuabeLor.Forms.ListBase where T : DBEntityBase<Sige3Database> where TList : Sige3List<T>
	{
		protected ucListaGestor()
		{
			OnRefresh += Encher;
		}

		public override void Init(QuabeLor.Forms.FormCalteviaBase frm, object tag)
		{
			base.Init(frm, tag);
			Encher();
		}

		/// <summary>Os itens a mostrar.</summary>
		protected abstract TList Ler();

		void Encher()
		{
			GridFormat();
			SetGridColumns();
			grid.SetDataSource(Ler());
		}

		/// <summary>O item seleccionado (o primeiro), ou null.</summary>
		protected T Seleccionado()
		{
			return grid.SelectedRows.Count == 0 ? null : (T)grid.SelectedRows[0].DataBoundItem;
		}

		/// <summary>Os itens seleccionados, pela ordem da grelha.</summary>
		protected TList Seleccionados()
		{
			var l = (TList)Activator.CreateInstance(typeof(TList), Sige3AppBase.Database);
			l.AddRange(grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (T)r.DataBoundItem));
			return l;
		}
	}
}
