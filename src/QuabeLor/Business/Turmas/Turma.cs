using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Turmas
{
	/// <summary>Uma turma da escola, de um ano e de um ciclo.</summary>
	public partial class Turma : DBEntityBase<Sige3Database>
	{
		public Turma(Sige3Database db) : base(db) { }

		public string Nome { get; set; }
		public string Ano { get; set; }
		public long refCiclo { get; set; }

		/// <summary>Ano e nome juntos, para as listas (ex.: "5º A").</summary>
		public string NomeAno
		{
			get { return string.IsNullOrEmpty(Ano) ? Nome : Ano + " " + Nome; }
		}

		/// <summary>Os utilizadores desta turma, lidos de novo.</summary>
		[System.ComponentModel.Browsable(false)]
		public UtilizadorList Utilizadores
		{
			get
			{
				var l = new UtilizadorList(Database);
				l.SelectByTurma(this);
				return l;
			}
		}

		public override string ToString()
		{
			return NomeAno;
		}
	}

	public partial class TurmaList : Sige3List<Turma>
	{
		public TurmaList(Sige3Database db) : base(db) { }

		public static TurmaList GetAll()
		{
			var l = new TurmaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
			l.SelectAll();
			return l;
		}
	}
}
