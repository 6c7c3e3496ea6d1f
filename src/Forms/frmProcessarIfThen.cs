using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.Multibanco;
using QuabeLor.Forms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>
	/// Importação dos pagamentos IfThenPay: Consultar pede ao backoffice os pagamentos entre as datas;
	/// Importar liquida, com um recibo cada, as referências pagas e mostra o que aconteceu a cada pagamento.
	/// </summary>
	public class frmProcessarIfThen : Form
	{
		internal readonly DateTimePicker dDe = new DateTimePicker();
		internal readonly DateTimePicker dAte = new DateTimePicker();
		internal readonly Button btnConsultar = new Button();
		internal readonly Button btnImportar = new Button();
		readonly Button btnFechar = new Button();
		internal readonly DataGridView grid = new DataGridView();
		List<IfThenPagamento> _pagamentos = new List<IfThenPagamento>();

		public frmProcessarIfThen()
		{
			Text = "Importação de pagamentos IfThenPay";
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(760, 420);

			var topo = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36, Padding = new Padding(6) };
			dDe.Format = dAte.Format = DateTimePickerFormat.Short;
			dDe.Width = dAte.Width = 110;
			dDe.Value = DateTime.Today.AddDays(-7);
			dAte.Value = DateTime.Today;
			btnConsultar.Text = "Consultar";
			btnConsultar.Click += (s, e) => Consultar();
			btnImportar.Text = "Importar";
			btnImportar.Enabled = false;
			btnImportar.Click += (s, e) => Importar();
			btnFechar.Text = "Fechar";
			btnFechar.DialogResult = DialogResult.Cancel;
			topo.Controls.AddRange(new Control[] { new Label { Text = "De", AutoSize = true, Margin = new Padding(3, 6, 3, 0) }, dDe,
				new Label { Text = "A", AutoSize = true, Margin = new Padding(3, 6, 3, 0) }, dAte, btnConsultar, btnImportar, btnFechar });
			CancelButton = btnFechar;

			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.RowHeadersVisible = false;
			grid.AutoGenerateColumns = false;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Coluna("Data", "Data", 18, "dd-MM-yyyy HH:mm");
			Coluna("Referencia", "Referência", 14, null);
			Coluna("Valor", "Valor", 10, "#,##0.00");
			Coluna("Estado", "Estado", 40, null);
			Controls.Add(grid);
			Controls.Add(topo);
		}

		void Coluna(string prop, string titulo, int peso, string formato)
		{
			var c = new DataGridViewTextBoxColumn { DataPropertyName = prop, HeaderText = titulo, FillWeight = peso };
			if (formato != null) c.DefaultCellStyle.Format = formato;
			grid.Columns.Add(c);
		}

		void Mostrar()
		{
			grid.DataSource = null;
			grid.DataSource = _pagamentos;
			btnImportar.Enabled = _pagamentos.Any(p => !p.Liquidado);
		}

		/// <summary>Pede os pagamentos com a chave, a entidade e a subentidade dos parâmetros.</summary>
		internal void Consultar()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				_pagamentos = IfThenPay.GetPagamentos(CalteviaApplication.SIGE.Params.Multibanco.IFThenURL,
					CalteviaApplication.Params.IFThenChavebackoffice, CalteviaApplication.Params.IFThenEntidade,
					CalteviaApplication.Params.IFThenSubEntidade, dDe.Value.Date, dAte.Value.Date);
			}
			catch (Exception e)
			{
				_pagamentos = new List<IfThenPagamento>();
				MsgBox.Go(MsgTipo.Erro, e.Message, MsgBots.Ok);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			Mostrar();
		}

		/// <summary>Liquida cada pagamento ainda não liquidado e diz quantos o foram.</summary>
		internal void Importar()
		{
			int liquidados = 0;
			Cursor = Cursors.WaitCursor;
			foreach (IfThenPagamento p in _pagamentos.Where(x => !x.Liquidado))
				if (IfThenPay.Liquidar(Sige3AppBase.Database, p)) liquidados++;
			Cursor = Cursors.Default;
			Mostrar();
			MsgBox.Go(MsgTipo.Info, "Pagamentos liquidados: " + liquidados + " de " + _pagamentos.Count, MsgBots.Ok);
		}

		public static void Run()
		{
			using (var f = new frmProcessarIfThen()) f.ShowDialog();
		}
	}
}
