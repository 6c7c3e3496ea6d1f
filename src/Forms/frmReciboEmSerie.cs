/*
 * Batch receipt screen. On load, RefreshGrid reads every client, loads its open documents without
 * reversals and lists the clients that Mostrar accepts, with the sum still open. Processar then
 * reloads each selected client's open documents, asks Documento.ValoresALiquidar for the amounts
 * and issues one receipt on the chosen date and series, skipping clients with nothing to settle.
 * Subclasses override the title, the listing test and SoCompensar, as frmLiquidacaoEmSerie does
 * for offset-only settlements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Forms;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;

namespace QuabeLor.SIGE3.Facturacao.Forms
{
	/// <summary>
	/// Recibos em série: os clientes escolhidos recebem, cada um, um recibo que paga os seus documentos em
	/// aberto (os créditos abatem às dívidas).
	/// </summary>
	public class frmReciboEmSerie : Form
	{
		/// <summary>Um cliente da lista, com o que está em aberto.</summary>
		public class Linha
		{
			public Terceiro Terceiro { get; set; }
			public string Codigo { get { return Terceiro.Codigo; } }
			public string Nome { get { return Terceiro.Nome; } }
			/// <summary>
			/// Sum of the open amounts at listing time; credits are negative, so this is already
			/// net of them.
			/// </summary>
			public decimal EmDivida { get; set; }
		}

		public static void Run()
		{
			using (frmReciboEmSerie f = new frmReciboEmSerie())
				f.ShowDialog();
		}

		public frmReciboEmSerie()
		{
			InitializeComponent();
			Text = Titulo;
			cData.Value = Sige3AppBase.Now;
			// Index 0 is the "no mode" entry, and the as-cast in Processar turns it into null.
			cModo.Items.Add(cModo.NullName);
			foreach (ModoPagamento m in ModoPagamentoList.GetAll())
				cModo.Items.Add(m);
			cModo.SelectedIndex = 0;
			// Filling waits for Load, so the per-client queries run when the form is shown, not
			// when it is built.
			Load += (s, e) => RefreshGrid();
		}

		protected virtual string Titulo { get { return "Recibos em série"; } }

		/// <summary>Mostra o cliente quando tem dívidas em aberto.</summary>
		protected virtual bool Mostrar(DocumentoList abertos)
		{
			return abertos.Any(d => d.GetPorPagarEcludingExtornos() > 0);
		}

		/// <summary>Sem compensar só: as dívidas pagam-se por inteiro, abatidos os créditos.</summary>
		protected virtual bool SoCompensar { get { return false; } }

		protected void RefreshGrid()
		{
			TerceiroList tl = new TerceiroList(Sige3AppBase.Database);
			// One query per client for its open documents, so the time grows with the number of
			// clients.
			tl.SelectByTipo(TerceiroTipos.Cliente);
			List<Linha> linhas = new List<Linha>();
			foreach (Terceiro t in tl)
			{
				DocumentoList abertos = new DocumentoList(Sige3AppBase.Database);
				abertos.SelectAbertosByTerceiroExcludingExtornos(t);
				if (Mostrar(abertos))
					linhas.Add(new Linha { Terceiro = t, EmDivida = abertos.Sum(d => d.GetPorPagarEcludingExtornos()) });
			}
			grid.List = linhas;
			grid.ClearSelection();
		}

		/// <summary>Um recibo por cliente escolhido, cada um na sua transacção; no fim mostra quantos e os erros.</summary>
		void Processar()
		{
			// The series depends on the chosen date; without one, nothing is issued.
			TipoDocumentoSerie serie = CalteviaApplication.SIGE.Params.Serie.GetSerie(cData.Value, TipoConfiguracaoSerie.Recebimento);
			if (serie == null)
			{
				MsgBox.Go(MsgTipo.Error, "Falta configurar a série dos recibos", MsgBots.Ok);
				return;
			}
			List<Linha> escolhidas = grid.GetSelectionAs<List<Linha>>();
			if (escolhidas.Count == 0)
			{
				MsgBox.Go(MsgTipo.Atencao, "Escolha os clientes", MsgBots.Ok);
				return;
			}

			// Null for the "no mode" entry, which stays selected when a subclass hides the box.
			ModoPagamento modo = cModo.SelectedItem as ModoPagamento;
			progress.Maximum = escolhidas.Count;
			progress.Value = 0;
			int emitidos = 0;
			List<string> erros = new List<string>();
			foreach (Linha l in escolhidas)
			{
				DocumentoList abertos = new DocumentoList(Sige3AppBase.Database);
				// Reloaded here rather than reused from the listing, so each receipt uses the
				// documents as they are now.
				abertos.SelectAbertosByTerceiroExcludingExtornos(l.Terceiro);
				List<decimal> valores = Documento.ValoresALiquidar(abertos, SoCompensar);
				// A client whose amounts are all 0 gets no receipt and no error, but still
				// advances the progress bar.
				if (valores.Any(v => v != 0m))
				{
					// A failure is recorded with the client's name, and the loop goes on with the
					// next client.
					InsertAndIntegrateResult r = new Documento(Sige3AppBase.Database).EmitirRecibo(serie, cData.Value, l.Terceiro, abertos, valores, true, modo);
					if (r.IsOk())
						emitidos++;
					else
						erros.Add(l.Nome + ": " + r.GetErrorMessage());
				}
				progress.Value++;
				// Lets the progress bar repaint between receipts.
				CalteviaApplication.DoEvents();
			}

			MsgBox.Go(erros.Count == 0 ? MsgTipo.Informacao : MsgTipo.Atencao,
				"Recibos emitidos: " + emitidos + (erros.Count == 0 ? "" : "\n" + string.Join("\n", erros)), MsgBots.Ok);
			// Relisting drops the clients that no longer pass Mostrar after their receipt.
			RefreshGrid();
		}

		#region Designer

		protected CDataGrid grid;
		protected CLabel lData;
		protected CDateTime cData;
		protected CLabel lModo;
		protected CComboBox cModo;
		protected ProgressBar progress;
		protected CalteviaBotao cProcessar;
		protected CalteviaBotao cFechar;
		DataGridViewTextBoxColumn colCodigo;
		DataGridViewTextBoxColumn colNome;
		DataGridViewTextBoxColumn colDivida;

		void InitializeComponent()
		{
			grid = new CDataGrid();
			colCodigo = new DataGridViewTextBoxColumn();
			colNome = new DataGridViewTextBoxColumn();
			colDivida = new DataGridViewTextBoxColumn();
			lData = new CLabel();
			cData = new CDateTime();
			lModo = new CLabel();
			cModo = new CComboBox();
			progress = new ProgressBar();
			cProcessar = new CalteviaBotao();
			cFechar = new CalteviaBotao();
			((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
			SuspendLayout();
			// 
			// grid
			// 
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AutoGenerateColumns = false;
			grid.ReadOnly = true;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.MultiSelect = true;
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.Columns.AddRange(new DataGridViewColumn[] { colCodigo, colNome, colDivida });
			grid.Location = new System.Drawing.Point(12, 12);
			grid.Name = "grid";
			grid.Size = new System.Drawing.Size(560, 280);
			grid.TabIndex = 0;
			colCodigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colCodigo.DataPropertyName = "Codigo";
			colCodigo.FillWeight = 20F;
			colCodigo.HeaderText = CalteviaResources.Codigo;
			colNome.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colNome.DataPropertyName = "Nome";
			colNome.FillWeight = 60F;
			colNome.HeaderText = CalteviaResources.Nome;
			colDivida.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colDivida.DataPropertyName = "EmDivida";
			colDivida.DefaultCellStyle.Format = "c";
			colDivida.FillWeight = 20F;
			colDivida.HeaderText = "Em Dívida";
			// 
			// lData, cData
			// 
			lData.AutoSize = true;
			lData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lData.Location = new System.Drawing.Point(12, 305);
			lData.Text = CalteviaResources.Data;
			cData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cData.Format = DateTimePickerFormat.Short;
			cData.Location = new System.Drawing.Point(60, 301);
			cData.Name = "cData";
			cData.Size = new System.Drawing.Size(110, 20);
			cData.TabIndex = 1;
			// 
			// lModo, cModo
			// 
			lModo.AutoSize = true;
			lModo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lModo.Location = new System.Drawing.Point(190, 305);
			lModo.Text = CalteviaResources.ModoPagamento;
			cModo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cModo.DropDownStyle = ComboBoxStyle.DropDownList;
			cModo.Location = new System.Drawing.Point(310, 301);
			cModo.Name = "cModo";
			cModo.NullName = "Sem modo de pagamento";
			cModo.Size = new System.Drawing.Size(180, 21);
			cModo.TabIndex = 2;
			// 
			// progress
			// 
			progress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			progress.Location = new System.Drawing.Point(12, 333);
			progress.Name = "progress";
			progress.Size = new System.Drawing.Size(560, 16);
			// 
			// cProcessar
			// 
			cProcessar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cProcessar.Formato = CalteviaBotao.Formatos.ImagemTexto;
			cProcessar.Tipo = CalteviaBotao.Tipos.Principal;
			cProcessar.Location = new System.Drawing.Point(396, 360);
			cProcessar.Name = "cProcessar";
			cProcessar.Size = new System.Drawing.Size(85, 28);
			cProcessar.TabIndex = 3;
			cProcessar.Text = CalteviaResources.Processar;
			cProcessar.Click += (s, e) => Processar();
			// 
			// cFechar
			// 
			cFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cFechar.DialogResult = DialogResult.Cancel;
			cFechar.Formato = CalteviaBotao.Formatos.ImagemTexto;
			cFechar.Tipo = CalteviaBotao.Tipos.Secundario;
			cFechar.Location = new System.Drawing.Point(487, 360);
			cFechar.Name = "cFechar";
			cFechar.Size = new System.Drawing.Size(85, 28);
			cFechar.TabIndex = 4;
			cFechar.Text = "Fechar";
			// 
			// frmReciboEmSerie
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cFechar;
			ClientSize = new System.Drawing.Size(584, 400);
			Controls.AddRange(new Control[] { grid, lData, cData, lModo, cModo, progress, cProcessar, cFechar });
			MinimizeBox = false;
			Name = "frmReciboEmSerie";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
