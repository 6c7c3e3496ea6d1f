using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Forms.NewForms.CommonControls;

namespace QuabeLor.Forms.NewForms
{
	/// <summary>Um comando acrescentado a uma ListViewer (AddCommand).</summary>
	public class ListViewerCommand
	{
		/// <summary>Verdadeiro: o comando age sobre a linha escolhida e só está activo com uma escolhida.</summary>
		public bool ItemCommand { get; set; }
		public string Key { get; set; }
		public ToolStripItem Button { get; set; }
	}

	/// <summary>
	/// Painel de filtro de uma ListViewer: cada parâmetro é uma etiqueta e um editor (em
	/// ParameterControls, dois por parâmetro). Quando um editor muda, Method corre com os
	/// valores de todos e o resultado passa à grelha (null: a lista sem filtro).
	/// </summary>
	public class ListViewerFilter : FlowLayoutPanel
	{
		readonly List<Control> _controls = new List<Control>();
		bool _aCorrer;

		public ListViewerFilter()
		{
			WrapContents = false;
			AutoScroll = true;
		}

		/// <summary>Etiqueta e editor de cada parâmetro, por ordem.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<Control> ParameterControls { get { return _controls; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Func<object[], IEnumerable> Method { get; set; }

		internal event EventHandler Changed;

		/// <summary>Parâmetro escolhido de uma lista (texto de displayMember), começando em valor.</summary>
		public CComboBox AddParameter(string label, object valor, IEnumerable items, string displayMember)
		{
			var cmb = new CComboBox();
			cmb.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb.Width = 150;
			cmb.DisplayMember = displayMember;
			if (items != null) foreach (object o in items) cmb.Items.Add(o);
			if (valor != null)
			{
				int i = cmb.Items.IndexOf(valor);
				if (i < 0)
				{
					string texto = Convert.ToString(Databind.ComboItem.Ler(valor, displayMember));
					for (int k = 0; k < cmb.Items.Count && i < 0; k++)
						if (Convert.ToString(Databind.ComboItem.Ler(cmb.Items[k], displayMember)) == texto) i = k;
				}
				cmb.SelectedIndex = i >= 0 ? i : (cmb.Items.Count > 0 ? 0 : -1);
			}
			cmb.SelectedIndexChanged += (s, e) => Mudou();
			Juntar(label, cmb);
			return cmb;
		}

		/// <summary>Parâmetro data.</summary>
		public CDateTime AddParameterDateTime(string label, DateTime valor)
		{
			var dt = new CDateTime();
			dt.Format = DateTimePickerFormat.Short;
			dt.Width = 100;
			dt.Value = valor;
			dt.ValueChanged += (s, e) => Mudou();
			Juntar(label, dt);
			return dt;
		}

		void Juntar(string label, Control editor)
		{
			var lbl = new CLabel();
			lbl.Text = label;
			lbl.AutoSize = true;
			lbl.Margin = new Padding(6, 7, 0, 0);
			editor.Margin = new Padding(3, 3, 6, 0);
			_controls.Add(lbl);
			_controls.Add(editor);
			Controls.Add(lbl);
			Controls.Add(editor);
		}

		/// <summary>Os valores dos parâmetros: o item escolhido ou a data.</summary>
		public object[] Values()
		{
			var v = new List<object>();
			for (int i = 1; i < _controls.Count; i += 2)
			{
				var c = _controls[i];
				if (c is DateTimePicker) v.Add(((DateTimePicker)c).Value);
				else if (c is ComboBox) v.Add(((ComboBox)c).SelectedItem);
				else v.Add(null);
			}
			return v.ToArray();
		}

		/// <summary>Corre Method com os valores actuais.</summary>
		public IEnumerable Run()
		{
			if (Method == null) return null;
			_aCorrer = true;
			try { return Method(Values()); }
			finally { _aCorrer = false; }
		}

