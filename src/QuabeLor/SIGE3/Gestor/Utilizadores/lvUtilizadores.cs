using System.Windows.Forms;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Utilizadores
{
	/// <summary>
	/// A lista dos utilizadores servidos (alunos e outros), com o grupo, a turma e o cliente que paga
	/// por eles; Novo, Editar e Apagar pelo editor genérico.
	/// </summary>
	public class lvUtilizadores : ListViewer
	{
		public lvUtilizadores()
		{
			Title = "Utilizadores";
			CreateItem = () => new Utilizador(Sige3AppBase.Database);
		}

		protected override void DataBind()
		{
			base.DataBind();
			AddColumn("Processo", "Processo", 10);
			AddColumn("Nome", "Nome", 40);
			AddColumn("GrupoEscolhido", "Grupo", 15);
			AddColumn("TurmaEscolhida", "Turma", 10);
			AddColumn("Cliente", "Cliente", 30);
		}

		public static DialogResult ShowAll()
		{
			return Show<lvUtilizadores>(() =>
			{
				var l = new UtilizadorList(Sige3AppBase.Database);
				l.SelectAll();
				l.SortByNome();
				return l;
			}, null, null);
		}
	}
}
