/*
 * Record editor for one UtilizadorAvenca. Mostrar copies the avença into the controls and Ler
 * copies the controls back. Each combo, number, date, check box and text box calls Ler on every
 * change, so the avença is updated as the user edits. The _aMostrar flag is set while the code
 * fills the controls, so those changes do not write half-filled values back. Until DefineDataBind
 * binds the product combo, Mostrar leaves the product unselected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Utilizadores.Avencas
{
	/// <summary>Edita uma avença: produto, quantidade, tipo, periodicidade, descrição, descontos, preço, datas e dias da semana.</summary>
	public class ucAvenca : QuabeLor.Forms.RecordBase
	{
		UtilizadorAvenca _avenca;
		/// <summary>
		/// True while the code fills the controls; Ler returns at once while it is set.
		/// </summary>
		bool _aMostrar;
		readonly ComboBox cbProduto = new ComboBox { Name = "cbProduto", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly ComboBox cbTipo = new ComboBox { Name = "cbTipo", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly ComboBox cbPeriodicidade = new ComboBox { Name = "cbPeriodicidade", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly NumericUpDown nQuant = new NumericUpDown { Name = "nQuant", DecimalPlaces = 2, Maximum = 100000 };
		readonly TextBox tDescricao = new TextBox { Name = "tDescricao" };
		readonly NumericUpDown nDesconto = new NumericUpDown { Name = "nDesconto", DecimalPlaces = 2, Maximum = 100 };
		readonly NumericUpDown nDescontoIrmaos = new NumericUpDown { Name = "nDescontoIrmaos", DecimalPlaces = 2, Maximum = 100 };
		readonly CheckBox chkPrecoProprio = new CheckBox { Name = "chkPrecoProprio", Text = "Preço próprio" };
		readonly NumericUpDown nPreco = new NumericUpDown { Name = "nPreco", DecimalPlaces = 2, Maximum = 1000000 };
		readonly DateTimePicker dtInicio = new DateTimePicker { Name = "dtInicio", Format = DateTimePickerFormat.Short };
		readonly CheckBox chkFim = new CheckBox { Name = "chkFim", Text = "Fim" };
		readonly DateTimePicker dtFim = new DateTimePicker { Name = "dtFim", Format = DateTimePickerFormat.Short };
		/// <summary>
		/// Indexed Monday to Sunday, the same order Mostrar and Ler use for Seg to Dom.
		/// </summary>
		readonly CheckBox[] dias = new CheckBox[7];

		public ucAvenca()
		{
			// Each row is 26 pixels tall; labels sit at x 4 and inputs at x 110.
			int y = 4;
			Linha("Produto", cbProduto, ref y);
			Linha("Quantidade", nQuant, ref y);
			Linha("Tipo", cbTipo, ref y);
			Linha("Periodicidade", cbPeriodicidade, ref y);
			Linha("Descrição", tDescricao, ref y);
			Linha("Desconto %", nDesconto, ref y);
			Linha("Desc. irmãos %", nDescontoIrmaos, ref y);
			chkPrecoProprio.SetBounds(4, y, 100, 21);
			nPreco.SetBounds(110, y, 100, 21);
			Controls.Add(chkPrecoProprio);
			Controls.Add(nPreco);
			y += 26;
			Linha("Início", dtInicio, ref y);
			chkFim.SetBounds(4, y, 100, 21);
			dtFim.SetBounds(110, y, 120, 21);
			Controls.Add(chkFim);
			Controls.Add(dtFim);
			y += 26;
			string[] nomes = { "Seg", "Ter", "Qua", "Qui", "Sex", "Sab", "Dom" };
			for (int i = 0; i < 7; i++)
			{
				dias[i] = new CheckBox { Name = "chk" + nomes[i], Text = nomes[i] };
				dias[i].SetBounds(4 + i * 52, y, 50, 21);
				Controls.Add(dias[i]);
			}

			cbTipo.DataSource = Enum.GetValues(typeof(Sige3EnumTipoAvenca));
			cbPeriodicidade.DataSource = AvencaPeriodicidade.Todas;
			// Runs after all controls are added, so it also wires chkPrecoProprio, chkFim and the
			// seven day boxes; labels match no branch.
			foreach (Control c in Controls)
			{
				if (c is ComboBox) ((ComboBox)c).SelectedIndexChanged += (s, e) => Ler();
				else if (c is NumericUpDown) ((NumericUpDown)c).ValueChanged += (s, e) => Ler();
				else if (c is DateTimePicker) ((DateTimePicker)c).ValueChanged += (s, e) => Ler();
				else if (c is CheckBox) ((CheckBox)c).CheckedChanged += (s, e) => Ler();
				else if (c is TextBox) c.TextChanged += (s, e) => Ler();
			}
		}

		void Linha(string texto, Control c, ref int y)
		{
			var l = new Label { Text = texto };
			l.SetBounds(4, y + 3, 104, 18);
			c.SetBounds(110, y, 300, 21);
			Controls.Add(l);
			Controls.Add(c);
			y += 26;
		}

		/// <summary>A avença editada; null cria uma nova.</summary>
		[System.ComponentModel.Browsable(false)]
		public UtilizadorAvenca Avenca
		{
			get
			{
				// Assigning through the setter makes a new avença appear in the controls at once.
				if (_avenca == null) Avenca = new UtilizadorAvenca(Sige3AppBase.Database);
				return _avenca;
			}
			set
			{
				_avenca = value;
				// Setting null clears the field without touching the controls; the next get
				// creates a new avença.
				if (value != null) Mostrar();
			}
		}

		/// <summary>Avença única: tem fim e quantidade 1, que deixam de se poder mudar.</summary>
		public void SetAvencaUnica(bool unica)
		{
			// These changes raise the control events, so when an avença is set, Ler also writes
			// the active end date and quantity 1 into it.
			if (unica)
			{
				chkFim.Checked = true;
				nQuant.Value = 1;
			}
			chkFim.Enabled = !unica;
			nQuant.Enabled = !unica;
		}

		protected override void DefineDataBind()
		{
			var produtos = new ProdutoList(Sige3AppBase.Database);
			produtos.SelectAll();
			// Only products that can be sold are offered. A blank Produto goes first, so an avença
			// without a product still has an entry to select.
			produtos.RemoveAll(p => !p.PodeVender);
			produtos.Insert(0, new Produto(Sige3AppBase.Database) { Descricao = "" });
			// Setting DataSource selects an item and raises SelectedIndexChanged; the flag stops
			// Ler from writing that product into the avença.
			_aMostrar = true;
			cbProduto.DataSource = produtos;
			_aMostrar = false;
			Mostrar();
		}

		void Mostrar()
		{
			var a = Avenca;
			_aMostrar = true;
			var produtos = cbProduto.DataSource as ProdutoList;
			// A negative index from IndexOfID falls back to the blank entry at 0.
			if (produtos != null) cbProduto.SelectedIndex = Math.Max(0, produtos.IndexOfID(a.refProduto));
			nQuant.Value = (decimal)a.Quant;
			cbTipo.SelectedItem = a.Tipo;
			cbPeriodicidade.SelectedItem = a.Periodicidade;
			if (a.Periodicidade == null) cbPeriodicidade.SelectedIndex = -1;
			tDescricao.Text = a.Descricao;
			// The avença holds discounts as fractions and the controls show percent: 0.15 appears
			// as 15.
			nDesconto.Value = (decimal)(a.Desconto * 100);
			nDescontoIrmaos.Value = (decimal)(a.DescontoIrmaos * 100);
			chkPrecoProprio.Checked = a.UsaPrecoProprio;
			nPreco.Value = a.PrecoProprio;
			dtInicio.Value = a.Inicio;
			chkFim.Checked = a.FimActive;
			dtFim.Value = a.Fim;
			bool[] d = { a.Seg, a.Ter, a.Qua, a.Qui, a.Sex, a.Sab, a.Dom };
			for (int i = 0; i < 7; i++) dias[i].Checked = d[i];
			_aMostrar = false;
			nPreco.Enabled = a.UsaPrecoProprio;
			dtFim.Enabled = a.FimActive;
		}

		/// <summary>Passa o que está nos controlos para a avença.</summary>
		void Ler()
		{
			// Reads _avenca rather than Avenca, so a change made before an avença exists does not
			// create one.
			if (_aMostrar || _avenca == null) return;
			var a = _avenca;
			var p = cbProduto.SelectedItem as Produto;
			a.refProduto = p == null ? 0 : p.ID;
			// An empty description is filled with the chosen product's description. The flag keeps
			// TextChanged from re-entering Ler, and the line that sets Descricao below then stores
			// the filled text.
			if (p != null && p.ID != 0 && tDescricao.Text == "")
			{
				_aMostrar = true;
				tDescricao.Text = p.Descricao;
				_aMostrar = false;
			}
			a.Quant = (double)nQuant.Value;
			if (cbTipo.SelectedItem != null) a.Tipo = (Sige3EnumTipoAvenca)cbTipo.SelectedItem;
			var per = cbPeriodicidade.SelectedItem as AvencaPeriodicidade;
			// No chosen periodicity is stored as 0.
			a.refAvencaPeriodicidade = per == null ? 0 : per.ID;
			a.Descricao = tDescricao.Text;
			// Percent goes back to a fraction: 12.5 in the control becomes 0.125.
			a.Desconto = (double)nDesconto.Value / 100;
			a.DescontoIrmaos = (double)nDescontoIrmaos.Value / 100;
			a.UsaPrecoProprio = chkPrecoProprio.Checked;
			a.PrecoProprio = nPreco.Value;
			a.Inicio = dtInicio.Value.Date;
			a.FimActive = chkFim.Checked;
			a.Fim = dtFim.Value.Date;
			a.Seg = dias[0].Checked; a.Ter = dias[1].Checked; a.Qua = dias[2].Checked; a.Qui = dias[3].Checked;
			a.Sex = dias[4].Checked; a.Sab = dias[5].Checked; a.Dom = dias[6].Checked;
			nPreco.Enabled = a.UsaPrecoProprio;
			dtFim.Enabled = a.FimActive;
		}
	}
}
