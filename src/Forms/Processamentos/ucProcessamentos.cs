/*
 * List of processings built on ListBase. Init loads them all, formats the grid and registers two
 * extra commands, "04" and "05", each enabled only when exactly one row is selected. Insert, Edit
 * and Delete override the base list's actions, and a refresh reloads the whole list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;
using QuabeLor.Forms.GridCilumns;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
	/// <summary>
	/// Os processamentos prévios. Novo abre o processamento automático (frmProcessar), Editar o
	/// cabeçalho (frmProcessamento), Apagar apaga com o progresso (frmApagarProcessamento);
	/// Documentos e Utilizadores abrem os do processamento escolhido.
	/// </summary>
	public class ucProcessamentos : ListBase
	{
		ProcessamentoList lista;

		public void Init(FormCalteviaBase frm)
		{
			Init(frm, null);
		}

		public override void Init(FormCalteviaBase frm, object tag)
		{
			base.Init(frm, tag);
			lista = new ProcessamentoList(Sige3AppBase.Database);
			lista.SelectAll();
			GridFormat();

			// These codes match the toolbar items added in InitMenu.
			Form.Commands.Set("04", Documentos);
			Form.Commands.AddTester("04", UmSeleccionado);
			Form.Commands.Set("05", Utilizadores);
			Form.Commands.AddTester("05", UmSeleccionado);
			Form.Commands.NewControl(this);
			// Runs the testers now so the buttons reflect the starting selection.
			Form.Commands.RunTester();
		}

		public override void InitMenu()
		{
			ToolBar_Add_Item("Documentos", "04", QuabeLor.Resources.Resources.GetIcon("documento"));
			ToolBar_Add_Item("Utilizadores", "05", QuabeLor.Resources.Resources.GetIcon("aluno"));
			OnRefresh += () => { lista.SelectAll(); grid.SetDataSource(lista); };
		}

		protected override void GridFormat()
		{
			DefaultColumns.Add(new DataGridColumn("DataAsString", "Data", 0.15f));
			DefaultColumns.Add(new DataGridColumn("Nome", "Descrição", 0.45f));
			DefaultColumns.Add(new DataGridColumn("Mes", "Mês", 0.15f));
			DefaultColumns.Add(new DataGridColumn("TipoNome", "Tipo", 0.25f));
			SetGridColumns();
			grid.SetDataSource(lista);
		}

		Processamento Seleccionado()
		{
			// Returns null when nothing is selected; with several rows selected it takes
			// SelectedRows[0].
			return grid.SelectedRows.Count == 0 ? null : (Processamento)grid.SelectedRows[0].DataBoundItem;
		}

		bool UmSeleccionado()
		{
			return grid.SelectedRows.Count == 1;
		}

		protected override void Insert(object sender, object tag)
		{
			using (var f = new frmProcessar())
			{
				f.ShowDialog();
				grid.AddBindRow(BelongsToActualGrid, f.Processamento);
			}
		}

		protected override void Edit(object sender, object tag)
		{
			Processamento rec = Seleccionado();
			if (rec == null) return;
			// Rereads the record before editing so the dialog starts from the stored values.
			rec.Select(rec.ID);
			// Cancelado, o registo volta a ser lido (a caixa de texto já o alterou).
			if (!frmProcessamento.Update(ref rec)) rec.Select(rec.ID);
			grid.UpdateBindRow(BelongsToActualGrid, rec);
		}

		protected override void Delete(object sender, object tag)
		{
			var sel = new List<object>();
			foreach (DataGridViewRow r in grid.SelectedRows) sel.Add(r.DataBoundItem);
			// The message is singular for one row and gives the count otherwise; with 3 rows
			// selected it asks about "os 3 processamentos".
			if (MsgBox.Go(MsgTipo.Question, "Apagar " + (sel.Count == 1 ? "o processamento" : "os " + sel.Count + " processamentos") + " e os seus rascunhos?", MsgBots.Yes | MsgBots.No) != DialogResult.Yes)
				return;
			// The selected objects are collected first and handed to BindDelete, which passes them
			// to this callback; the callback wraps them in a ProcessamentoList for
			// frmProcessamento.Delete.
			BindDelete(itens =>
			{
				var l = new ProcessamentoList(Sige3AppBase.Database);
				foreach (object o in itens) l.Add((Processamento)o);
				return frmProcessamento.Delete(l).AsGeneric;
			}, sel);
		}

		void Documentos(object sender, object tag)
		{
			// Passes the selection; while the command is enabled, its tester keeps that selection
			// to exactly one row.
			frmDocumentosProcessamentos.Run(Seleccionado());
		}

		void Utilizadores(object sender, object tag)
		{
			frmProcessamentoUtilizadores.Run(Seleccionado());
		}
	}
}
