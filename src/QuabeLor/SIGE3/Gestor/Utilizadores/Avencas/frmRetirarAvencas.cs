/*
 * Dialog that ends, on a chosen date, one product's avenças for the users picked in a grid. The
 * product combo lists only products that have at least one avença. Changing the product or the
 * date reloads the grid with the users whose avenças of that product are active on that date.
 * Retirar reads those avenças again and calls Retirar inside one transaction on each avença that
 * belongs to a selected user. It then reports how many changed and reloads.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Forms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Gestor.Utilizadores.Avencas
{
	/// <summary>Retira a vários utilizadores as avenças de um produto: acabam na data escolhida.</summary>
	public class frmRetirarAvencas : FormCalteviaBase
	{
		readonly ComboBox cbProduto = new ComboBox { Name = "cbProduto", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly DateTimePicker dtFim = new DateTimePicker { Name = "dtFim", Format = DateTimePickerFormat.Short };
		readonly DataGridView grid = new DataGridView
		{
			Name = "grid", ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoGenerateColumns = false,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
		};
		readonly Button btnRetirar = new Button { Name = "btnRetirar", Text = "Retirar" };
		readonly Button btnFechar = new Button { Name = "btnFechar", Text = "Fechar", DialogResult = DialogResult.Cancel };

		public frmRetirarAvencas()
		{
			Text = "Retirar avenças";
			ClientSize = new Size(520, 420);
			StartPosition = FormStartPosition.CenterParent;
			var lProduto = new Label { Text = "Produto", Location = new Point(8, 12), AutoSize = true };
			var lFim = new Label { Text = "Fim", Location = new Point(340, 12), AutoSize = true };
			cbProduto.SetBounds(70, 8, 260, 21);
			dtFim.SetBounds(375, 8, 135, 21);
			grid.SetBounds(8, 38, 504, 336);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Processo", HeaderText = "Processo", FillWeight = 25 });
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Nome", HeaderText = "Nome", FillWeight = 75 });
			btnRetirar.SetBounds(332, 384, 85, 26);
			btnFechar.SetBounds(427, 384, 85, 26);
			btnRetirar.Anchor = btnFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.AddRange(new Control[] { lProduto, cbProduto, lFim, dtFim, grid, btnRetirar, btnFechar });
			CancelButton = btnFechar;

			dtFim.Value = Sige3AppBase.Now.Date;
			var produtos = new ProdutoList(Sige3AppBase.Database);
			produtos.SelectAll();
			var comAvencas = new UtilizadorAvencaList(Sige3AppBase.Database);
			comAvencas.SelectAll();
			// Keeps a product when any avença read by SelectAll refers to it, whatever that
			// avença's dates.
			produtos.RemoveAll(p => !comAvencas.Exists(a => a.refProduto == p.ID));
			cbProduto.DataSource = produtos;
			cbProduto.SelectedIndexChanged += (s, e) => Carregar();
			dtFim.ValueChanged += (s, e) => Carregar();
			btnRetirar.Click += (s, e) => Retirar();
			Carregar();
		}

		public static void Run()
		{
			using (var f = new frmRetirarAvencas()) f.ShowDialog();
		}

		UtilizadorAvencaList Avencas()
		{
			var l = new UtilizadorAvencaList(Sige3AppBase.Database);
			var p = cbProduto.SelectedItem as Produto;
			// With no product selected the list stays empty, so the grid empties and Retirar is
			// disabled.
			if (p != null) l.SelectActivasByProduto(p.ID, dtFim.Value);
			return l;
		}

		/// <summary>Mostra os utilizadores com avenças do produto ainda activas na data.</summary>
		void Carregar()
		{
			var utilizadores = new UtilizadorList(Sige3AppBase.Database);
			// Distinct shows a user with several matching avenças only once; ids for which GetByID
			// returns no user are skipped.
			foreach (long id in Avencas().Select(a => a.refUtilizador).Distinct())
			{
				var u = Utilizador.GetByID(id);
				if (u != null) utilizadores.Add(u);
			}
			utilizadores.SortByNome();
			grid.DataSource = utilizadores;
			btnRetirar.Enabled = utilizadores.Count > 0;
		}

		void Retirar()
		{
			// The grid holds Utilizador items, so each selected row gives a user ID.
			var escolhidos = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => ((Utilizador)r.DataBoundItem).ID).ToList();
			if (escolhidos.Count == 0) return;
			int n = 0;
			Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
			try
			{
				// The avenças are read again from the database rather than taken from the grid,
				// and only calls to Retirar that return true are counted.
				foreach (var a in Avencas())
					if (escolhidos.Contains(a.refUtilizador) && a.Retirar(dtFim.Value)) n++;
				Sige3AppBase.Database.CommitIfStartedByMe(true);
			}
			catch (Exception ex)
			{
				// On any error the transaction started here is rolled back and the grid is left as
				// it was.
				Sige3AppBase.Database.RollbackIfStartedByMe(true);
				MsgBox.Go(MsgTipo.Erro, "Erro ao retirar as avenças:\n" + ex.Message, MsgBots.Ok);
				return;
			}
			MsgBox.Go(MsgTipo.Informacao, n + " avença(s) retirada(s).", MsgBots.Ok);
			// Reloading after success keeps the grid in step with the avenças as they now stand.
			Carregar();
		}
	}
}
