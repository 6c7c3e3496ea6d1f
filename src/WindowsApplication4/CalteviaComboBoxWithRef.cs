using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Forms.Databind;

namespace WindowsApplication4
{
	/// <summary>
	/// Combo com caixa de referência (código) à esquerda: escrever o código e carregar Enter
	/// (ou sair da caixa) escolhe o item com esse código; escolher na combo mostra o código.
	/// Depois de DataBind os itens são ComboItem; escolher um escreve o seu valor na propriedade
	/// ligada e levanta SelectedValueChanged com o ComboItem escolhido como sender.
	/// </summary>
	public class CalteviaComboBoxWithRef : UserControl
	{
		readonly TextBox _ref = new TextBox();
		readonly ComboBox _combo = new ComboBox();
		object _alvo;
		string _membroAlvo, _display, _value, _refMember;
		bool _calado;
		int _refWidth = 44;

		public CalteviaComboBoxWithRef()
		{
			_combo.DropDownStyle = ComboBoxStyle.DropDownList;
			_ref.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { ProcurarRef(); e.Handled = true; } };
			_ref.Leave += (s, e) => ProcurarRef();
			_combo.SelectedIndexChanged += combo_SelectedIndexChanged;
			Controls.Add(_ref);
			Controls.Add(_combo);
			Height = 22;
			Posicionar();
		}

		/// <summary>Escolha mudou; sender é o ComboItem escolhido (null sem escolha).</summary>
		public event EventHandler SelectedValueChanged;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataSource
		{
			get { return _combo.DataSource; }
			set { _combo.DataSource = value; }
		}

		public string DisplayMember { get { return _combo.DisplayMember; } set { _combo.DisplayMember = value; } }
		public string ValueMember { get { return _combo.ValueMember; } set { _combo.ValueMember = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Type ListItemType { get; set; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList ObjectAutoCompleteList { get; set; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object RefAutoCompleteDataSource { get; set; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList RefAutoCompleteList { get; set; }
		public string RefAutoCompleteMember { get; set; }

		public int RefTextBoxWidth
		{
			get { return _refWidth; }
			set { _refWidth = value; Posicionar(); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			get { return _combo.SelectedIndex; }
			set { _combo.SelectedIndex = value; }
		}

		/// <summary>Lê: o ComboItem escolhido. Escreve: um ComboItem, ou o objecto (escolhe o item de igual valor).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedItem
		{
			get { return _combo.SelectedItem; }
			set
			{
				if (value == null) { _combo.SelectedIndex = -1; return; }
				if (value is ComboItem || _combo.Items.Contains(value)) { _combo.SelectedItem = value; return; }
				object v = ComboItem.Ler(value, _value);
				for (int i = 0; i < _combo.Items.Count; i++)
				{
					var ci = _combo.Items[i] as ComboItem;
					if (ci != null && (Equals(ci.Item, value) || ComboItem.MesmoValor(ci.GetValue(), v)))
					{
						_combo.SelectedIndex = i;
						return;
					}
				}
			}
		}

		/// <summary>Liga a lista (texto display, valor value, código refMember) à propriedade prop de target.</summary>
		public void DataBind(object target, string prop, IList list, string display, string value, string refMember)
		{
			_alvo = target;
			_membroAlvo = prop;
			_display = display;
			_value = value;
			_refMember = refMember;
			Encher(list);
			int i = ComboItem.IndiceDoValor(_combo.Items, ComboItem.Ler(target, prop));
			if (i >= 0) _combo.SelectedIndex = i;
		}

		/// <summary>Troca a lista; fica escolhido o item de igual valor, se o houver.</summary>
		public void ListBindRefresh(IList list)
		{
			var antes = _combo.SelectedItem as ComboItem;
			object valor = antes == null ? null : antes.GetValue();
			_calado = true;
			try
			{
				Encher(list);
				int i = ComboItem.IndiceDoValor(_combo.Items, valor);
				if (i >= 0) _combo.SelectedIndex = i;
			}
			finally { _calado = false; }
			var depois = _combo.SelectedItem as ComboItem;
			MostrarRef();
			if ((antes == null) != (depois == null) || (depois != null && !ComboItem.MesmoValor(depois.GetValue(), valor)))
				combo_SelectedIndexChanged(_combo, EventArgs.Empty);
		}

		/// <summary>Escolhe o primeiro item (e levanta SelectedValueChanged), se houver itens.</summary>
		public void SelectFirstIfExists()
		{
			if (_combo.Items.Count == 0) return;
			if (_combo.SelectedIndex == 0) combo_SelectedIndexChanged(_combo, EventArgs.Empty);
			else _combo.SelectedIndex = 0;
		}

		void Encher(IList list)
		{
			_combo.DataSource = null;
			_combo.BeginUpdate();
			_combo.Items.Clear();
			if (list != null)
				foreach (object o in list) _combo.Items.Add(new ComboItem(o, _display, _value));
			_combo.EndUpdate();
		}

		void combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_calado) return;
			var ci = _combo.SelectedItem as ComboItem;
			MostrarRef();
			if (ci != null && _alvo != null) QuabeLor.Forms.Common.CalteviaComboBox.EscreverValor(_alvo, _membroAlvo, ci.GetValue());
			if (SelectedValueChanged != null) SelectedValueChanged(ci, EventArgs.Empty);
		}

		void MostrarRef()
		{
			var ci = _combo.SelectedItem as ComboItem;
			object r = ci == null ? null : ComboItem.Ler(ci.Item, _refMember);
			_ref.Text = r == null ? "" : r.ToString();
		}

		void ProcurarRef()
		{
			string t = _ref.Text.Trim();
			if (t.Length == 0 || string.IsNullOrEmpty(_refMember)) return;
			for (int i = 0; i < _combo.Items.Count; i++)
			{
				var ci = _combo.Items[i] as ComboItem;
				object r = ci == null ? null : ComboItem.Ler(ci.Item, _refMember);
				if (r != null && string.Equals(r.ToString(), t, StringComparison.CurrentCultureIgnoreCase))
				{
					if (_combo.SelectedIndex != i) _combo.SelectedIndex = i;
					return;
				}
			}
			MostrarRef();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Posicionar();
		}

		void Posicionar()
		{
			_ref.SetBounds(0, 0, _refWidth, Height);
			_combo.SetBounds(_refWidth + 3, 0, Math.Max(20, Width - _refWidth - 3), Height);
		}
	}
}
