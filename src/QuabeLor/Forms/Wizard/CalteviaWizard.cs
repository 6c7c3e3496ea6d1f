using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLor.Forms.Wizard
{
	public delegate void PageEventHandler(object sender, PageEventArgs e);

	/// <summary>Argumentos de CloseFromNext: PageIndex é a página a que se vai; pode ser mudado.</summary>
	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(int pageIndex, CalteviaWizardPage page)
		{
			PageIndex = pageIndex;
			Page = page;
		}

		public int PageIndex { get; set; }
		public CalteviaWizardPage Page { get; private set; }
	}

	/// <summary>As páginas de um assistente, pela ordem em que se percorrem.</summary>
	public class PageCollection : List<CalteviaWizardPage>
	{
		readonly CalteviaWizard _wizard;

		public PageCollection(CalteviaWizard wizard)
		{
			_wizard = wizard;
		}

		public new void Add(CalteviaWizardPage page)
		{
			base.Add(page);
			_wizard.PaginaJunta(page);
		}

		public new void AddRange(IEnumerable<CalteviaWizardPage> pages)
		{
			foreach (var p in pages) Add(p);
		}
	}

	/// <summary>
	/// Assistente: mostra uma página de cada vez, com botões Anterior / Seguinte / Cancelar.
	/// Seguinte levanta CloseFromNext na página actual e ShowFromNext na seguinte visível;
	/// Anterior levanta ShowFromBack. Seguinte na página final (IsFinishPage, ou sem mais
	/// páginas) fecha a janela com DialogResult.OK; Cancelar fecha-a com Cancel.
	/// </summary>
	public class CalteviaWizard : UserControl
	{
		readonly PageCollection _pages;
		readonly Panel _botoes = new Panel();
		readonly Button _btnBack = new Button();
		readonly Button _btnNext = new Button();
		readonly Button _btnCancel = new Button();
		CalteviaWizardPage _actual;
		bool _nextEnabled = true, _backEnabled = true, _canBack = true, _backVisible = true;
		string _fecharName = "Concluir";

		public CalteviaWizard()
		{
			_pages = new PageCollection(this);
			_botoes.Dock = DockStyle.Bottom;
			_botoes.Height = 44;
			_btnBack.Text = "< Anterior";
			_btnNext.Text = "Seguinte >";
			_btnCancel.Text = "Cancelar";
			foreach (var b in new[] { _btnBack, _btnNext, _btnCancel })
			{
				b.Size = new Size(85, 26);
				b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				_botoes.Controls.Add(b);
			}
			_btnBack.Click += (s, e) => Back();
			_btnNext.Click += (s, e) => Next();
			_btnCancel.Click += (s, e) => Cancelar();
			_botoes.Resize += (s, e) => PosicionarBotoes();
			Controls.Add(_botoes);
			PosicionarBotoes();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PageCollection Pages { get { return _pages; } }

		public CalteviaWizardHeader CommonHeader { get; set; }
		public bool PageTitleAsDescription { get; set; }
		public Point BackButtonLocation { get; set; }
		public Point CancelButtonLocation { get; set; }
		public Point ForwardButtonLocation { get; set; }

		/// <summary>Texto do botão Seguinte na última página.</summary>
		public string FecharName { get { return _fecharName; } set { _fecharName = value; ActualizarBotoes(); } }

		public bool NextEnabled { get { return _nextEnabled; } set { _nextEnabled = value; ActualizarBotoes(); } }
		public bool BackEnabled { get { return _backEnabled; } set { _backEnabled = value; ActualizarBotoes(); } }
		public bool CanBack { get { return _canBack; } set { _canBack = value; ActualizarBotoes(); } }
		public bool BackVisible { get { return _backVisible; } set { _backVisible = value; ActualizarBotoes(); } }

		/// <summary>A página mostrada.</summary>
		[Browsable(false)]
		public CalteviaWizardPage ActivePage { get { return _actual; } }

		/// <summary>Já mostrou a primeira página (daí em diante, Visible das páginas diz se se saltam).</summary>
		internal bool Iniciado { get; private set; }

		internal void PaginaJunta(CalteviaWizardPage page)
		{
			page.Wizard = this;
			if (!Controls.Contains(page))
			{
				page.Dock = DockStyle.Fill;
				Controls.Add(page);
				page.BringToFront();
			}
			if (Iniciado && page != _actual) page.MostrarNaArea(false);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// A barra dos botões acopla-se antes das páginas (que enchem o resto).
			if (e.Control != _botoes) _botoes.SendToBack();
			var p = e.Control as CalteviaWizardPage;
			if (p != null) p.Wizard = this;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Iniciar();
		}

		void Iniciar()
		{
			if (Iniciado) return;
			Iniciado = true;
			foreach (var p in _pages) p.MostrarNaArea(false);
			int i = Seguinte(-1);
			if (i >= 0) Activar(_pages[i]);
		}

		int Seguinte(int de)
		{
			for (int i = de + 1; i < _pages.Count; i++) if (!_pages[i].Oculta) return i;
			return -1;
		}

		int Anterior(int de)
		{
			for (int i = de - 1; i >= 0; i--) if (!_pages[i].Oculta) return i;
			return -1;
		}

		bool EUltima
		{
			get { return _actual != null && (_actual.IsFinishPage || Seguinte(_pages.IndexOf(_actual)) < 0); }
		}

		void Activar(CalteviaWizardPage page)
		{
			if (_actual != null && _actual != page) _actual.MostrarNaArea(false);
			_actual = page;
			page.MostrarNaArea(true);
			if (CommonHeader != null && PageTitleAsDescription && !string.IsNullOrEmpty(page.Title))
				CommonHeader.Description = page.Title;
			ActualizarBotoes();
		}

		/// <summary>Avança para a página visível seguinte (ou termina na última).</summary>
		public void Next()
		{
			Iniciar();
			if (_actual == null) return;
			int i = _pages.IndexOf(_actual);
			var args = new PageEventArgs(EUltima ? -1 : Seguinte(i), _actual);
			var deonde = _actual;
			_actual.RaiseCloseFromNext(args);
			if (_actual != deonde) return; // o tratador já mudou de página
			if (EUltima || args.PageIndex < 0 || args.PageIndex >= _pages.Count)
			{
				Terminar(DialogResult.OK);
				return;
			}
			var destino = _pages[args.PageIndex];
			Activar(destino);
			destino.RaiseShowFromNext();
		}

		/// <summary>Volta à página visível anterior.</summary>
		public void Back()
		{
			Iniciar();
			if (_actual == null) return;
			int i = Anterior(_pages.IndexOf(_actual));
			if (i < 0) return;
			var destino = _pages[i];
			Activar(destino);
			destino.RaiseShowFromBack();
		}

		/// <summary>Vai para page como se viesse de Seguinte (levanta o seu ShowFromNext).</summary>
		public void NextTo(CalteviaWizardPage page)
		{
			NextTo(page, true);
		}

		/// <summary>Vai para page; com eventos, levanta o seu ShowFromNext.</summary>
		public void NextTo(CalteviaWizardPage page, bool eventos)
		{
			Iniciar();
			Activar(page);
			if (eventos) page.RaiseShowFromNext();
		}

		/// <summary>Volta para page, levantando o seu ShowFromBack.</summary>
		public void BackTo(CalteviaWizardPage page)
		{
			Iniciar();
			Activar(page);
			page.RaiseShowFromBack();
		}

		void Cancelar()
		{
			Terminar(DialogResult.Cancel);
		}

		void Terminar(DialogResult r)
		{
			Form f = FindForm();
			if (f == null) return;
			f.DialogResult = r;
			f.Close();
		}

		void ActualizarBotoes()
		{
			int i = _actual == null ? -1 : _pages.IndexOf(_actual);
			_btnBack.Visible = _backVisible;
			_btnBack.Enabled = _backEnabled && _canBack && i >= 0 && Anterior(i) >= 0;
			_btnNext.Enabled = _nextEnabled;
			_btnNext.Text = EUltima ? _fecharName : "Seguinte >";
		}

		void PosicionarBotoes()
		{
			int x = _botoes.Width - 10;
			foreach (var b in new[] { _btnCancel, _btnNext, _btnBack })
			{
				x -= b.Width;
				b.Location = new Point(x, 9);
				x -= 6;
			}
		}
	}

	/// <summary>Página de um assistente.</summary>
	public class CalteviaWizardPage : Panel
	{
		bool _oculta;

		public string Title { get; set; }
		public bool IsFinishPage { get; set; }

		public event EventHandler ShowFromNext;
		public event EventHandler ShowFromBack;
		public event PageEventHandler CloseFromNext;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal CalteviaWizard Wizard { get; set; }

		/// <summary>
		/// Depois de o assistente começar, Visible = false faz o assistente saltar a página;
		/// antes disso (desenho) só esconde o controlo.
		/// </summary>
		public new bool Visible
		{
			get { return Wizard != null && Wizard.Iniciado ? !_oculta : base.Visible; }
			set
			{
				if (Wizard != null && Wizard.Iniciado) _oculta = !value;
				else base.Visible = value;
			}
		}

		internal bool Oculta { get { return _oculta; } }

		internal void MostrarNaArea(bool mostrar)
		{
			base.Visible = mostrar;
		}

		internal void RaiseShowFromNext()
		{
			if (ShowFromNext != null) ShowFromNext(this, EventArgs.Empty);
		}

		internal void RaiseShowFromBack()
		{
			if (ShowFromBack != null) ShowFromBack(this, EventArgs.Empty);
		}

		internal void RaiseCloseFromNext(PageEventArgs e)
		{
			if (CloseFromNext != null) CloseFromNext(this, e);
		}
	}

	/// <summary>Cabeçalho de um assistente: título, descrição e imagem.</summary>
	public class CalteviaWizardHeader : Panel
	{
		string _title, _description;
		Image _image;

		public CalteviaWizardHeader()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public string Title { get { return _title; } set { _title = value; Invalidate(); } }
		public string Description { get { return _description; } set { _description = value; Invalidate(); } }
		public Image Image { get { return _image; } set { _image = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int direita = Width - 8;
			if (_image != null)
			{
				int lado = Math.Min(_image.Height, Height - 8);
				int larg = _image.Height == 0 ? 0 : _image.Width * lado / _image.Height;
				e.Graphics.DrawImage(_image, new Rectangle(Width - larg - 8, (Height - lado) / 2, larg, lado));
				direita -= larg + 8;
			}
			using (var negrito = new Font(Font, FontStyle.Bold))
			{
				TextRenderer.DrawText(e.Graphics, _title ?? "", negrito, new Rectangle(10, 8, direita - 10, 18), ForeColor, TextFormatFlags.EndEllipsis);
				TextRenderer.DrawText(e.Graphics, _description ?? "", Font, new Rectangle(20, 28, direita - 20, Height - 30), ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
			}
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
		}
	}
}
