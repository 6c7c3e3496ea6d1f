using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Forms.SIGE3
{
	/// <summary>A selecção de um UserSelector mudou.</summary>
	public delegate void SelectionChange();

	/// <summary>
	/// Escolha de utilizadores: três separadores (utilizadores, grupos, turmas) com os itens de
	/// listaPermitida para marcar. Seleccao tem os itens marcados; Seleccao.GetAllUsers() os utilizadores.
	/// </summary>
	public class UserSelector : UserControl
	{
		readonly TabControl _tabs = new TabControl();
		readonly CheckedListBox _utilizadores = new CheckedListBox { Name = "lstUtilizadores" };
		readonly CheckedListBox _grupos = new CheckedListBox { Name = "lstGrupos" };
		readonly CheckedListBox _turmas = new CheckedListBox { Name = "lstTurmas" };
		bool _aEncher;

		public event SelectionChange OnSelectionChange;

		public UserSelector()
		{
			_tabs.Dock = DockStyle.Fill;
			Separador("Utilizadores", _utilizadores);
			Separador("Grupos", _grupos);
			Separador("Turmas", _turmas);
			Controls.Add(_tabs);
			Seleccao = new UilizadorMegaGroup(QuabeLor.Sige3.Business.Sige3AppBase.Database);
		}

		void Separador(string titulo, CheckedListBox lista)
		{
			var tab = new TabPage(titulo);
			lista.Dock = DockStyle.Fill;
			lista.CheckOnClick = true;
			lista.IntegralHeight = false;
			lista.ItemCheck += (s, e) => BeginInvokeSeNecessario(Mudou);
			tab.Controls.Add(lista);
			_tabs.TabPages.Add(tab);
		}

		/// <summary>O que se pode escolher.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UilizadorMegaGroup listaPermitida { get; set; }

		/// <summary>O que está marcado.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UilizadorMegaGroup Seleccao { get; private set; }

		/// <summary>Enche as listas com listaPermitida, nada marcado.</summary>
		public new void Load()
		{
			_aEncher = true;
			Encher(_utilizadores, listaPermitida == null ? null : listaPermitida.Utilizadores);
			Encher(_grupos, listaPermitida == null ? null : listaPermitida.Grupos);
			Encher(_turmas, listaPermitida == null ? null : listaPermitida.Turmas);
			_aEncher = false;
			Mudou();
		}

		static void Encher(CheckedListBox lista, IEnumerable itens)
		{
			lista.Items.Clear();
			if (itens != null) foreach (object o in itens) lista.Items.Add(o);
		}

		/// <summary>O ItemCheck chega antes de o item mudar: a selecção lê-se depois.</summary>
		void BeginInvokeSeNecessario(Action a)
		{
			if (_aEncher) return;
			if (IsHandleCreated) BeginInvoke(a); else a();
		}

		void Mudou()
		{
			var db = listaPermitida != null ? listaPermitida.Database : QuabeLor.Sige3.Business.Sige3AppBase.Database;
			var s = new UilizadorMegaGroup(db);
			foreach (Utilizador u in _utilizadores.CheckedItems) s.Utilizadores.Add(u);
			foreach (UtilizadorGrupo g in _grupos.CheckedItems) s.Grupos.Add(g);
			foreach (Turma t in _turmas.CheckedItems) s.Turmas.Add(t);
			Seleccao = s;
			if (OnSelectionChange != null) OnSelectionChange();
		}
	}
}
