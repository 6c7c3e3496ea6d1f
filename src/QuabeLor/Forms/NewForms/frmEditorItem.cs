/*
 * Modal dialog that edits one entity in a PropertyGrid. Gravar calls Update and closes with OK
 * only when the update succeeds; Cancelar closes with Cancel. Editar builds the form and shows it;
 * when the result is not OK and the ID is non-zero, it calls Select with that ID, and it returns
 * whether the item was saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Forms.NewForms
{
	/// <summary>
	/// Editor genérico: uma PropertyGrid sobre o item; Ok grava-o com Update (que insere o novo),
	/// Cancelar relê da base de dados o item já gravado.
	/// </summary>
	public class frmEditorItem : Dialog
	{
		readonly PropertyGrid _grelha = new PropertyGrid();
		readonly Button _ok = new Button();
		readonly Button _cancelar = new Button();
		/// <summary>
		/// Set through Item before the dialog is shown; ok_Click uses it without a null check.
		/// </summary>
		DBEntityBase<Sige3Database> _item;

		public frmEditorItem()
		{
			Size = new Size(460, 480);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			_grelha.Dock = DockStyle.Fill;
			_grelha.ToolbarVisible = false;
			_grelha.PropertySort = PropertySort.Alphabetical;
			var fundo = new Panel { Dock = DockStyle.Bottom, Height = 40 };
			_ok.Text = "Gravar";
			_cancelar.Text = "Cancelar";
			// Cancel closes the modal form by itself. _ok has no DialogResult, so a failed save
			// keeps the dialog open.
			_cancelar.DialogResult = DialogResult.Cancel;
			foreach (var b in new[] { _ok, _cancelar })
			{
				b.Size = new Size(85, 26);
				b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				fundo.Controls.Add(b);
			}
			// Buttons are placed by hand, right-aligned: Cancelar 95 px from the right edge,
			// Gravar 91 px further left.
			fundo.Resize += (s, e) =>
			{
				_cancelar.Location = new Point(fundo.Width - 95, 7);
				_ok.Location = new Point(fundo.Width - 186, 7);
			};
			_ok.Click += ok_Click;
			AcceptButton = _ok;
			CancelButton = _cancelar;
			Controls.Add(_grelha);
			Controls.Add(fundo);
		}

		public DBEntityBase<Sige3Database> Item
		{
			get { return _item; }
			set { _item = value; _grelha.SelectedObject = value; }
		}

		void ok_Click(object sender, EventArgs e)
		{
			try
			{
				// A false result or an exception shows a message and returns, leaving the dialog
				// open to retry or cancel.
				if (!_item.Update())
				{
					MsgBox.Go(MsgTipo.Erro, "Não foi possível gravar.", MsgBots.Ok);
					return;
				}
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(ex);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>Edita item; devolve true se foi gravado.</summary>
		public static bool Editar(DBEntityBase<Sige3Database> item, string titulo)
		{
			// A form shown with ShowDialog is not disposed when it closes, so using disposes it.
			using (var f = new frmEditorItem())
			{
				// Without a title, the item's type name is used.
				f.Text = string.IsNullOrEmpty(titulo) ? item.GetType().Name : titulo;
				f.Item = item;
				if (f.ShowDialog() == DialogResult.OK) return true;
				if (item.ID != 0) item.Select(item.ID);
				return false;
			}
		}
	}
}
