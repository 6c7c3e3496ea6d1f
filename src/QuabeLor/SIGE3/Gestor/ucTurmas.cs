/*
 * Lists all classes by year and name through the shared list base; GetTurma returns the first
 * selected class or null, and GetTurmaList returns all selected ones in grid order.
 */
using QuabeLor.Business.Turmas;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor
{
	/// <summary>Lista das turmas.</summary>
	public class ucTurmas : ucListaGestor<Turma, TurmaList>
	{
		/// <summary>A lista só mostra (sem editar).</summary>
		public bool DisableEdit { get; set; }

		protected override void GridFormat()
		{
			DefaultColumns.Add(new DataGridColumn("Ano", "Ano", 0.3f));
			DefaultColumns.Add(new DataGridColumn("Nome", "Turma", 0.7f));
		}

		protected override TurmaList Ler()
		{
			return TurmaList.GetAll();
		}

		public Turma GetTurma()
		{
			return Seleccionado();
		}

		public TurmaList GetTurmaList()
		{
			return Seleccionados();
		}
	}
}