		void Mudou()
		{
			if (!_aCorrer && Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Janela de lista genérica: título, barra de comandos (Novo / Editar / Apagar e os de
	/// AddCommand), grelha e painel de filtro. Novo e Editar abrem o editor genérico
	/// (frmEditorItem) no item; Apagar chama o Delete do item.
	/// </summary>
	public class ListViewer : FormCalteviaBase
	{
		protected GroupBox groupBox1;
		readonly Label _titulo = new Label();
		readonly ToolStrip _barra = new ToolStrip();
		readonly CDataGrid _grid = new CDataGrid();
		readonly ListViewerFilter _filter = new ListViewerFilter();
		readonly ToolStripButton _btnNovo, _btnEditar, _btnApagar;
		readonly List<ListViewerCommand> _comandos = new List<ListViewerCommand>();
		Func<IEnumerable> _carregar;
		bool _filtrado;

		public ListViewer()
		{
			Size = new Size(800, 500);
			StartPosition = FormStartPosition.CenterScreen;

			_titulo.Dock = DockStyle.Top;
			_titulo.Height = 30;
			_titulo.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
			_titulo.TextAlign = ContentAlignment.MiddleLeft;
			_titulo.Padding = new Padding(6, 0, 0, 0);

			_barra.Dock = DockStyle.Top;
			_barra.GripStyle = ToolStripGripStyle.Hidden;
			_btnNovo = Botao("Novo", "novo", "lv_novo", (s, t) => New());
			_btnEditar = Botao("Editar", "editar", "lv_editar", (s, t) => Edit());
			_btnApagar = Botao("Apagar", "eliminar", "lv_apagar", (s, t) => Delete());
			Commands.AddTester("lv_editar", () => Selected != null);
			Commands.AddTester("lv_apagar", () => Selected != null);

			QuabeLor.Forms.Data.CalteviaDataGridView.PrepararLista(_grid);
			_grid.SelectionChanged += (s, e) => Commands.RunTester();
			_grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && _btnEditar.Visible) Commands.Run("lv_editar"); };

			groupBox1 = new GroupBox();
			groupBox1.Dock = DockStyle.Bottom;
			groupBox1.Height = 54;
			groupBox1.Text = "Filtro";
			_filter.Dock = DockStyle.Fill;
			_filter.Changed += (s, e) => Filtrar();
			groupBox1.Controls.Add(_filter);

			Controls.Add(_grid);
			Controls.Add(groupBox1);
			Controls.Add(_barra);
			Controls.Add(_titulo);
		}

		ToolStripButton Botao(string texto, string icone, string key, EventHandlerCommand accao)
		{
			var b = new ToolStripButton(texto, Imagem(QuabeLor.Resources.Resources.GetIcon(icone)));
			_barra.Items.Add(b);
			Commands.Set(key, accao);
			Commands.Bind(key, b);
			return b;
		}

		static Image Imagem(Icon icon)
		{
			return icon == null ? null : icon.ToBitmap();
		}

		public string Title
		{
			get { return _titulo.Text; }
			set { _titulo.Text = value; Text = value; }
		}

		public bool HideNew { get { return !_btnNovo.Visible; } set { _btnNovo.Visible = !value; } }
		public bool HideEdit { get { return !_btnEditar.Visible; } set { _btnEditar.Visible = !value; } }
		public bool HideApagar { get { return !_btnApagar.Visible; } set { _btnApagar.Visible = !value; } }

		[Browsable(false)]
		public CDataGrid Grid { get { return _grid; } }

		[Browsable(false)]
		public ListViewerFilter Filter { get { return _filter; } }

		/// <summary>Cria o item novo para Novo (o editor genérico grava-o).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Func<DBEntityBase<Sige3Database>> CreateItem { get; set; }

		/// <summary>A linha escolhida (o seu objecto) ou null.</summary>
		[Browsable(false)]
		public object Selected
		{
			get { return _grid.SelectedRows.Count == 0 ? null : _grid.SelectedRows[0].DataBoundItem; }
		}

		/// <summary>Comando na barra. action recebe o item escolhido (ou, se T for uma lista, os escolhidos).</summary>
		public ListViewerCommand AddCommand<T>(string caption, Icon icon, Func<T, bool> action, string key, string tooltip)
		{
			return AddCommand<T>(caption, icon, action, null, key, tooltip);
		}

		public ListViewerCommand AddCommand<T>(string caption, Icon icon, Func<T, bool> action, Func<T, bool> tester, string key, string tooltip)
		{
			var cmd = new ListViewerCommand();
			cmd.Key = string.IsNullOrEmpty(key) ? "lv_cmd" + _comandos.Count : key;
			var b = new ToolStripButton(caption, Imagem(icon));
			b.ToolTipText = string.IsNullOrEmpty(tooltip) ? caption : tooltip;
			_barra.Items.Add(b);
			cmd.Button = b;
			_comandos.Add(cmd);
			Commands.Set(cmd.Key, (s, t) =>
			{
				object arg = Argumento<T>();
				if (cmd.ItemCommand && arg == null) return;
				action((T)arg);
			});
			Commands.AddTester(cmd.Key, () =>
			{
				object arg = Argumento<T>();
				if (arg == null) return !cmd.ItemCommand;
				return tester == null || tester((T)arg);
			});
			Commands.Bind(cmd.Key, b);
			return cmd;
		}

		object Argumento<T>()
		{
			object sel = Selected;
			if (sel is T) return sel;
			if (typeof(IList).IsAssignableFrom(typeof(T)) && !typeof(T).IsInterface && !typeof(T).IsAbstract)
				return _grid.SelectionInto(CDataGrid.NovaListaDe(typeof(T)));
			return null;
		}

		/// <summary>Colunas da grelha; as derivadas juntam as suas (AddColumn) depois de base.DataBind().</summary>
		protected virtual void DataBind()
		{
			_grid.Columns.Clear();
			_grid.AutoGenerateColumns = false;
		}

		/// <summary>Coluna de texto com a propriedade prop; weight é a largura relativa.</summary>
		public DataGridViewColumn AddColumn(string prop, string header, int weight)
		{
			var c = new DataGridViewTextBoxColumn();
			c.DataPropertyName = prop;
			c.Name = prop;
			c.HeaderText = header;
			c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			c.FillWeight = Math.Max(1, weight);
			_grid.Columns.Add(c);
			return c;
		}

		protected override void OnLoad(EventArgs e)
		{
			DataBind();
			Carregar();
			base.OnLoad(e);
		}

		void Carregar()
		{
			_filtrado = false;
			_grid.List = ParaLista(_carregar == null ? null : _carregar());
			Commands.RunTester();
		}

		void Filtrar()
		{
			if (_filter.Method == null || !IsHandleCreated) return;
			IEnumerable r = _filter.Run();
			if (r == null) { Carregar(); return; }
			_filtrado = true;
			_grid.List = ParaLista(r);
			Commands.RunTester();
		}

		static IList ParaLista(IEnumerable e)
		{
			if (e == null) return new List<object>();
			var l = e as IList;
			if (l != null) return l;
			var r = new List<object>();
			foreach (object o in e) r.Add(o);
			return r;
		}

		/// <summary>
		/// Recarrega a lista (com o filtro, se há um aplicado). Esconde Control.Refresh em vez de o
		/// substituir: o Mono chama-o ao repintar (ao abrir um diálogo por cima), o que relia a lista
		/// e levava a escolha para a primeira linha.
		/// </summary>
		public new void Refresh()
		{
			if (_filtrado) Filtrar();
			else Carregar();
			base.Refresh();
		}

		/// <summary>Novo: cria o item (CreateItem) e abre-o no editor genérico.</summary>
		public virtual void New()
		{
			if (CreateItem == null) return;
			var item = CreateItem();
			if (item != null && frmEditorItem.Editar(item, Title)) Refresh();
		}

		/// <summary>Editar: abre o item escolhido no editor genérico.</summary>
		public virtual void Edit()
		{
			var item = Selected as DBEntityBase<Sige3Database>;
			if (item != null && frmEditorItem.Editar(item, Title)) Refresh();
		}

		/// <summary>Apagar: depois de confirmar, chama o Delete do item escolhido.</summary>
		public virtual void Delete()
		{
			var item = Selected as DBEntityBase<Sige3Database>;
			if (item == null) return;
			if (MsgBox.Go(MsgTipo.Question, "Apagar o registo escolhido?", MsgBots.Yes | MsgBots.No) != DialogResult.Yes) return;
			if (!item.Delete()) MsgBox.Go(MsgTipo.Erro, "Não foi possível apagar o registo.", MsgBots.Ok);
			Refresh();
		}

		/// <summary>Mostra a lista list numa janela TForm; Novo cria TItem.</summary>
		public static DialogResult ShowLista<TForm, TItem>(IList list) where TForm : ListViewer, new()
		{
			var f = new TForm();
			f._carregar = () => list;
			if (f.CreateItem == null && typeof(DBEntityBase<Sige3Database>).IsAssignableFrom(typeof(TItem)) && !typeof(TItem).IsAbstract)
				f.CreateItem = () => (DBEntityBase<Sige3Database>)Activator.CreateInstance(typeof(TItem), QuabeLor.Sige3.Business.Sige3AppBase.Database);
			return f.ShowDialog();
		}

		/// <summary>Mostra numa janela TForm a lista que carregar devolve (recarregada em Refresh).</summary>
		public static DialogResult Show<TForm>(Func<IEnumerable> carregar, object owner, string title) where TForm : ListViewer, new()
		{
			var f = new TForm();
			f._carregar = carregar;
			if (!string.IsNullOrEmpty(title)) f.Title = title;
			var janela = owner as IWin32Window;
			return janela == null ? f.ShowDialog() : f.ShowDialog(janela);
		}
	}
}
