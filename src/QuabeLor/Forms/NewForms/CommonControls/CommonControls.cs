using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using QuabeLor.Forms.Databind;

namespace QuabeLor.Forms.NewForms.CommonControls
{
	public class CLabel : Label
	{
		public CLabel() { }
		public CLabel(IContainer container) { if (container != null) container.Add(this); }
	}

	public class CCheckBox : CheckBox
	{
		public CCheckBox() { }
		public CCheckBox(IContainer container) { if (container != null) container.Add(this); }
	}

	public class CGroupBox : GroupBox
	{
		public CGroupBox() { }
		public CGroupBox(IContainer container) { if (container != null) container.Add(this); }
	}

	/// <summary>Data; NullToToday: sem valor, mostra hoje.</summary>
	public class CDateTime : DateTimePicker
	{
		public CDateTime() { }
		public CDateTime(IContainer container) { if (container != null) container.Add(this); }
		public bool NullToToday { get; set; }
	}

	/// <summary>Caixa de texto; OnlyNumbers só aceita algarismos, sinal e separador decimal; Bind liga o texto a uma propriedade.</summary>
	public class CTextBox : TextBox
	{
		public CTextBox() { }
		public CTextBox(IContainer container) { if (container != null) container.Add(this); }

		public bool OnlyNumbers { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (OnlyNumbers && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != '-')
				e.Handled = true;
			base.OnKeyPress(e);
		}

		/// <summary>Liga Text à propriedade prop de obj (nos dois sentidos).</summary>
		public void Bind(object obj, string prop)
		{
			DataBindings.Clear();
			DataBindings.Add("Text", obj, prop, true, DataSourceUpdateMode.OnPropertyChanged);
		}
	}

	/// <summary>Número decimal; ShowMoney mostra-o com duas casas.</summary>
	public class CNumericUpAndDown : NumericUpDown
	{
		public CNumericUpAndDown() { }
		public CNumericUpAndDown(IContainer container) { if (container != null) container.Add(this); }

		bool _showMoney;
		public bool ShowMoney { get { return _showMoney; } set { _showMoney = value; if (value) DecimalPlaces = 2; } }

		/// <summary>Guarda o alinhamento do Designer sem o aplicar: o Mono não desenha o número alinhado à direita.</summary>
		public new HorizontalAlignment TextAlign { get; set; }
	}

	/// <summary>Número inteiro.</summary>
	public class CNumericUpAndDownInt : NumericUpDown
	{
		public CNumericUpAndDownInt() { }
		public CNumericUpAndDownInt(IContainer container) { if (container != null) container.Add(this); }
		public bool ShowMoney { get; set; }
	}

	/// <summary>
	/// Combo; com CanHaveNull o primeiro item é vazio (texto NullName) e vale null.
	/// Bind&lt;TLista&gt; enche-a com todos os registos da lista e escreve o ID escolhido numa propriedade.
	/// </summary>
	public class CComboBox : ComboBox
	{

		public CComboBox() { }
		public CComboBox(IContainer container) { if (container != null) container.Add(this); }

		public bool AutoSort { get; set; }
		public bool CanHaveNull { get; set; }
		public bool ConstrutorVazio { get; set; }
		public bool DisableSearch { get; set; }
		public bool InListRefresh { get; set; }
		public string NullName { get; set; }

		/// <summary>O item escolhido como T (null se não o for).</summary>
		public T GetSelected<T>() where T : class
		{
			return SelectedItem as T;
		}

		/// <summary>Enche com TLista.SelectAll() e liga o ID do item escolhido a target.prop.</summary>
		public void Bind<TLista>(object target, string prop) where TLista : IList, new()
		{
			var lista = new TLista();
			MethodInfo m = typeof(TLista).GetMethod("SelectAll", Type.EmptyTypes);
			if (m != null) m.Invoke(lista, null);
			Items.Clear();
			if (CanHaveNull) Items.Add(NullName ?? "");
			object actual = ComboItem.Ler(target, prop);
			foreach (object o in lista)
			{
				Items.Add(o);
				if (actual != null && ComboItem.MesmoValor(ComboItem.Ler(o, "ID"), actual)) SelectedItem = o;
			}
			SelectedIndexChanged += (s, e) =>
			{
				object item = SelectedItem;
				object v = item == null || (CanHaveNull && SelectedIndex == 0) ? null : ComboItem.Ler(item, "ID");
				var p = target.GetType().GetProperty(prop);
				if (p == null || !p.CanWrite) return;
				if (v == null && p.PropertyType.IsValueType) v = Activator.CreateInstance(p.PropertyType);
				ComboItem.Escrever(target, prop, v);
			};
		}

	}
}
