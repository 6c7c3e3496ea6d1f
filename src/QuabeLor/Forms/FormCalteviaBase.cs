using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuabeLor.Forms
{
	/// <summary>Evento simples sem argumentos (listas, grelhas).</summary>
	public delegate void Event();

	/// <summary>
	/// Janela base do programa: tem os seus Commands; ao carregar, liga cada CalteviaBotao com
	/// CommandKey ao comando dessa chave (o botão corre o comando e fica activo conforme o teste).
	/// </summary>
	public class FormCalteviaBase : Form
	{
		readonly QuabeLor.Forms.FormBases.Commands.Commands _commands = new QuabeLor.Forms.FormBases.Commands.Commands();

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public QuabeLor.Forms.FormBases.Commands.Commands Commands { get { return _commands; } }

		protected override void OnLoad(EventArgs e)
		{
			_commands.NewControl(this);
			_commands.RunTester();
			base.OnLoad(e);
		}
	}

	/// <summary>Janela base antiga (diálogos simples).</summary>
	public class FormBase : FormCalteviaBase
	{
	}

	/// <summary>
	/// Diálogo que edita um item: quem o usa põe Item, chama InitMe e mostra-o;
	/// ValidateInput diz se os dados podem ser gravados.
	/// </summary>
	public class frmItemsBase : FormCalteviaBase
	{
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Item { get; set; }

		/// <summary>Preenche os controlos a partir de Item.</summary>
		public virtual void InitMe()
		{
		}

		protected virtual bool ValidateInput()
		{
			return true;
		}
	}

	/// <summary>Controlo que mostra e edita um registo.</summary>
	public class RecordBase : UserControl
	{
		public enum UpdateTypes { Unchanged, Inserted, Updated, Deleted }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UpdateTypes UpdateType { get; set; }

		/// <summary>Limpa o registo novo.</summary>
		protected virtual void CleanRecord()
		{
		}

		/// <summary>Liga os controlos ao registo.</summary>
		protected virtual void DefineDataBind()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!CalteviaEnv.InDesignMode) DefineDataBind();
		}
	}
}
