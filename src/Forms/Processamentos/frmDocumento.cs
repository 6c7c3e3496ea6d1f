/*
 * Read-only viewer for one document. Run builds the form, and Mostrar fills in the title, a header
 * text, one grid row per document line and the totals; the form is then shown modally. Navigation
 * is left to the caller: the previous and next buttons only call the delegates passed to Run with
 * this form. Each button is hidden when its delegate is null and disabled when its test returns
 * false.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Forms;
using QuabeLor.Forms.Data;
using QuabeLor.Forms.NewForms;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
	/// <summary>Mostra um documento só para leitura: cabeçalho, linhas e totais; pode andar para o seguinte e o anterior.</summary>
	public class frmDocumento : Dialog
	{
		readonly Label lblCabecalho = new Label { Name = "lblCabecalho", Location = new Point(10, 10), Size = new Size(600, 60) };
		readonly CalteviaDataGridView grid = new CalteviaDataGridView { Name = "grid" };
		readonly Label lblTotais = new Label { Name = "lblTotais", TextAlign = ContentAlignment.MiddleRight };
		readonly Button btnAnterior = new Button { Name = "btnAnterior", Text = "< Anterior" };
		readonly Button btnSeguinte = new Button { Name = "btnSeguinte", Text = "Seguinte >" };
		readonly Button btnFechar = new Button { Name = "btnFechar", Text = "Fechar", DialogResult = DialogResult.Cancel };
		/// <summary>
		/// Set only by Run; the buttons that call them are hidden when they are null.
		/// </summary>
		Action<Form> _seguinte, _anterior;

		public frmDocumento()
		{
			ClientSize = new Size(620, 400);
			FormBorderStyle = FormBorderStyle.Sizable;
			grid.SetBounds(10, 75, 600, 245);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			// Unbound columns; each name is also used as the header text.
			foreach (var c in new[] { "Descrição", "Quant.", "Preço", "Desc. %", "IVA %", "Total" }) grid.Columns.Add(c, c);
			// Gives the description most of the width: a weight of 250 against the default weight
			// of 100 for each of the other five columns.
			grid.Columns[0].FillWeight = 250;
			lblTotais.SetBounds(10, 325, 600, 30);
			lblTotais.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnAnterior.SetBounds(10, 362, 90, 28);
			btnSeguinte.SetBounds(105, 362, 90, 28);
			btnFechar.SetBounds(520, 362, 90, 28);
			btnAnterior.Anchor = btnSeguinte.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnAnterior.Click += (s, e) => _anterior(this);
			btnSeguinte.Click += (s, e) => _seguinte(this);
			Controls.AddRange(new Control[] { lblCabecalho, grid, lblTotais, btnAnterior, btnSeguinte, btnFechar });
			CancelButton = btnFechar;
		}

		void Mostrar(Documento doc)
		{
			// A number of 0 marks a draft, which has no description to show.
			Text = "Documento " + (doc.Numero == 0 ? "(rascunho)" : doc.Descricao);
			// Any status other than Created or Annuled is shown as invoiced.
			string estado = doc.Status == DocumentoStatus.Created ? "Rascunho" : doc.Status == DocumentoStatus.Annuled ? "Anulado" : "Facturado";
			// The user and notes lines are added only when present.
			lblCabecalho.Text = (doc.Numero == 0 ? "Rascunho" : doc.TipoDocumentoNome + " " + doc.Descricao) + "    Data: " + doc.Data.ToString("dd-MM-yyyy")
				+ "    Estado: " + estado + "\nCliente: " + doc.Nome + "    NIF: " + doc.NIF
				+ (doc.Utilizador == null ? "" : "\nUtilizador: " + doc.Utilizador.Nome)
				+ (string.IsNullOrEmpty(doc.Obs) ? "" : "\nObs.: " + doc.Obs);
			// Numbers use the current culture's decimal separator. "0.00##" prints a price with 2
			// to 4 decimals, for example 2.125 as 2,125 under a Portuguese culture.
			var pt = CultureInfo.CurrentCulture;
			foreach (DocumentoLinha l in doc.Linhas)
				grid.Rows.Add(l.Descricao, l.Quant.ToString("0.##", pt), l.PrecoUnitario.ToString("0.00##", pt), l.DescontoTaxa100.ToString("0.##", pt),
					l.IvaTaxa100AsStr, l.TotalComIva.ToString("0.00", pt));
			var t = doc.Totais;
			lblTotais.Text = "Sem IVA: " + CalteviaConv.MoneyToStr(t.TotalSemIva) + "    IVA: " + CalteviaConv.MoneyToStr(t.TotalIva)
				+ "    Total: " + CalteviaConv.MoneyToStr(t.TotalComIva);
		}

		public static void Run(Documento doc)
		{
			// Plain view with no navigation: both buttons are hidden.
			Run(doc, null, null, null, null);
		}

		/// <summary>Mostra doc; seguinte / anterior (com o teste de quando se podem usar) fecham este e mostram o outro.</summary>
		public static void Run(Documento doc, Action<Form> seguinte, Action<Form> anterior, Func<bool> seguinteActivo, Func<bool> anteriorActivo)
		{
			// A null document shows nothing.
			if (doc == null) return;
			using (var f = new frmDocumento())
			{
				f._seguinte = seguinte;
				f._anterior = anterior;
				f.btnSeguinte.Visible = seguinte != null;
				f.btnAnterior.Visible = anterior != null;
				// The tests run once, when the form opens, and are not checked again while it is
				// shown.
				f.btnSeguinte.Enabled = seguinte != null && (seguinteActivo == null || seguinteActivo());
				f.btnAnterior.Enabled = anterior != null && (anteriorActivo == null || anteriorActivo());
				f.Mostrar(doc);
				f.ShowDialog();
			}
		}
	}
}
