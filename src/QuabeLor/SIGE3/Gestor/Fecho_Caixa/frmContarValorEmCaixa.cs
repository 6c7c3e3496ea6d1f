using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Forms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Fecho_Caixa
{
	/// <summary>Contagem do dinheiro na caixa: quantas notas e moedas de cada valor.</summary>
	public class frmContarValorEmCaixa : Form
	{
		internal readonly DataGridView grid = new DataGridView();
		internal readonly Label lblTotal = new Label();
		internal readonly Button btnOk = new Button();
		readonly Button btnCancel = new Button();
		readonly FechoCaixaNumerarioList _lista;

		public frmContarValorEmCaixa(FechoCaixaNumerarioList contagem)
		{
			Text = "Contar valor em caixa";
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(320, 460);

			// Trabalha numa cópia: cancelar deixa a contagem anterior como estava.
			_lista = FechoCaixaNumerarioList.Novo(Sige3AppBase.Database);
			if (contagem != null)
				foreach (FechoCaixaNumerario n in _lista)
				{
					var a = contagem.Find(x => x.Valor == n.Valor);
					if (a != null) n.Quantidade = a.Quantidade;
				}

			grid.Dock = DockStyle.Top;
			grid.Height = 390;
			grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.AutoGenerateColumns = false;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.Columns.Add(Coluna("Valor", "Valor", true, "#,##0.00"));
			grid.Columns.Add(Coluna("Quantidade", "Quantidade", false, "0"));
			grid.Columns.Add(Coluna("Total", "Total", true, "#,##0.00"));
			grid.DataSource = new BindingSource { DataSource = _lista };
			grid.CellValueChanged += (s, e) => MostrarTotal();
			grid.DataError += (s, e) => e.Cancel = true;

			lblTotal.SetBounds(10, 400, 300, 20);
			btnOk.Text = "Ok";
			btnOk.DialogResult = DialogResult.OK;
			btnOk.SetBounds(140, 425, 80, 27);
			btnCancel.Text = "Cancelar";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(230, 425, 80, 27);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { grid, lblTotal, btnOk, btnCancel });
			MostrarTotal();
		}

		static DataGridViewColumn Coluna(string prop, string titulo, bool soLeitura, string formato)
		{
			var c = new DataGridViewTextBoxColumn { DataPropertyName = prop, HeaderText = titulo, ReadOnly = soLeitura };
			c.DefaultCellStyle.Format = formato;
			c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			return c;
		}

		void MostrarTotal()
		{
			grid.InvalidateColumn(2);
			lblTotal.Text = "Total contado: " + CalteviaConv.MoneyToStr(_lista.GetTotal());
		}

		/// <summary>Abre a contagem (a anterior, se há); devolve a nova contagem, ou null se cancelada.</summary>
		public static FechoCaixaNumerarioList Run(FechoCaixaNumerarioList contagem)
		{
			using (var f = new frmContarValorEmCaixa(contagem))
			{
				if (f.ShowDialog() != DialogResult.OK) return null;
				f.grid.EndEdit();
				return f._lista;
			}
		}
	}
}
