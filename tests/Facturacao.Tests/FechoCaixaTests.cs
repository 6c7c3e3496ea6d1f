/*
 * Tests opening and closing the cash register, both through the lvFechoCaixa list and its
 * abrir/fechar dialog and by calling FechoCaixa directly. Each test starts from CaixaFechada,
 * because the database and the Caixa from the application parameters are shared. The tests check
 * the counted amount, the difference, sales, the balance left afterwards and the printed talão.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.SIGE3.Facturacao.Forms.Main;
using QuabeLor.SIGE3.Gestor.Fecho_Caixa;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using Xunit;

namespace Facturacao.Tests
{
	public class FechoCaixaTests : DbTest
	{
		/// <summary>
		/// Every access returns the Caixa held in the application parameters, so all the tests act
		/// on that one register.
		/// </summary>
		static Caixa Caixa { get { return QuabeLor.CalteviaApplication.SIGE.Params.Caixa; } }

		/// <summary>Começa com a caixa fechada e fundo 0 (os testes partilham a base de dados).</summary>
		static void CaixaFechada()
		{
			// The register is opened only when it is closed, so the closing below always has an
			// open register to close.
			if (!Caixa.IsInCaixaAberta()) Assert.True(FechoCaixa.ExecutaAbertura(true, Caixa, Sige3AppBase.Now, null, 0m).Ok);
			// Closes the register with a fund of 0 and a counted amount equal to the balance, so
			// the difference is zero and the next test starts from an empty register.
			Assert.True(FechoCaixa.Executa(true, Caixa, 0m, Caixa.Saldo, Sige3AppBase.Now, null, null, true, "", null).Ok);
		}

		/// <summary>Abre a lista da caixa e, nela, o comando abrir / fechar; depois fecha a lista.</summary>
		static void AbrirFechar(Action<frmAbrirFecharCaixa> noDialogo, params Ui.Passo[] depois)
		{
			var passos = new[]
			{
				Ui.On<lvFechoCaixa>(lv => lv.BeginInvoke(new MethodInvoker(() => { lv.Commands.Run("caixa"); lv.Close(); }))),
				Ui.On<frmAbrirFecharCaixa>(noDialogo)
			}.Concat(depois).ToArray();
			MbddDados.Run(lvFechoCaixa.ShowAll, passos);
		}

		[Fact]
		public void FechoCaixa_AbreContaAVendaANumerarioEFechaComOTalao()
		{
			var db = Db;
			string pasta = Path.Combine(Path.GetTempPath(), MbddDados.Unico("caixa-"));
			// A new folder for each run, so the only file in it is this test's talão.
			MbddDados.Parametro("PastaImpressao", pasta);
			var numerario = MbddDados.Modo("Numerário", "ModoPagamentoNumerario");
			var fr = MbddDados.Serie(TiposDocumento.FaturaRecibo, "FR");
			CaixaFechada();

			// Opens the register with the dialog's default fund.
			AbrirFechar(f => f.Find<CalteviaBotao>("btnOk").PerformClick());
			Assert.True(Caixa.IsInCaixaAberta());

			MbddDados.Documento(fr, MbddDados.Cliente(), 30.75m, numerario);
			Assert.Equal(30.75m, Caixa.Saldo);

			AbrirFechar(f => f.BeginInvoke(new MethodInvoker(() =>
				{
					// Closing in cash counts the notes and coins in frmContarValorEmCaixa, handled
					// by the next step. The 10 fund is left in the register.
					f.Find<CalteviaBotao>("btnNumerario").PerformClick();
					f.Find<CNumericUpAndDown>("txtFundo").Value = 10;
					f.Find<CalteviaBotao>("btnOk").PerformClick();
				})),
				Ui.On<frmContarValorEmCaixa>(c =>
				{
					foreach (DataGridViewRow r in c.Find<DataGridView>("grid").Rows)
					{
						var n = (FechoCaixaNumerario)r.DataBoundItem;
						// 20 + 10 + 0.50 gives 30.50 counted against 30.75 of sales, so the
						// difference is -0.25.
						if (n.Valor == 20m || n.Valor == 10m || n.Valor == 0.50m) n.Quantidade = 1;
					}
					c.Find<Button>("btnOk").PerformClick();
				}));

			Assert.False(Caixa.IsInCaixaAberta());
			var fecho = Caixa.UltimoMovimento;
			Assert.Equal(30.75m, fecho.Vendas);
			Assert.Equal(30.75m, fecho.Valor);
			Assert.Equal(30.50m, fecho.ValorContado);
			Assert.Equal(-0.25m, fecho.Diferenca);
			Assert.Equal(10m, Caixa.Saldo);
			// The talão is read as ISO-8859-1 text.
			string talao = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(Directory.GetFiles(pasta).Single()));
			Assert.Contains("FECHO DE CAIXA", talao);
			Assert.Contains("30,75", talao);
			// The talão lists each counted note or coin as value, quantity and line total.
			Assert.Contains("20,00 x     1 =        20,00", talao);
		}

		[Fact]
		public void AbrirCaixa_AbreComOFundoEscritoNoDialogo()
		{
			CaixaFechada();
			AbrirFechar(f =>
			{
				f.Find<CNumericUpAndDown>("txtFundo").Value = 50;
				f.Find<CalteviaBotao>("btnOk").PerformClick();
			});
			Assert.True(Caixa.IsInCaixaAberta());
			Assert.Equal(50m, Caixa.UltimoMovimento.Valor);
		}

		[Fact]
		public void Saldo_SoContamOsPagamentosANumerarioDosDocumentosFeitosDepoisDaAbertura()
		{
			var db = Db;
			var numerario = MbddDados.Modo("Numerário", "ModoPagamentoNumerario");
			var cartao = new ModoPagamento(db) { Nome = "Cartão" };
			cartao.Insert();
			var fr = MbddDados.Serie(TiposDocumento.FaturaRecibo, "FR");
			var t = MbddDados.Cliente();
			CaixaFechada();
			MbddDados.Documento(fr, t, 7m, numerario);

			// A first opening succeeds, and a second opening while already open fails.
			Assert.True(FechoCaixa.ExecutaAbertura(true, Caixa, Sige3AppBase.Now, null, Caixa.Saldo - 50m).Ok);
			Assert.False(FechoCaixa.ExecutaAbertura(true, Caixa, Sige3AppBase.Now, null, 50m).Ok);
			MbddDados.Documento(fr, t, 12m, numerario);
			MbddDados.Documento(fr, t, 99m, cartao);
			// Cash before the opening, the card payment and the annulled document are all left
			// out, so only 12 counts as sales.
			var anulado = MbddDados.Documento(fr, t, 5m, numerario);
			anulado.Status = DocumentoStatus.Annuled;
			anulado.Update();
			Assert.Equal(12m, Caixa.Vendas);
			Assert.Equal(62m, Caixa.Saldo);

			// Closes with a fund of 20 and counts the whole balance, so the difference is 0, sales
			// go back to 0 and 20 stays in the register.
			var r = FechoCaixa.Executa(true, Caixa, 20m, Caixa.Saldo, Sige3AppBase.Now, null, null, true, "", null);
			Assert.True(r.Ok);
			Assert.Equal(62m, r.FechoCaixa.ValorContado);
			Assert.Equal(0m, r.FechoCaixa.Diferenca);
			Assert.Equal(0m, Caixa.Vendas);
			Assert.Equal(20m, Caixa.Saldo);
			// Closing a register that is already closed fails.
			Assert.False(FechoCaixa.Executa(true, Caixa, 0m, 0m, Sige3AppBase.Now, null, null, true, "", null).Ok);
		}
	}
}
