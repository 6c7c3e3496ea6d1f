using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuabeLor.Forms
{
	public delegate void EventHandlerCommand(object sender, object tag);
	public delegate bool EventHandlerCommandTester();
}

namespace QuabeLor.Forms.FormBases.Commands
{
	/// <summary>
	/// Os comandos de uma janela: cada chave (nome de acção) tem o seu executor e, se quiser, o seu teste.
	/// Os controlos ligados a uma chave (itens de menu, botões) correm o comando e ficam activos
	/// conforme o teste.
	/// </summary>
	public class Commands
	{
		readonly Dictionary<string, EventHandlerCommand> _handlers = new Dictionary<string, EventHandlerCommand>();
		readonly Dictionary<string, EventHandlerCommandTester> _testers = new Dictionary<string, EventHandlerCommandTester>();
		readonly List<KeyValuePair<string, Component>> _controls = new List<KeyValuePair<string, Component>>();

		public void Set(string key, EventHandlerCommand handler)
		{
			_handlers[key] = handler;
			RunTester(key);
		}

		public void AddTester(string key, EventHandlerCommandTester tester)
		{
			_testers[key] = tester;
			RunTester(key);
		}

		public bool Has(string key)
		{
			return _handlers.ContainsKey(key);
		}

		/// <summary>Liga um controlo (item de menu ou botão) à chave: clicar corre o comando.</summary>
		public void Bind(string key, ToolStripItem item)
		{
			_controls.Add(new KeyValuePair<string, Component>(key, item));
			item.Click += (s, e) => Run(key, s, item.Tag);
			RunTester(key);
		}

		public void Bind(string key, Control control)
		{
			_controls.Add(new KeyValuePair<string, Component>(key, control));
			control.Click += (s, e) => Run(key, s, control.Tag);
			RunTester(key);
		}

		/// <summary>Regista um controlo cujos botões (CalteviaBotao com CommandKey) correm os comandos.</summary>
		public void NewControl(Control root)
		{
			foreach (Control c in root.Controls)
			{
				var b = c as QuabeLor.Forms.Common.CalteviaBotao;
				if (b != null && !string.IsNullOrEmpty(b.CommandKey) && !_controls.Exists(x => x.Value == b))
					Bind(b.CommandKey, b);
				NewControl(c);
			}
		}

		public bool Test(string key)
		{
			EventHandlerCommandTester t;
			return _handlers.ContainsKey(key) && (!_testers.TryGetValue(key, out t) || t());
		}

		public void Run(string key, object sender = null, object tag = null)
		{
			EventHandlerCommand h;
			if (!Test(key) || !_handlers.TryGetValue(key, out h)) return;
			h(sender, tag);
			RunTester();
		}

		public void RunTester()
		{
			foreach (var k in new List<string>(Keys())) RunTester(k);
		}

		public void RunTester(string key)
		{
			// Uma chave sem comando deixa os seus controlos como estão (correm pelo seu Click).
			if (!_handlers.ContainsKey(key)) return;
			bool ok = Test(key);
			foreach (var c in _controls)
			{
				if (c.Key != key) continue;
				var item = c.Value as ToolStripItem;
				if (item != null) item.Enabled = ok;
				var ctl = c.Value as Control;
				if (ctl != null) ctl.Enabled = ok;
			}
		}

		IEnumerable<string> Keys()
		{
			var s = new HashSet<string>();
			foreach (var c in _controls) s.Add(c.Key);
			return s;
		}
	}
}
