/*
 * Wraps MessageBox.Show, with the application's ProductName as caption. It maps MsgTipo to an icon
 * and MsgBots to a button set, and every other overload ends up in Go.
 */
using System;
using System.Windows.Forms;

namespace QuabeLor.Forms
{
	/// <summary>
	/// Aliases share a value, so Error is equal to Erro, and the single comparison in Go covers
	/// both.
	/// </summary>
	public enum MsgTipo { Erro = 1, Error = 1, Atencao = 2, Warning = 2, Informacao = 3, Info = 3, Inf = 3, Mensagem = 3, Question = 4 }

	[Flags]
	public enum MsgBots { Ok = 1, Yes = 2, No = 4 }

	/// <summary>Mensagens ao utilizador.</summary>
	public static class MsgBox
	{
		public static DialogResult Go(MsgTipo tipo, string texto, MsgBots bots)
		{
			// Only the Yes flag counts: Yes|No or Yes alone gives YesNo, while Ok, or No alone,
			// gives OK.
			MessageBoxButtons b = (bots & MsgBots.Yes) != 0 ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
			MessageBoxIcon i = tipo == MsgTipo.Erro ? MessageBoxIcon.Error : tipo == MsgTipo.Atencao ? MessageBoxIcon.Warning
				: tipo == MsgTipo.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
			return MessageBox.Show(texto, Application.ProductName, b, i);
		}

		public static DialogResult Go(MsgTipo tipo, string texto, MsgBots bots, bool topMost)
		{
			return Go(tipo, texto, bots);
		}

		public static bool ShowError(string texto, bool continuar)
		{
			Go(MsgTipo.Erro, texto, MsgBots.Ok);
			// Returns continuar unchanged, so a caller can show the error and return that flag in
			// one statement.
			return continuar;
		}

		public static void ShowError(string texto)
		{
			Go(MsgTipo.Erro, texto, MsgBots.Ok);
		}

		public static void ShowError(Exception e)
		{
			Go(MsgTipo.Erro, e.Message, MsgBots.Ok);
		}
	}
}
