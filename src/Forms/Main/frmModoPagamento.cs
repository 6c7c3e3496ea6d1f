/*
 * Lets the user split a document's payment across the payment modes. The constructor lists every
 * mode read from the database, one grid row per mode, with the mode object in the row's Tag and
 * the document's existing amount for that mode already filled in. The caller sets ValorTotal after
 * construction; that may fill the first row and refreshes the label showing what is still to
 * distribute, which is also recomputed after each cell edit. OK accepts only when the typed
 * amounts sum exactly to ValorTotal, and then rebuilds Documento.Pagamentos from the non-zero
 * rows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Forms;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms.Main
{
	/// <summary>
	/// Os modos de pagamento de um documento: um valor por modo, que têm de somar ValorTotal, e as
	/// observações. No OK os valores ficam em Documento.Pagamentos (quem chama grava o documento).
	/// </summary>
	public class frmModoPagamento : Dialog
	{
		readonly Documento _doc;
		readonly DataGridView grid = new DataGridView();
		readonly Label lblTotal = new Label();
		readonly Label lblFalta = new Label();
		readonly TextBox txtObs = new TextBox();
		readonly Button btnOk = new Button();
		readonly Button btnCancel = new Button();
		readonly ModoPagamentoList _modos;
		/// <summary>
		/// Backing value for ValorTotal. It stays 0 until the caller sets it, so before that any
		/// typed amount shows as a negative amount still to distribute.
		/// </summary>
		decimal _valorTotal;

		public frmModoPagamento(Documento doc)
		{
			_doc = doc;
			Text = "Modos de pagamento - " + doc.Descricao;
			ClientSize = new Size(460, 360);
			FormBorderStyle = FormBorderStyle.FixedDialog;

			lblTotal.SetBounds(12, 10, 430, 20);
			grid.SetBounds(12, 36, 436, 190);
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Modo de pagamento", ReadOnly = true, FillWeight = 65 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Valor", FillWeight = 35, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } });
			// The missing amount is recomputed only when a cell edit is committed, not on each
			// keystroke.
			grid.CellEndEdit += (s, e) => ActualizarFalta();
			lblFalta.SetBounds(12, 230, 436, 20);
			var lblObs = new Label { Text = "Observações", Bounds = new Rectangle(12, 256, 200, 18) };
			txtObs.SetBounds(12, 276, 436, 40);
			txtObs.Multiline = true;
			txtObs.Text = doc.Obs;
			btnOk.Text = "OK";
			btnOk.SetBounds(286, 324, 75, 26);
			btnOk.Click += btnOk_Click;
			btnCancel.Text = "Cancelar";
			btnCancel.SetBounds(373, 324, 75, 26);
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblTotal, grid, lblFalta, lblObs, txtObs, btnOk, btnCancel });

			_modos = new ModoPagamentoList(Sige3AppBase.Database);
			_modos.SelectAll();
			foreach (ModoPagamento m in _modos)
			{
				// Looks up the document's existing payment for this mode; a mode with none gets an
				// empty cell.
				DocumentoPagamento p = doc.Pagamentos.Find(x => x.refModoPagamento == m.ID);
				int i = grid.Rows.Add(m.Nome, p == null ? "" : CalteviaConv.ToStr(p.Valor));
				// The Tag carries the mode so btnOk_Click can get its ID back from the row.
				grid.Rows[i].Tag = m;
			}
		}

		/// <summary>O valor que os pagamentos têm de somar. Sem pagamentos, vai todo para o primeiro modo.</summary>
		public decimal ValorTotal
		{
			get { return _valorTotal; }
			set
			{
				_valorTotal = value;
				lblTotal.Text = "Valor a pagar: " + CalteviaConv.MoneyToStr(value);
				// This applies only when the document has no payments: the whole amount goes on
				// the first row, which is the first mode in SelectAll order. For example,
				// ValorTotal 120 with no payments puts 120 in the first row, and nothing is left
				// missing.
				if (_doc.Pagamentos.Count == 0 && grid.Rows.Count > 0) grid.Rows[0].Cells[1].Value = CalteviaConv.ToStr(value);
				ActualizarFalta();
			}
		}

		public string Observacoes
		{
			get { return txtObs.Text; }
		}

		/// <summary>A soma dos valores escritos.</summary>
		public decimal Total
		{
			get
			{
				decimal t = 0;
				foreach (DataGridViewRow r in grid.Rows) t += Valor(r);
				return t;
			}
		}

		static decimal Valor(DataGridViewRow r)
		{
			// A cell that was never filled holds null and counts as 0; any other value goes
			// through CalteviaConv.ToDecimal.
			object v = r.Cells[1].Value;
			return v == null ? 0 : CalteviaConv.ToDecimal(v.ToString());
		}

		void ActualizarFalta()
		{
			decimal falta = ValorTotal - Total;
			// A positive result means less was typed than is due, and a negative one means more.
			// For example, 100 due with 60 and 30 typed shows 10 still to distribute.
			lblFalta.Text = falta == 0 ? "" : "Falta distribuir: " + CalteviaConv.MoneyToStr(falta);
		}

		void btnOk_Click(object sender, EventArgs e)
		{
			// Commits a cell still in edit mode so its value is counted in Total.
			grid.EndEdit();
			// The comparison is exact, so amounts summing to 99.99 against 100 are refused and the
			// dialog stays open.
			if (Total != ValorTotal)
			{
				MsgBox.Go(MsgTipo.Atencao, "Os valores dos modos de pagamento têm de somar " + CalteviaConv.MoneyToStr(ValorTotal) + ".", MsgBots.Ok);
				return;
			}
			// All existing payments are replaced, not merged; only rows with a non-zero amount
			// become payments. Nothing is saved here.
			_doc.Pagamentos.Clear();
			foreach (DataGridViewRow r in grid.Rows)
			{
				decimal v = Valor(r);
				if (v != 0)
					_doc.Pagamentos.Add(new DocumentoPagamento(Sige3AppBase.Database) { refModoPagamento = ((ModoPagamento)r.Tag).ID, Valor = v });
			}
			// Setting DialogResult closes the modal dialog; on the refused path above it stays
			// open.
			DialogResult = DialogResult.OK;
		}
	}
}
