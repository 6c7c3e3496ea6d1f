/*
 * A Button with extra stored settings. Commands.NewControl reads CommandKey, binds the button so
 * its Click runs that key's command, and sets Enabled from the key's tester.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLor.Forms.Common
{
	/// <summary>Botão do programa; CommandKey é o comando da janela que ele corre.</summary>
	public class CalteviaBotao : Button
	{
		public enum Formatos { Normal, ImagemTexto, Sim_Nao, TextAndIcon, Texto, Icone }
		public enum Tipos { Normal, Principal, Secundario, Standard, Ok, Cancel, Cancelar, Confirmar, Accept, Apagar, Acrescentar, WithAction, Button, Botao }

		public bool CheckPermission { get; set; }
		public long CommandID { get; set; }
		public string CommandKey { get; set; }
		public bool DefaultButton { get; set; }
		/// <summary>
		/// Enabled2 reads and writes Enabled directly, so when Commands.RunTester changes Enabled,
		/// Enabled2 changes too.
		/// </summary>
		public bool Enabled2 { get { return Enabled; } set { Enabled = value; } }
		public string Hash { get; set; }
		public Icon Icone { get; set; }
		public string IconKey { get; set; }
		public bool IsTranslated { get; set; }
		public string ShortcutText { get; set; }
		public bool ShowShortcut { get; set; }
		public Formatos Formato { get; set; }
		public Tipos Tipo { get; set; }
	}
}
