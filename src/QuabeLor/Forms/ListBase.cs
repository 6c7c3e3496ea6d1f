using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Forms.ButtonBars;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Forms
{
	/// <summary>Grelha de uma ListBase: acrescenta e actualiza linhas da lista mostrada.</summary>
	public class ListBaseGrid : CalteviaDataGridSearch
	{
		/// <summary>Acrescenta item à lista mostrada (se lhe pertencer) e selecciona-o.</summary>
		public void AddBindRow(Predicate<object> pertence, object item)
		{
			if (item == null || List == null || (pertence != null && !pertence(item))) return;
			List.Add(item);
			Reler();
			Seleccionar(item);
		}

		/// <summary>Substitui na lista o item igual a item; sai dela se já não lhe pertencer.</summary>
		public void UpdateBindRow(Predicate<object> pertence, object item)
		{
			if (item == null || List == null) return;
			int i = List.IndexOf(item);
			bool fica = pertence == null || pertence(item);
			if (i >= 0)
			{
				if (fica) List[i] = item;
				else List.RemoveAt(i);
			}
			else if (fica) List.Add(item);
			Reler();
			if (fica) Seleccionar(item);
		}

		/// <summary>Tira os itens da lista mostrada.</summary>
		public void RemoveBindRows(IEnumerable itens)
		{
			if (List == null || itens == null) return;
			foreach (object o in itens) List.Remove(o);
			Reler();
		}

		void Reler()
		{
			var bs = DataSource as BindingSource;
			if (bs != null) bs.ResetBindings(false);
		}

		void Seleccionar(object item)
		{
			ClearSelection();
			foreach (DataGridViewRow r in Rows)
				if (Equals(r.DataBoundItem, item))
				{
					r.Selected = true;
					if (Columns.Count > 0) CurrentCell = r.Cells[PrimeiraColunaVisivel(this)];
					break;
				}
		}
	}

	/// <summary>
	/// Lista (controlo): grelha, barra de comandos e menu. As derivadas enchem a grelha em
	/// GridFormat (DefaultColumns + SetGridColumns + grid.SetDataSource) e registam os seus
	/// comandos em Init. Novo (01), Editar (02) e Apagar (03) aparecem quando a derivada
	/// reescreve Insert / Edit / Delete; Refresh recarrega (evento OnRefresh).
	/// </summary>
	public class ListBase : UserControl
	{
		public enum ViewTypes { Table, Bottom, Select, Edit }

		protected ListBaseGrid grid;
		readonly ToolStrip _toolBar = new ToolStrip();
		readonly ContextMenuStrip _menu = new ContextMenuStrip();
		readonly Panel _fundo = new Panel();
		readonly Button _btnOk = new Button();
		readonly DataGridColumnList _defaultColumns = new DataGridColumnList();
		ViewTypes _viewType = ViewTypes.Table;

		public event Event OnRefresh;
		public event Event OnOk;
		public event Event OnGridResize;

		public ListBase()
		{
			grid = new ListBaseGrid();
			QuabeLor.Forms.Data.CalteviaDataGridView.PrepararLista(grid);
			grid.ContextMenuStrip = _menu;
			grid.Resize += (s, e) => { if (OnGridResize != null) OnGridResize(); };
			grid.SelectionChanged += (s, e) => { if (Form != null) Form.Commands.RunTester(); };
			grid.CellDoubleClick += grid_CellDoubleClick;

			_toolBar.Dock = DockStyle.Top;
			_toolBar.GripStyle = ToolStripGripStyle.Hidden;
			_toolBar.ImageScalingSize = new Size(16, 16);

			_fundo.Dock = DockStyle.Bottom;
			_fundo.Height = 38;
			_btnOk.Text = "Ok";
			_btnOk.Size = new Size(85, 26);
			_btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnOk.Click += (s, e) => RaiseOk();
			_fundo.Controls.Add(_btnOk);
			_fundo.Resize += (s, e) => _btnOk.Location = new Point(_fundo.Width - _btnOk.Width - 8, 6);
			_fundo.Visible = false;

			Controls.Add(grid);
			Controls.Add(_toolBar);
			Controls.Add(_fundo);
		}

		/// <summary>A janela onde a lista está (tem os Commands).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FormCalteviaBase Form { get; private set; }

		/// <summary>A grelha (um DataGridView).</summary>
		[Browsable(false)]
		public ListBaseGrid Grid { get { return grid; } }

		[Browsable(false)]
		public ContextMenuStrip Menu { get { return _menu; } }

		[Browsable(false)]
		public ToolStrip ToolBar { get { return _toolBar; } }

		public string ActionKey { get; set; }
		public string CommandID { get; set; }
		public string ListID { get; set; }

		/// <summary>Table: só a lista; Bottom: com o botão Ok em baixo (escolha).</summary>
		public ViewTypes ViewType
		{
			get { return _viewType; }
			set { _viewType = value; _fundo.Visible = value == ViewTypes.Bottom; }
		}

		public ViewTypes NextViewType { get; set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataGridColumnList DefaultColumns { get { return _defaultColumns; } }

		/// <summary>O primeiro tipo passa a ViewType, o segundo a NextViewType.</summary>
		public void SetViewType(params ViewTypes[] viewTypes)
		{
			if (viewTypes == null) return;
			if (viewTypes.Length > 0) ViewType = viewTypes[0];
			if (viewTypes.Length > 1) NextViewType = viewTypes[1];
		}

		/// <summary>Liga a lista à janela: comandos Novo/Editar/Apagar/Actualizar e o menu (InitMenu).</summary>
		public virtual void Init(FormCalteviaBase frm, object tag)
		{
			Form = frm;
			Tag = tag;
			_toolBar.Items.Clear();
			_menu.Items.Clear();
			if (Reescrito("Insert"))
			{
				Form.Commands.Set("01", Insert);
				ToolBar_Add_Item("Novo", "01", QuabeLor.Resources.Resources.GetIcon("novo"));
			}
			if (Reescrito("Edit"))
			{
				Form.Commands.Set("02", Edit);
				Form.Commands.AddTester("02", EditTestBase);
				ToolBar_Add_Item("Editar", "02", QuabeLor.Resources.Resources.GetIcon("editar"));
			}
			if (Reescrito("Delete"))
			{
				Form.Commands.Set("03", Delete);
				Form.Commands.AddTester("03", DeleteTest);
				ToolBar_Add_Item("Apagar", "03", QuabeLor.Resources.Resources.GetIcon("eliminar"));
			}
			Form.Commands.Set("00", (s, t) => Refresh());
			ToolBar_Add_Item("Actualizar", "00", QuabeLor.Resources.Resources.GetIcon("actualizar"));
			InitMenu();
		}

		bool Reescrito(string metodo)
		{
			var m = GetType().GetMethod(metodo, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
				null, new[] { typeof(object), typeof(object) }, null);
			return m != null && m.DeclaringType != typeof(ListBase);
		}

		/// <summary>Junta os comandos próprios da lista (ToolBar_Add_Item, Menu_Add_Item).</summary>
		public virtual void InitMenu()
		{
		}

		/// <summary>Botão na barra que corre o comando key da janela.</summary>
		public ToolStripItem ToolBar_Add_Item(string text, string key, Icon icon, params AplicacaoTipos[] aplicacoes)
		{
			var item = new ToolStripButton(text, icon == null ? null : icon.ToBitmap());
			item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			_toolBar.Items.Add(item);
			if (Form != null) Form.Commands.Bind(key, item);
			return item;
		}

		/// <summary>Item do menu da grelha que corre o comando key da janela.</summary>
		public ToolStripItem Menu_Add_Item(string text, string key, Icon icon, ItemsTipo tipo)
		{
			var item = new ToolStripMenuItem(text, icon == null ? null : icon.ToBitmap());
			_menu.Items.Add(item);
			if (Form != null) Form.Commands.Bind(key, item);
			return item;
		}

		/// <summary>Esconde a barra de comandos.</summary>
		public void HideAllButtons()
		{
			_toolBar.Visible = false;
		}

		public void SetCursorWait(bool espera)
		{
			Cursor = espera ? Cursors.WaitCursor : Cursors.Default;
			if (Form != null) Form.Cursor = Cursor;
		}

		/// <summary>
		/// Recarrega a lista (evento OnRefresh) e actualiza os comandos. Esconde Control.Refresh (não o
		/// reescreve): o Mono chama-o sempre que a janela se desactiva e reactiva à volta de um diálogo.
		/// </summary>
		public new void Refresh()
		{
			if (OnRefresh != null) OnRefresh();
			if (Form != null) Form.Commands.RunTester();
			base.Refresh();
		}

		public void RaiseRefresh()
		{
			Refresh();
		}

		protected void RaiseOk()
		{
			if (OnOk != null) OnOk();
		}

		void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || Form == null) return;
			if (ViewType == ViewTypes.Bottom) RaiseOk();
			else Form.Commands.Run("02", this, Tag);
		}

		/// <summary>Põe as colunas de DefaultColumns na grelha (largura proporcional ao peso).</summary>
		protected virtual void SetGridColumns()
		{
			grid.Columns.Clear();
			var colunas = new List<DataGridViewColumn>();
			foreach (DataGridColumn col in _defaultColumns)
			{
				DataGridViewColumn c;
				if (col.ColumnType == DataGridColumn.ColumnTypes.Image || col.ColumnType == DataGridColumn.ColumnTypes.SmallImage)
					c = new DataGridViewImageColumn(col.ColumnType == DataGridColumn.ColumnTypes.SmallImage);
				else if (col.ColumnType == DataGridColumn.ColumnTypes.CheckBox || col.ColumnType == DataGridColumn.ColumnTypes.Boolean)
					c = new DataGridViewCheckBoxColumn();
				else
					c = new DataGridViewTextBoxColumn();
				c.DataPropertyName = col.PropertyName;
				c.HeaderText = col.Name;
				c.Name = col.PropertyName;
				c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				c.FillWeight = Math.Max(1f, col.ColFillWeight * 100f);
				colunas.Add(c);
			}
			grid.Columns.AddRange(colunas.ToArray());
			// GridFormat volta a juntar as colunas sempre que corre.
			_defaultColumns.Clear();
		}

		/// <summary>Define as colunas e enche a grelha.</summary>
		protected virtual void GridFormat()
		{
		}

		/// <summary>Diz se o item pertence à lista mostrada (filtro actual).</summary>
		protected virtual bool BelongsToActualGrid(object item)
		{
			return true;
		}

		protected virtual void Insert(object sender, object tag)
		{
		}

		protected virtual void Edit(object sender, object tag)
		{
		}

		protected virtual void Delete(object sender, object tag)
		{
		}

		bool EditTestBase()
		{
			return grid.SelectedRows.Count == 1;
		}

		protected virtual bool DeleteTest()
		{
			return grid.SelectedRows.Count > 0;
		}

		/// <summary>Apaga itens com apagar (que devolve os apagados) e tira-os da grelha.</summary>
		protected void BindDelete(Func<List<object>, List<object>> apagar, List<object> itens)
		{
			if (itens == null || itens.Count == 0) return;
			List<object> apagados = apagar(itens);
			grid.RemoveBindRows(apagados);
			if (Form != null) Form.Commands.RunTester();
		}
	}
}
