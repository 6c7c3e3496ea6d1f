using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Facturacao.Tests
{
	/// <summary>
	/// Corre janelas modais nos testes: cada passo é aplicado à próxima janela nova que aparece
	/// por cima (formulário, mensagem), como um utilizador faria.
	/// </summary>
	static class Ui
	{
		/// <summary>Um passo: o que fazer à próxima janela nova do tipo pedido.</summary>
		public class Passo
		{
			public Func<Form, bool> Serve;
			public Action<Form> Faz;
		}

		public static Passo On<T>(Action<T> faz) where T : Form
		{
			return new Passo { Serve = f => f is T, Faz = f => faz((T)f) };
		}

		public static void Run(Action abrir, params Passo[] passos)
		{
			var fila = new Queue<Passo>(passos);
			var antes = Application.OpenForms.Cast<Form>().ToList();
			var vistas = new HashSet<Form>(antes);
			Exception erro = null;
			var timer = new Timer { Interval = 150 };
			DateTime fim = DateTime.Now.AddSeconds(60);
			timer.Tick += (s, e) =>
			{
				var topo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
				if (DateTime.Now > fim) { timer.Stop(); erro = new TimeoutException("janela sem resposta: " + (topo == null ? "-" : topo.Text)); topo?.Close(); return; }
				if (topo == null || vistas.Contains(topo) || fila.Count == 0 || !fila.Peek().Serve(topo)) return;
				vistas.Add(topo);
				timer.Stop();
				try { fila.Dequeue().Faz(topo); }
				catch (Exception ex) { erro = ex; topo.Close(); }
				timer.Start();
			};
			timer.Start();
			try { abrir(); }
			finally { timer.Stop(); timer.Dispose(); }
			// As janelas fechadas desfazem-se já: deixadas ao finalizador do Mono, a dona refaz o layout com fontes já
			// libertadas e o GDI+ faz cair o processo no fim dos testes.
			foreach (var f in vistas.Except(antes)) if (!f.Visible) f.Dispose();
			if (erro != null) throw new Exception("passo falhou", erro);
			Assert.True(fila.Count == 0, "ficaram " + fila.Count + " passos por fazer");
		}

		/// <summary>O controlo com este nome dentro da janela.</summary>
		public static T Find<T>(this Control raiz, string nome) where T : Control
		{
			return (T)raiz.Controls.Find(nome, true).First();
		}

		/// <summary>Fecha uma mensagem (MessageBox) guardando o seu texto.</summary>
		public static Passo Mensagem(List<string> textos, DialogResult resposta = DialogResult.OK)
		{
			return new Passo { Serve = f => f.GetType().Name == "MessageBoxForm", Faz = f =>
			{
				// O texto da mensagem não está num controlo: lê-se dos campos da janela.
				textos.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text).Concat(f.GetType()
					.GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Where(c => c.FieldType == typeof(string)).Select(c => (string)c.GetValue(f)))));
				f.DialogResult = resposta;
				f.Close();
			} };
		}
	}

	/// <summary>Cada teste usa a base de dados de testes, feita de novo pelo script a partir de db/schema.sql.</summary>
	public abstract class DbTest
	{
		protected static Sige3Database Db
		{
			get
			{
				string cs = Environment.GetEnvironmentVariable("FACTURACAO_DB")
					?? "Host=127.0.0.1;Port=5432;Database=facturacao_test;Username=facturacao;Password=facturacao";
				if (Sige3AppBase.Database.ConnectionString != cs) Sige3AppBase.Database = new Sige3Database(cs);
				return Sige3AppBase.Database;
			}
		}
	}
}
