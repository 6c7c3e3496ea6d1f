using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeLor.Forms.Databind;

namespace QuabeLor.Forms.Common
{
	/// <summary>
	/// Combo do programa. Com DataBind os itens são ComboItem e escolher um item escreve o seu
	/// valor na propriedade ligada; com DataSource os itens são os próprios objectos.
	/// </summary>
	public class CalteviaComboBox : ComboBox
	{
		object _alvo;
		string _membroAlvo, _display, _value;
		bool _aLigar;

		public bool AutoSort { get; set; }
		public bool DoNotTranslate { get; set; }
		public bool DoNotTranslateEnums { get; set; }
		public bool IsTranslated { get; set; }
		public string SearchCriteriaSTR { get; set; }
		public bool ShowSearchToolTip { get; set; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IComparer Sorter { get; set; }

		/// <summary>
		/// Mostra a lista como ComboItem (texto = display, valor = value), escolhe o item cujo
		/// valor é o de target.prop e, a cada escolha, escreve o valor escolhido em target.prop.
		/// </summary>
		public void DataBind(object target, string prop, IList list, string display, string value)
		{
			_alvo = target;
			_membroAlvo = prop;
			_display = display;
			_value = value;
			Encher(list);
			_aLigar = true;
			int i = ComboItem.IndiceDoValor(Items, ComboItem.Ler(target, prop));
			if (i >= 0) SelectedIndex = i;
			_aLigar = false;
		}

		/// <summary>Troca a lista de um DataBind, mantendo a ligação; fica escolhido o item de igual valor, se o houver.</summary>
		public void ListBindRefresh(IList list)
		{
			var antes = SelectedItem as ComboItem;
			_aLigar = true;
			try
			{
				Encher(list);
				int i = antes == null ? -1 : ComboItem.IndiceDoValor(Items, antes.GetValue());
				if (i >= 0) SelectedIndex = i;
			}
			finally { _aLigar = false; }
		}

		void Encher(IList list)
		{
			DataSource = null;
			BeginUpdate();
			Items.Clear();
			if (list != null)
				foreach (object o in list) Items.Add(new ComboItem(o, _display, _value));
			EndUpdate();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!_aLigar && _alvo != null && SelectedItem is ComboItem)
				EscreverValor(_alvo, _membroAlvo, ((ComboItem)SelectedItem).GetValue());
			base.OnSelectedIndexChanged(e);
		}

		/// <summary>Escreve o valor em alvo.membro; se o membro só se lê (XID => ID), escreve em ID.</summary>
		internal static void EscreverValor(object alvo, string membro, object valor)
		{
			var p = alvo.GetType().GetProperty(membro);
			if (p != null && !p.CanWrite) membro = "ID";
			ComboItem.Escrever(alvo, membro, valor);
		}
	}
}
