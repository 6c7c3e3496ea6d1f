using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Forms;
using QuabeLor.SIGE3.Facturacao.Forms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE3.Facturacao
{
	/// <summary>
	/// A parte do documento da janela principal: o documento carregado, as suas linhas na
	/// GridDocumento (editadas no frmEditaLinhaNormal), os totais e o comando de gravar.
	/// </summary>
	public partial class Main
	{
		/// <summary>Chaves dos comandos do documento carregado.</summary>
		public const string CmdGuardar = "DocumentoGuardar", CmdNovaLinha = "DocumentoNovaLinha", CmdApagarLinha = "DocumentoApagarLinha";

		readonly GridDocumento gridDocumento = new GridDocumento();
		readonly ToolStrip barraDocumento = new ToolStrip();
		readonly Label lblDocumento = new Label();
		readonly Label lblTotais = new Label();

		Documento _doc;
		/// <summary>O documento carregado (null se nenhum).</summary>
		public Documento Doc { get { return _doc; } }

		void InitDocumento()
		{
			gridDocumento.Dock = DockStyle.Fill;
			gridDocumento.Enabled = false;
			gridDocumento.AllowUserToAddRows = false;
			gridDocumento.OnLineEditionNeeded += EditarLinha;

			lblTotais.Dock = DockStyle.Bottom;
			lblTotais.Height = 30;
			lblTotais.TextAlign = ContentAlignment.MiddleRight;
			lblTotais.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
			lblTotais.Padding = new Padding(0, 0, 12, 0);

			lblDocumento.Dock = DockStyle.Top;
			lblDocumento.Height = 28;
			lblDocumento.TextAlign = ContentAlignment.MiddleLeft;
			lblDocumento.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
			lblDocumento.Padding = new Padding(8, 0, 0, 0);
			lblDocumento.Text = "Nenhum documento aberto";

			barraDocumento.Dock = DockStyle.Top;
			Botao("Guardar", CmdGuardar);
			Botao("Nova linha", CmdNovaLinha);
			Botao("Apagar linha", CmdApagarLinha);

			// A ordem conta para o Dock: a grelha ocupa o que sobra.
			Controls.Add(gridDocumento);
			Controls.Add(lblTotais);
			Controls.Add(lblDocumento);
			Controls.Add(barraDocumento);

			Commands.Set(CmdGuardar, Guardar);
			Commands.AddTester(CmdGuardar, TemDocumento);
			Commands.Set(CmdNovaLinha, (s, t) => gridDocumento.AddLine(DocumentoLinhaTipos.Normal));
			Commands.AddTester(CmdNovaLinha, TemDocumento);
			Commands.Set(CmdApagarLinha, (s, t) => gridDocumento.DeleteSelected());
			Commands.AddTester(CmdApagarLinha, TemDocumento);
		}

		void Botao(string texto, string comando)
		{
			var b = new ToolStripButton(texto) { Name = comando };
			barraDocumento.Items.Add(b);
			Commands.Bind(comando, b);
		}

		bool TemDocumento()
		{
			return _doc != null;
		}

		/// <summary>
		/// Carrega o documento na janela; null (uma pesquisa cancelada) não muda nada. O documento já
		/// carregado e gravado lê-se de novo da base de dados (um processamento pode tê-lo mudado).
		/// </summary>
		public void LoadDoc(Documento doc)
		{
			if (doc != null && doc == _doc && doc.ID != 0) doc = Documento.GetByID(Sige3AppBase.Database, doc.ID);
			if (doc == null) return;
			if (_doc != null) _doc.OnTotaisChanged -= Doc_OnTotaisChanged;
			_doc = doc;
			_doc.OnTotaisChanged += Doc_OnTotaisChanged;
			gridDocumento.SetDoc(_doc);
			MostrarDocumento();
			Commands.RunTester();
		}

		void Doc_OnTotaisChanged(object sender, System.EventArgs e)
		{
			MostrarTotais();
		}

		void MostrarDocumento()
		{
			string numero = _doc.Numero == 0 ? (_doc.TipoDocumento == null ? "" : _doc.TipoDocumento.Codigo) + " (por gravar)" : _doc.Descricao;
			lblDocumento.Text = numero + "   " + _doc.TipoDocumentoNome + "   " + _doc.DataAsStr + "   " + _doc.Nome
				+ (string.IsNullOrEmpty(_doc.NIF) ? "" : "  NIF " + _doc.NIF) + "   [" + _doc.Status + "]";
			MostrarTotais();
		}

		void MostrarTotais()
		{
			DocumentoTotais t = _doc.Totais;
			lblTotais.Text = "Total s/ IVA: " + CalteviaConv.MoneyToStr(t.TotalSemIva) + "     IVA: " + CalteviaConv.MoneyToStr(t.TotalIva)
				+ "     Total: " + CalteviaConv.MoneyToStr(t.TotalComIva) + " €";
		}

		/// <summary>Abre a linha no frmEditaLinhaNormal; uma linha com produto fica linha de produto.</summary>
		bool EditarLinha(ref DocumentoLinha linha)
		{
			// Fecha a edição da célula, para que o texto que nela estava não se sobreponha à linha editada.
			gridDocumento.EndEdit();
			using (var frm = new frmEditaLinhaNormal(linha, _doc.Terceiro))
			{
				IfrmEditorLinha editor = frm;
				if (editor.ShowDialog() != DialogResult.OK) return false;
				linha = editor.Linha;
			}
			if (linha.Produto != null) linha.Tipo = DocumentoLinhaTipos.Normal;
			return true;
		}

		/// <summary>Grava e integra o documento carregado e volta a lê-lo (já com o número da série).</summary>
		void Guardar(object sender, object tag)
		{
			gridDocumento.EndEdit();
			InsertAndIntegrateResult r = _doc.UpdateAndIntegrate(true);
			if (!r.IsOk())
			{
				MsgBox.ShowError(r.GetErrorMessage());
				return;
			}
			LoadDoc(Documento.GetByID(Sige3AppBase.Database, _doc.ID));
		}
	}
}
