/*
 * Lists the documents of a chosen series and applies one action to the selected rows. Integrating
 * calls UpdateAndIntegrate on documents in Created status; desintegrating calls Desintegrar on
 * documents in Integrado status. Changing the series or switching the radio buttons calls
 * ActualizarGrid, which reloads the series, keeps only the status the action needs and selects
 * every row. Executar processes each selected row, counts successes and collects error messages.
 * It then reloads the grid and shows a single summary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Forms;
using QuabeLor.Forms.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>
	/// Integra ou desintegra os documentos de uma série: integrar grava e integra os documentos
	/// criados (rascunhos de um processamento); desintegrar volta os integrados a rascunho.
	/// </summary>
	public class frmIntegrarDesintegrarSerie : FormCalteviaBase
	{
		readonly ComboBox cmbSerie;
		readonly RadioButton rbIntegrar, rbDesintegrar;
		readonly CalteviaDataGridSearch gridDocumentos;
		readonly Button btnExecutar;

		public frmIntegrarDesintegrarSerie()
		{
			Text = "Integrar / desintegrar série";
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			ClientSize = new Size(560, 400);

			var lbl = new Label { Text = "Série:", AutoSize = true, Location = new Point(12, 15) };
			cmbSerie = new ComboBox { Name = "cmbSerie", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(60, 12), Width = 220, DisplayMember = "Nome" };
			rbIntegrar = new RadioButton { Name = "rbIntegrar", Text = "Integrar", Checked = true, AutoSize = true, Location = new Point(300, 13) };
			rbDesintegrar = new RadioButton { Name = "rbDesintegrar", Text = "Desintegrar", AutoSize = true, Location = new Point(390, 13) };
			gridDocumentos = new CalteviaDataGridSearch
			{
				Name = "gridDocumentos", Location = new Point(12, 45), Size = new Size(536, 305),
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
				AutoGenerateColumns = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Show_integrated_search = false
			};
			gridDocumentos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Documento", DataPropertyName = "Descricao" });
			gridDocumentos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data", DataPropertyName = "Data" });
			gridDocumentos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cliente", DataPropertyName = "Nome" });
			gridDocumentos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Total", DataPropertyName = "Total" });
			btnExecutar = new Button { Name = "btnExecutar", Text = "Executar", Location = new Point(392, 362), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			var btnFechar = new Button { Name = "btnFechar", Text = "Fechar", DialogResult = DialogResult.Cancel, Location = new Point(473, 362), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			Controls.AddRange(new Control[] { lbl, cmbSerie, rbIntegrar, rbDesintegrar, gridDocumentos, btnExecutar, btnFechar });
			CancelButton = btnFechar;

			var series = new TipoDocumentoSerieList(Sige3AppBase.Database);
			series.SelectAll();
			foreach (var s in series) cmbSerie.Items.Add(s);
			cmbSerie.SelectedIndexChanged += (s, e) => ActualizarGrid();
			// Listening on rbIntegrar alone is enough: both radio buttons sit in the same
			// container, so toggling either one flips rbIntegrar.Checked.
			rbIntegrar.CheckedChanged += (s, e) => ActualizarGrid();
			btnExecutar.Click += (s, e) => Executar();
			// Setting SelectedIndex raises SelectedIndexChanged, so the grid is already filled for
			// the first series before the form is shown.
			if (cmbSerie.Items.Count > 0) cmbSerie.SelectedIndex = 0;
			// A grelha perde a selecção ao ser mostrada pela primeira vez.
			Shown += (s, e) => gridDocumentos.SelectAll();
		}

		/// <summary>Os documentos da série que a acção escolhida move: os criados para integrar, os integrados para desintegrar.</summary>
		void ActualizarGrid()
		{
			var serie = cmbSerie.SelectedItem as TipoDocumentoSerie;
			var lista = new DocumentoList(Sige3AppBase.Database);
			// With no series selected, an empty list is bound and btnExecutar is disabled below.
			if (serie != null)
			{
				lista.SelectBySerie(serie);
				DocumentoStatus estado = rbIntegrar.Checked ? DocumentoStatus.Created : DocumentoStatus.Integrado;
				// Every document of the series is loaded, then those not in the target status are
				// removed. For example, integrating shows only Created documents, so already
				// integrated ones never appear.
				lista.RemoveAll(d => d.Status != estado);
			}
			gridDocumentos.SetDataSource(lista);
			// All rows start selected, so Executar acts on the whole filtered list unless the user
			// narrows the selection.
			gridDocumentos.SelectAll();
			btnExecutar.Enabled = lista.Count > 0;
		}

		/// <summary>Integra ou desintegra os documentos escolhidos; os erros mostram-se juntos no fim.</summary>
		void Executar()
		{
			string erros = "";
			int feitos = 0;
			foreach (DataGridViewRow r in gridDocumentos.SelectedRows)
			{
				var doc = (Documento)r.DataBoundItem;
				InsertAndIntegrateResult res = rbIntegrar.Checked ? doc.UpdateAndIntegrate(true) : doc.Desintegrar();
				// A failed document does not stop the loop; its message is appended on its own
				// line, and the remaining rows are still processed.
				if (res.IsOk()) feitos++;
				else erros += res.GetErrorMessage() + "\n";
			}
			// The grid is reloaded after every row is processed, so documents whose status changed
			// leave the list.
			ActualizarGrid();
			string msg = (rbIntegrar.Checked ? "Integrados: " : "Desintegrados: ") + feitos;
			// Any error turns the box into an error message. The text starts with the count, for
			// example "Integrados: 3", followed by each collected error.
			MsgBox.Go(erros == "" ? MsgTipo.Mensagem : MsgTipo.Erro, erros == "" ? msg : msg + "\n" + erros, MsgBots.Ok);
		}

		public static void Run()
		{
			using (var f = new frmIntegrarDesintegrarSerie())
				f.ShowDialog();
		}
	}
}
