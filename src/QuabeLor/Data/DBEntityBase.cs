/*
 * Maps an entity class to a table by reflection: the table name is the class name in lower case,
 * and each public read-write property of a simple type whose name matches a column becomes a
 * field. Mapped() builds that list once per type, and Fill, DoInsert and Update walk it in the
 * same order, binding its values as @p0, @p1 and so on. Rows are found by ID, and Delete only sets
 * the deleted column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuabeLor.Data
{
	/// <summary>
	/// Entidade guardada numa tabela com o nome da classe; as colunas têm o nome das propriedades.
	/// Lê, insere (InsertTemp para um rascunho), actualiza e apaga as propriedades mapeadas pelo ID.
	/// </summary>
	[Serializable]
	public abstract class DBEntityBase<TDb> where TDb : Database
	{
		[NonSerialized] TDb _db;

		protected DBEntityBase(TDb db)
		{
			_db = db;
		}

		[System.ComponentModel.Browsable(false)]
		public TDb Database { get { return _db; } set { _db = value; } }

		[System.ComponentModel.Browsable(false)]
		public long ID { get; set; }

		[System.ComponentModel.Browsable(false)]
		public Deleteds deleted { get; set; }

		protected virtual string TableName { get { return GetType().Name.ToLowerInvariant(); } }

		static readonly Dictionary<Type, PropertyInfo[]> _props = new Dictionary<Type, PropertyInfo[]>();

		static bool Simples(Type t)
		{
			// Nullable wrappers count as their underlying type, so int? and DateTime? properties
			// are mapped too.
			t = Nullable.GetUnderlyingType(t) ?? t;
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
		}

		/// <summary>As propriedades simples de leitura e escrita que têm coluna na tabela.</summary>
		protected PropertyInfo[] Mapped()
		{
			PropertyInfo[] p;
			// The static cache is shared by all threads, so the lock covers both the lookup and
			// the store. The first call for a type reads the table's columns, which needs a
			// working Database.
			lock (_props)
				if (!_props.TryGetValue(GetType(), out p))
				{
					var cols = Database.Columns(TableName);
					// ID is left out because it is filled, inserted and used in the where clause
					// separately. GroupBy keeps one property for each lower-cased name.
					p = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
						.Where(x => x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0 && x.GetSetMethod() != null
							&& Simples(x.PropertyType) && cols.Contains(x.Name) && !x.Name.Equals("ID", StringComparison.OrdinalIgnoreCase))
						.GroupBy(x => x.Name.ToLowerInvariant()).Select(g => g.First()).ToArray();
					_props[GetType()] = p;
				}
			return p;
		}

		public virtual void Fill(Dictionary<string, object> row)
		{
			object id;
			if (row.TryGetValue("id", out id) && id != null) ID = Convert.ToInt64(id);
			foreach (var p in Mapped())
			{
				object v;
				if (!row.TryGetValue(p.Name, out v)) continue;
				Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
				// A null column clears reference and Nullable properties, but a plain value-type
				// property keeps its current value.
				if (v == null) { if (!p.PropertyType.IsValueType || Nullable.GetUnderlyingType(p.PropertyType) != null) p.SetValue(this, null); continue; }
				// An enum may arrive as any integer type, so it goes through Int64. Other
				// mismatches, such as an int column read into a long property, use
				// Convert.ChangeType.
				if (t.IsEnum) v = Enum.ToObject(t, Convert.ToInt64(v));
				else if (t != v.GetType()) v = Convert.ChangeType(v, t);
				p.SetValue(this, v);
			}
		}

		public virtual bool Select(long id)
		{
			var rows = Database.Query("select * from " + TableName + " where id = @p0", id);
			if (rows.Count == 0) return false;
			Fill(rows[0]);
			return true;
		}

		object Valor(PropertyInfo p)
		{
			object v = p.GetValue(this);
			if (v is DateTime && (DateTime)v == DateTime.MinValue) return null;
			return v;
		}

		protected virtual bool DoInsert()
		{
			var props = Mapped();
			string cols = string.Join(", ", props.Select(p => p.Name.ToLowerInvariant()));
			string vals = string.Join(", ", props.Select((p, i) => "@p" + i));
			// With no mapped properties the insert uses default values. In both cases, returning
			// id hands back the new key, which is stored in ID.
			string sql = props.Length == 0 ? "insert into " + TableName + " default values returning id"
				: "insert into " + TableName + " (" + cols + ") values (" + vals + ") returning id";
			ID = Convert.ToInt64(Database.Scalar(sql, props.Select(Valor).ToArray()));
			return true;
		}

		public virtual bool Insert()
		{
			return DoInsert();
		}

		/// <summary>Guarda um rascunho (deleted = Temp) para reservar o ID; Update fecha-o.</summary>
		public virtual bool InsertTemp()
		{
			deleted = Deleteds.Temp;
			return DoInsert();
		}

		public virtual bool Update()
		{
			// An entity with ID 0 has never been saved, so it is inserted instead. A Temp draft
			// becomes NotDeleted before the values are written, so this update closes it.
			if (ID == 0) return Insert();
			if (deleted == Deleteds.Temp) deleted = Deleteds.NotDeleted;
			var props = Mapped();
			string sets = string.Join(", ", props.Select((p, i) => p.Name.ToLowerInvariant() + " = @p" + i));
			var args = props.Select(Valor).ToList();
			args.Add(ID);
			// The ID parameter comes after the mapped ones: with three mapped properties the
			// clause is "where id = @p3". The method returns true only if a row matched.
			return Database.Execute("update " + TableName + " set " + sets + " where id = @p" + props.Length, args.ToArray()) > 0;
		}

		/// <summary>Marca o registo como apagado.</summary>
		public virtual bool Delete()
		{
			deleted = Deleteds.Deleted;
			return Database.Execute("update " + TableName + " set deleted = @p0 where id = @p1", Deleteds.Deleted, ID) > 0;
		}

		public override bool Equals(object obj)
		{
			var o = obj as DBEntityBase<TDb>;
			if (o == null || o.GetType() != GetType()) return false;
			// Two unsaved entities are equal only if they are the same object. Once saved, two
			// entities of the same type are equal when their IDs match.
			return ID == 0 && o.ID == 0 ? ReferenceEquals(this, o) : ID == o.ID;
		}

		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}
	}
}
