using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// A base de dados do SIGE3: a entidade (empresa) actual e as consultas de sistema.
	/// </summary>
	public class Sige3Database : Database
	{
		public Sige3Database(string connectionString) : base(connectionString)
		{
			PropertiesProvider = new Sige3PropertiesProvider(this);
		}

		public Sige3PropertiesProvider PropertiesProvider { get; private set; }

		Entidade _entidade;
		public Entidade EntidadeActual
		{
			get
			{
				if (_entidade == null)
				{
					var e = new Entidade(this);
					var rows = Query("select * from entidade where deleted = 0 order by id limit 1");
					if (rows.Count > 0) e.Fill(rows[0]);
					_entidade = e;
				}
				return _entidade;
			}
			set { _entidade = value; }
		}
	}

	/// <summary>Consultas de sistema da base de dados.</summary>
	public class Sige3PropertiesProvider
	{
		readonly Sige3Database _db;

		public Sige3PropertiesProvider(Sige3Database db)
		{
			_db = db;
		}

		/// <summary>
		/// Número de séries cuja numeração está inconsistente: um documento da série tem número
		/// igual ou acima do próximo número que a série vai dar.
		/// </summary>
		public object GetSerriesComErro()
		{
			return _db.Scalar("select count(*)::int from tipodocumentoserie s where s.deleted = 0 and exists " +
				"(select 1 from documento d where d.reftipodocumentoserie = s.id and d.deleted = 0 and d.numero > s.numeroactual)");
		}
	}

	/// <summary>A empresa que usa o programa.</summary>
	public class Entidade : DBEntityBase<Sige3Database>
	{
		public Entidade(Sige3Database db) : base(db) { }
		public string Nome { get; set; }
		public string NIF { get; set; }
		public string Morada { get; set; }
		public string CodigoPostal { get; set; }
		public string Localidade { get; set; }
		public string IBAN { get; set; }
		public string BIC { get; set; }
		public string Email { get; set; }
		public string Telefone { get; set; }
	}

	/// <summary>Lista de entidades lidas da base de dados, com os filtros que o código chama.</summary>
	public class Sige3List<T> : List<T> where T : DBEntityBase<Sige3Database>
	{
		public Sige3List(Sige3Database db)
		{
			Database = db;
		}

		public Sige3List() : this(QuabeLor.Sige3.Business.Sige3AppBase.Database) { }

		public Sige3Database Database { get; set; }

		protected virtual string TableName { get { return typeof(T).Name.ToLowerInvariant(); } }

		protected T Novo()
		{
			return (T)Activator.CreateInstance(typeof(T), Database);
		}

		/// <summary>Junta à lista os registos não apagados que cumprem a condição (valores em @p0...).</summary>
		protected void SelectWhere(string where, params object[] args)
		{
			string sql = "select * from " + TableName + " where deleted = 0" + (string.IsNullOrEmpty(where) ? "" : " and (" + where + ")") + " order by id";
			foreach (var row in Database.Query(sql, args))
			{
				T e = Novo();
				e.Fill(row);
				Add(e);
			}
		}

		public virtual void SelectAll()
		{
			Clear();
			SelectWhere(null);
		}

		public List<object> AsGeneric
		{
			get { return ConvertAll(x => (object)x); }
		}

		public int IndexOfID(long id)
		{
			return FindIndex(x => x.ID == id);
		}
	}
}
