using System.Collections.Generic;

namespace QuabeLor.BusinessLayer.Enums
{
	/// <summary>Um valor de uma enumeração, com o nome que a lista mostra.</summary>
	public class EnumItem
	{
		public EnumItem(string nome, object value)
		{
			Nome = nome;
			Value = value;
		}

		public string Nome { get; private set; }
		public object Value { get; private set; }

		public override string ToString()
		{
			return Nome;
		}
	}

	/// <summary>As listas de valores que as caixas de escolha mostram.</summary>
	public static partial class EnumList
	{
	}
}
