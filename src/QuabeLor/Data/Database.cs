/*
 * Wraps one Npgsql connection, opened on first use and shared by every command, with positional
 * parameters @p0, @p1 and so on. Transactions are counted: nested starts reuse one transaction,
 * only the outermost commit applies it, and any rollback undoes it all. Query returns rows as
 * dictionaries with case-insensitive keys.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;

namespace QuabeLor.Data
{
	/// <summary>
	/// Estado de um registo. Os nomes que querem dizer o mesmo partilham um valor.
	/// </summary>
	public enum Deleteds
	{
		/// <summary>
		/// Several names share 0, so NotDeleted, No, False and Inserted compare equal and store the
		/// same integer.
		/// </summary>
		NotDeleted = 0, No = 0, False = 0, Inserted = 0,
		Deleted = 1,
		Temp = 2
	}

	/// <summary>
	/// Ligação à base de dados (PostgreSQL), comandos com parâmetros e transacções encadeadas.
	/// </summary>
	public class Database
	{
		public string ConnectionString { get; set; }
		NpgsqlConnection _con;
		NpgsqlTransaction _trans;
		int _nivel;
		readonly Dictionary<string, HashSet<string>> _colunas = new Dictionary<string, HashSet<string>>();

		public Database(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public static string DefaultConnectionString
		{
			get
			{
				// The environment variable wins over the configuration file, and the configuration
				// file wins over the built-in default.
				string env = Environment.GetEnvironmentVariable("FACTURACAO_DB");
				if (!string.IsNullOrEmpty(env)) return env;
				var cs = ConfigurationManager.ConnectionStrings["Sige3"];
				return cs != null ? cs.ConnectionString : "Host=127.0.0.1;Port=5432;Database=facturacao;Username=facturacao;Password=facturacao";
			}
		}

		public NpgsqlConnection Connection
		{
			get
			{
				if (_con == null)
				{
					_con = new NpgsqlConnection(ConnectionString);
					_con.Open();
				}
				return _con;
			}
		}

		public bool InTransaction { get { return _trans != null; } }

		/// <summary>Abre uma transacção só se ainda não há nenhuma; as chamadas encadeadas contam-se.</summary>
		public bool StartTransactionIfStartedByMe(bool start)
		{
			if (!start) return false;
			// Only the call that raises the count from 0 to 1 begins a transaction. For example,
			// two nested starts leave the count at 2 with a single transaction.
			if (_nivel++ == 0) _trans = Connection.BeginTransaction();
			return true;
		}

		public void CommitIfStartedByMe(bool started)
		{
			if (!started || _nivel == 0) return;
			// An inner commit only decrements the count, and the real commit happens when the
			// count reaches 0.
			if (--_nivel == 0) { _trans.Commit(); _trans = null; }
		}

		public void RollbackIfStartedByMe(bool started)
		{
			if (!started || _nivel == 0) return;
			// A rollback from any level drops the whole transaction and sets the count to 0, so
			// later commits by outer callers do nothing.
			_nivel = 0;
			if (_trans != null) { _trans.Rollback(); _trans = null; }
		}

		NpgsqlCommand Command(string sql, object[] args)
		{
			var cmd = new NpgsqlCommand(sql, Connection, _trans);
			for (int i = 0; i < args.Length; i++)
			{
				object v = args[i];
				// Enums are sent as their Int32 value and nulls as DBNull, which suits integer
				// columns such as deleted.
				if (v != null && v.GetType().IsEnum) v = Convert.ToInt32(v);
				cmd.Parameters.AddWithValue("p" + i, v ?? DBNull.Value);
			}
			return cmd;
		}

		/// <summary>Executa SQL com os valores em @p0, @p1, ...</summary>
		public int Execute(string sql, params object[] args)
		{
			using (var cmd = Command(sql, args)) return cmd.ExecuteNonQuery();
		}

		public object Scalar(string sql, params object[] args)
		{
			using (var cmd = Command(sql, args)) return cmd.ExecuteScalar();
		}

		public List<Dictionary<string, object>> Query(string sql, params object[] args)
		{
			var result = new List<Dictionary<string, object>>();
			using (var cmd = Command(sql, args))
			using (var r = cmd.ExecuteReader())
				while (r.Read())
				{
					var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
					for (int i = 0; i < r.FieldCount; i++)
						row[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
					result.Add(row);
				}
			return result;
		}

		/// <summary>As colunas de uma tabela (em minúsculas), lidas uma vez.</summary>
		public HashSet<string> Columns(string table)
		{
			HashSet<string> cols;
			// Columns are cached per table name for the life of this object, so columns added
			// later are not seen.
			if (!_colunas.TryGetValue(table, out cols))
			{
				cols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (var row in Query("select column_name from information_schema.columns where table_schema = current_schema() and table_name = @p0", table.ToLowerInvariant()))
					cols.Add((string)row["column_name"]);
				_colunas[table] = cols;
			}
			return cols;
		}

		public void Close()
		{
			// The transaction and its count are cleared together with the connection, so the next
			// command opens a new connection outside any transaction.
			if (_con != null) { _con.Dispose(); _con = null; _trans = null; _nivel = 0; }
		}
	}
}
