using System.Reflection;

namespace QuabeLor.Forms.Databind
{
	/// <summary>Item de uma combo ligada: o objecto, o membro a mostrar e o membro que dá o valor.</summary>
	public class ComboItem
	{
		public ComboItem(object item, string displayMember, string valueMember)
		{
			Item = item;
			DisplayMember = displayMember;
			ValueMember = valueMember;
		}

		public object Item { get; private set; }
		public string DisplayMember { get; private set; }
		public string ValueMember { get; private set; }

		/// <summary>O valor do membro ValueMember do item (ou o próprio item).</summary>
		public object GetValue()
		{
			return Ler(Item, ValueMember);
		}

		public override string ToString()
		{
			object o = Ler(Item, DisplayMember);
			return o == null ? "" : o.ToString();
		}

		/// <summary>Lê a propriedade de nome membro de obj; sem membro devolve o próprio obj.</summary>
		public static object Ler(object obj, string membro)
		{
			if (obj == null || string.IsNullOrEmpty(membro)) return obj;
			PropertyInfo p = obj.GetType().GetProperty(membro);
			return p == null ? null : p.GetValue(obj, null);
		}

		/// <summary>Escreve valor na propriedade membro de obj, convertendo para o tipo dela.</summary>
		public static void Escrever(object obj, string membro, object valor)
		{
			if (obj == null || string.IsNullOrEmpty(membro)) return;
			PropertyInfo p = obj.GetType().GetProperty(membro);
			if (p == null || !p.CanWrite) return;
			if (valor != null && !p.PropertyType.IsInstanceOfType(valor))
				valor = System.Convert.ChangeType(valor, System.Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
			p.SetValue(obj, valor, null);
		}

		/// <summary>Índice do ComboItem de itens cujo valor é valor (-1 se não há, ou se valor é nulo ou ID 0).</summary>
		public static int IndiceDoValor(System.Collections.IList itens, object valor)
		{
			if (valor == null || (valor is long && (long)valor == 0)) return -1;
			for (int i = 0; i < itens.Count; i++)
			{
				var ci = itens[i] as ComboItem;
				if (ci != null && MesmoValor(ci.GetValue(), valor)) return i;
			}
			return -1;
		}

		public static bool MesmoValor(object a, object b)
		{
			if (a == null || b == null) return a == b;
			if (a.Equals(b)) return true;
			try { return System.Convert.ToDecimal(a) == System.Convert.ToDecimal(b); }
			catch { return false; }
		}
	}
}
