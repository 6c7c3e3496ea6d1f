/*
 * Shows the objects of ItemList in a grid with one text column per name in ColumnsList, plus three
 * small buttons to add, edit and delete. Setting ColumnsList rebuilds the columns, and setting
 * ItemList rebuilds the columns and binds the grid again through a new BindingSource. Botoes works
 * out which buttons are enabled after every selection change and every rebind. Adding and editing
 * both go through Abrir, which loads the object into ItemsForm and shows it modally. Only after
 * the dialog returns OK is the entity inserted or updated, and the grid is then read again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Forms
{
	/// <summary>
	/// Painel com a grelha de ItemList (colunas de ColumnsList) e os botões Novo / Editar / Apagar.
	/// Novo e Editar abrem ItemsForm com Item posto e InitMe chamado; com Ok, o item é gravado.
	/// </summary>
	public class ListPanel : UserControl
	{
		/// <summary>
		/// Called by Novo to build the new entity; if it returns null, nothing is opened.
		/// </summary>
		public delegate DBEntityBase<Sige3Database> CreateItenDelegate();

		readonly DataGridView _grid = new DataGridView();
		readonly FlowLayoutPanel _botoes = new FlowLayoutPanel();
		readonly Button _novo = new Button(), _editar = new Button(), _apagar = new Button();
		List<string> _columns;
		IList _items;
		bool _showButtonText;

		public ListPanel()
		{
			QuabeLor.Forms.Data.CalteviaDataGridView.PrepararLista(_grid);
			_grid.MultiSelect = false;
			_grid.SelectionChanged += (s, e) => Botoes();
			// A RowIndex of -1 is the column header row, so a double-click on a header does not
			// open the editor.
			_grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Editar(); };
			_botoes.Dock = DockStyle.Bottom;
			_botoes.Height = 30;
			foreach (var b in new[] { _novo, _editar, _apagar })
			{
				b.Size = new Size(28, 24);
				_botoes.Controls.Add(b);
			}
			_novo.Click += (s, e) => Novo();
			_editar.Click += (s, e) => Editar();
			_apagar.Click += (s, e) => Apagar();
			// The setter has to run to give the buttons their compact "+", "..." and "-" captions
			// and 28-pixel width; the field's default of false alone would leave them blank.
			ShowButtonText = false;
			Controls.Add(_grid);
			Controls.Add(_botoes);
			// At construction ItemsForm, the delegate and the list are all still null and nothing
			// is selected, so all three buttons start disabled.
			Botoes();
		}

		/// <summary>As propriedades mostradas, uma coluna cada.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<string> ColumnsList
		{
			get { return _columns; }
			set { _columns = value; Colunas(); }
		}

		/// <summary>A lista mostrada.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList ItemList
		{
			get { return _items; }
			// The columns are rebuilt before rebinding, so the new source binds to the current
			// column set.
			set { _items = value; Colunas(); Reler(); }
		}

		/// <summary>A janela que edita um item.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public frmItemsBase ItemsForm { get; set; }

		/// <summary>Cria o item de Novo.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CreateItenDelegate OnCreateItemDelegate { get; set; }

		public bool HaveCancel { get; set; }

		public bool ShowButtonText
		{
			get { return _showButtonText; }
			set
			{
				_showButtonText = value;
				_novo.Text = value ? "Novo" : "+";
				_editar.Text = value ? "Editar" : "...";
				_apagar.Text = value ? "Apagar" : "-";
				foreach (var b in new[] { _novo, _editar, _apagar }) b.Width = value ? 70 : 28;
			}
		}

		object Escolhido
		{
			// With MultiSelect off, at most one row is selected, and its bound object is the
			// current item.
			get { return _grid.SelectedRows.Count == 0 ? null : _grid.SelectedRows[0].DataBoundItem; }
		}

		void Colunas()
		{
			_grid.Columns.Clear();
			var props = _columns;
			// A null ColumnsList leaves the grid with no columns defined here.
			if (props == null) return;
			foreach (string p in props)
			{
				var c = new DataGridViewTextBoxColumn();
				c.DataPropertyName = p;
				c.HeaderText = p;
				c.Name = p;
				c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				_grid.Columns.Add(c);
			}
		}

		void Reler()
		{
			// Clearing the source first makes the grid bind again even when _items is the same
			// instance after an Add or Remove.
			_grid.DataSource = null;
			if (_items != null) _grid.DataSource = new BindingSource(_items, null);
			Botoes();
		}

		void Botoes()
		{
			_novo.Enabled = ItemsForm != null && OnCreateItemDelegate != null && _items != null;
			_editar.Enabled = ItemsForm != null && Escolhido != null;
			// Rows whose object is not an entity can be opened with Editar but never deleted.
			_apagar.Enabled = Escolhido is DBEntityBase<Sige3Database>;
		}

		bool Abrir(object item)
		{
			// Item must be set and InitMe called before ShowDialog. The owner is FindForm(), which
			// is null when the panel is not on a form.
			ItemsForm.Item = item;
			ItemsForm.InitMe();
			return ItemsForm.ShowDialog(FindForm()) == DialogResult.OK;
		}

		void Novo()
		{
			if (ItemsForm == null || OnCreateItemDelegate == null || _items == null) return;
			var item = OnCreateItemDelegate();
			if (item == null || !Abrir(item)) return;
			// A null item or a cancelled dialog returns earlier, and the list stays unchanged. The
			// item is added to the list only when Insert returns true; a failed insert gives no
			// message.
			if (item.Insert())
			{
				_items.Add(item);
				Reler();
			}
		}

		void Editar()
		{
			var item = Escolhido;
			if (ItemsForm == null || item == null) return;
			// A non-entity selection still opens the dialog, but nothing is saved for it.
			var ent = item as DBEntityBase<Sige3Database>;
			if (Abrir(item))
			{
				if (ent != null) ent.Update();
			}
			else if (ent != null && ent.ID != 0) ent.Select(ent.ID);
			Reler();
		}

		void Apagar()
		{
			var ent = Escolhido as DBEntityBase<Sige3Database>;
			if (ent == null) return;
			if (MsgBox.Go(MsgTipo.Question, "Apagar o registo escolhido?", MsgBots.Yes | MsgBots.No) != DialogResult.Yes) return;
			// The entry is removed from the list only when Delete returns true.
			if (ent.Delete())
			{
				_items.Remove(ent);
				Reler();
			}
		}
	}
}
