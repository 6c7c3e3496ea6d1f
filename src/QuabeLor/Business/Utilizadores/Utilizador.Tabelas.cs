using System.ComponentModel;
using System.Linq;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Turmas;
using QuabeLor.Forms.NewForms;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Utilizadores
{
	/// <summary>O grupo, a turma e o cliente do utilizador, escolhidos no editor genérico da lista.</summary>
	public partial class Utilizador
	{
		[DisplayName("Grupo"), TypeConverter(typeof(EscolhaGrupo))]
		public UtilizadorGrupo GrupoEscolhido
		{
			get { return Grupo; }
			set { refUtilizadorGrupo = value == null ? 0 : value.ID; }
		}

		[DisplayName("Turma"), TypeConverter(typeof(EscolhaTurma))]
		public Turma TurmaEscolhida
		{
			get { return Turma; }
			set { refTurma = value == null ? 0 : value.ID; }
		}

		Terceiro _cliente;
		bool _clienteMudou;

		/// <summary>O cliente que paga por este utilizador (o da primeira ligação); mudá-lo muda essa ligação ao gravar.</summary>
		[DisplayName("Cliente"), TypeConverter(typeof(EscolhaCliente))]
		public Terceiro Cliente
		{
			get
			{
				if (_clienteMudou) return _cliente;
				var d = Dependentes.FirstOrDefault();
				return d == null ? null : d.Terceiro;
			}
			set
			{
				_cliente = value;
				_clienteMudou = true;
			}
		}

		/// <summary>Grava o utilizador e, se o cliente mudou, a ligação ao cliente (Dependente).</summary>
		public override bool Update()
		{
			bool t = Database.StartTransactionIfStartedByMe(true);
			try
			{
				bool ok = base.Update();
				if (ok && _clienteMudou)
				{
					var d = Dependentes.FirstOrDefault();
					if (d != null && (_cliente == null || d.refTerceiro != _cliente.ID)) d.Delete();
					if (_cliente != null && (d == null || d.refTerceiro != _cliente.ID))
						new Dependente(Database) { refTerceiro = _cliente.ID, refUtilizador = ID }.Insert();
					_clienteMudou = false;
					_dependentes = null;
				}
				Database.CommitIfStartedByMe(t);
				return ok;
			}
			catch
			{
				Database.RollbackIfStartedByMe(t);
				throw;
			}
		}

		class EscolhaGrupo : EscolhaConverter
		{
			protected override System.Collections.IEnumerable Valores() { return UtilizadorGrupo.GetAll(); }
		}

		class EscolhaTurma : EscolhaConverter
		{
			protected override System.Collections.IEnumerable Valores() { return TurmaList.GetAll(); }
		}

		class EscolhaCliente : EscolhaConverter
		{
			protected override System.Collections.IEnumerable Valores() { return TerceiroList.GetByTipo(TerceiroTipos.Cliente); }
		}
	}
}
