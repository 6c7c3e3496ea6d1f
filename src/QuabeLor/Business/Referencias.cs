using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business
{
	/// <summary>Lê a entidade para que aponta uma coluna ref (por ID).</summary>
	public static class Referencias
	{
		/// <summary>A entidade com este ID, ou null se o ID é 0 ou não existe.</summary>
		public static T Get<T>(Sige3Database db, long id) where T : DBEntityBase<Sige3Database>
		{
			T cache = null;
			return Get(db, id, ref cache);
		}

		/// <summary>Como Get, mas guarda a entidade lida em cache e só volta a ler quando o ID muda.</summary>
		public static T Get<T>(Sige3Database db, long id, ref T cache) where T : DBEntityBase<Sige3Database>
		{
			if (id == 0) return cache = null;
			if (cache == null || cache.ID != id)
			{
				var e = (T)Activator.CreateInstance(typeof(T), db);
				cache = e.Select(id) ? e : null;
			}
			return cache;
		}
	}
}
