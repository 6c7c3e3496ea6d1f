/*
 * Tests direct debit processing. Each test stores clients with an IBAN and a mandate, plus their
 * invoices and credit notes, in the shared database. It then runs the direct debit menu window
 * through the Ui steps and reads the SEPA pain.008 file the window writes. The first test checks
 * each debtor's amount, the creditor data and the file's control totals. The second test calls
 * DDProcessarList.GetByDocumentos directly and checks how credits are spread over the invoices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Forms.Common;
using QuabeLor.SIGE3.Facturacao.Forms.DebitosDirectos;
using QuabeLor.Types.Enums2;
using Xunit;

namespace Facturacao.Tests
{
	public class DebitosDirectosTests : DbTest
	{
		/// <summary>
		/// Every element in the file sits in this pain.008.001.02 namespace. Each lookup below
		/// joins it to the local name, because a bare name would match no element and Single would
		/// throw.
		/// </summary>
		static readonly XNamespace Pain = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02";

		/// <summary>
		/// Gives a new client an IBAN and a unique mandate reference, and saves them with Update so
		/// the processing window reads them from the database. Debito finds the client's
		/// transaction by this mandate reference.
		/// </summary>
		static Terceiro ClienteDD(string iban)
		{
			var t = MbddDados.Cliente();
			t.IBAN = iban;
			t.MandatoReferencia = MbddDados.Unico("MD");
			t.MandatoData = new DateTime(2025, 9, 1);
			t.Update();
			return t;
		}

		/// <summary>Corre a janela do menu (Débito directo) e devolve o ficheiro SEPA que ela escreve.</summary>
		static XDocument ProcessarSEPA(int tipo)
		{
			// Each call gets its own file name in the temp folder, so XDocument.Load reads the
			// file written by this call.
			string file = Path.Combine(Path.GetTempPath(), MbddDados.Unico("sepa-") + ".xml");
			var mensagens = new List<string>();
			// The window gets the debit type and a posted click on its button. The save step is
			// given the temp path, and any message box text goes into the list.
			MbddDados.Run(frmProcessarDebitoDirecto.Run,
				Ui.On<frmProcessamentoDDEnviar>(f =>
				{
					// Index 0 gives one transaction per debtor and index 1 gives one per document,
					// as the two calls in the first test show.
					f.Find<CalteviaComboBox>("cbTipo").SelectedIndex = tipo;
					f.BeginInvoke(new MethodInvoker(() => f.Find<CalteviaBotao>("calteviaBotao3").PerformClick()));
				}),
				MbddDados.GuardarComo(file),
				Ui.Mensagem(mensagens));
			return XDocument.Load(file);
		}

		static XElement Debito(XDocument x, Terceiro t)
		{
			// Single throws unless exactly one transaction carries this mandate reference, so this
			// call also asserts that the debtor is debited once.
			return x.Descendants(Pain + "DrctDbtTxInf").Single(e => e.Descendants(Pain + "MndtId").Single().Value == t.MandatoReferencia);
		}

		[Fact]
		public void DebitoDirecto_FicheiroSEPAComOValorDeCadaDevedorAbatidasAsNotasDeCredito()
		{
			// Creditor identifier that the test expects to find inside CdtrSchmeId.
			MbddDados.Parametro("DDIdentificacaoCredor", "PT12ZZZ123456");
			Db.Execute("update entidade set iban = @p0, bic = @p1 where id = @p2", "PT50000201231234567890154", "CGDIPTPL", Db.EntidadeActual.ID);
			// The entity's IBAN and BIC were changed by SQL just above, so the cached
			// EntidadeActual is cleared and is not used with its old values.
			Db.EntidadeActual = null;
			var ft = MbddDados.Serie(TiposDocumento.Fatura, "FT");
			var nc = MbddDados.Serie(TiposDocumento.NotaCredito, "NC");
			// The IBAN is stored with spaces, and the file must carry it without them.
			var t = ClienteDD("PT50 0002 0123 5555 5555 5515 4");
			var a = MbddDados.Documento(ft, t, 100m);
			MbddDados.Documento(ft, t, 50m);
			MbddDados.Documento(nc, t, 30m);
			// This client has an invoice but no mandate, so it must not appear anywhere in the
			// file.
			var semMandato = MbddDados.Cliente();
			MbddDados.Documento(ft, semMandato, 70m);

			// One transaction per debtor: 100 + 50 - 30 = 120.00 for this client.
			var x = ProcessarSEPA(0);
			var d = Debito(x, t);
			Assert.Equal("120.00", d.Element(Pain + "InstdAmt").Value);
			Assert.Equal(t.IBAN.Replace(" ", ""), d.Descendants(Pain + "IBAN").Single().Value);
			// The requested collection date is always the day after today.
			Assert.Equal(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), x.Descendants(Pain + "ReqdColltnDt").Single().Value);
			// In CdtrSchmeId the identifier sits in a nested Id element, inside an outer Id
			// container, so Last picks the innermost one.
			Assert.Equal("PT12ZZZ123456", x.Descendants(Pain + "CdtrSchmeId").Descendants(Pain + "Id").Last().Value);
			Assert.DoesNotContain(x.Descendants(Pain + "Nm"), e => e.Value == semMandato.Nome);
			var txs = x.Descendants(Pain + "DrctDbtTxInf").ToList();
			// NbOfTxs and CtrlSum also repeat in each payment block. First takes the group header,
			// which must count and sum every transaction in the file.
			Assert.Equal(txs.Count.ToString(), x.Descendants(Pain + "NbOfTxs").First().Value);
			// Amounts in the file use a dot as the decimal separator, so they are parsed with the
			// invariant culture.
			Assert.Equal(txs.Sum(e => decimal.Parse(e.Element(Pain + "InstdAmt").Value, System.Globalization.CultureInfo.InvariantCulture)),
				decimal.Parse(x.Descendants(Pain + "CtrlSum").First().Value, System.Globalization.CultureInfo.InvariantCulture));

			// Por documento: a nota de crédito abate à primeira fatura (100 - 30) e a segunda vai inteira.
			var porDoc = ProcessarSEPA(1).Descendants(Pain + "DrctDbtTxInf")
				.Where(e => e.Descendants(Pain + "MndtId").Single().Value == t.MandatoReferencia)
				.Select(e => e.Element(Pain + "InstdAmt").Value).ToList();
			Assert.Equal(new[] { "70.00", "50.00" }, porDoc);
			// Writing the file does not settle the invoice: it still has its full 100 to pay.
			Assert.Equal(100m, Documento.GetByID(Db, a.ID).GetPorPagar());
		}

		[Fact]
		public void GetByDocumentos_OsCreditosAbatemAsFaturasPelaOrdemAteOndeChegam()
		{
			var ft = MbddDados.Serie(TiposDocumento.Fatura, "FT");
			var nc = MbddDados.Serie(TiposDocumento.NotaCredito, "NC");
			var t = MbddDados.Cliente();
			var f1 = MbddDados.Documento(ft, t, 100m);
			var c1 = MbddDados.Documento(nc, t, 120m);
			var f2 = MbddDados.Documento(ft, t, 50m);
			var c2 = MbddDados.Documento(nc, t, 10m);
			var f3 = MbddDados.Documento(ft, t, 40m);
			var docs = new DocumentoList(Db) { f1, c1, f2, c2, f3 };

			// 5 is a free credit that no document holds, and it is used before any credit note.
			var l = DDProcessarList.GetByDocumentos(docs, 5m);
			Assert.Equal(new[] { f1.ID, f2.ID, f3.ID }, l.Select(p => p.Factura.ID));
			// O valor livre (5) vai primeiro; depois as notas pela ordem: 95 da c1 na f1, 25 da c1 e 10 da c2 na f2.
			Assert.Equal(new[] { 100m, 35m, 0m }, l.Select(p => p.ValorCreditar));
			// Each credit note is still reported with its full value even though it is split over
			// two invoices.
			Assert.Equal(new[] { 120m, 10m }, l.GetCreditos().OrderBy(c => c.Doc.ID).Select(c => c.Valor));
			// The free 5 is reported apart from the credits tied to a document.
			Assert.Equal(5m, l.GetCreditosNull().Valor);
		}
	}
}
