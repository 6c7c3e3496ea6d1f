/*
 * Represents a login operator and checks credentials by comparing a SHA-256 hash of the typed
 * password with the stored column.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.Operadores
{
	/// <summary>Um operador do programa (quem entra com nome e palavra-passe).</summary>
	public class Operador : DBEntityBase<Sige3Database>
	{
		public Operador(Sige3Database db) : base(db) { }

		public string Nome { get; set; }
		public string Password { get; set; }

		public long OperadorID { get { return ID; } }

		/// <summary>
		/// Returns 64 lowercase hex characters of the SHA-256 of the UTF-8 bytes; null hashes the
		/// same as an empty string.
		/// </summary>
		public static string Hash(string password)
		{
			using (var sha = SHA256.Create())
			{
				var sb = new StringBuilder();
				foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")))
					sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}

		/// <summary>O operador com este nome e palavra-passe, ou null.</summary>
		public static Operador Login(Sige3Database db, string nome, string password)
		{
			// The name matches case-insensitively, the password must equal the stored hash
			// exactly, and deleted rows are skipped; if several rows match, the first is used.
			var rows = db.Query("select * from operador where deleted = 0 and lower(nome) = lower(@p0) and password = @p1", nome ?? "", Hash(password));
			if (rows.Count == 0) return null;
			var o = new Operador(db);
			o.Fill(rows[0]);
			return o;
		}

		public override string ToString()
		{
			return Nome;
		}
	}
}
