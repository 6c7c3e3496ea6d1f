// Stand-in for the report engine's print settings (the printers are not part of this program):
// it only carries the chosen printer to the paper-printing stand-in (Impressao).
using System.Drawing.Printing;

namespace QuabeLor.Print
{
	/// <summary>Para que serve a impressão: um documento normal ou um talão/folha da impressora.</summary>
	public enum SettingsTipos { Normal, Impressora }

	/// <summary>A impressora escolhida e o modo de uma impressão.</summary>
	public class ReportSettings
	{
		public ReportSettings(PrinterSettings printerSettings, bool preVisualizar, SettingsTipos tipo)
		{
			PrinterSettings = printerSettings;
			PreVisualizar = preVisualizar;
			Tipo = tipo;
		}

		public PrinterSettings PrinterSettings { get; private set; }
		/// <summary>Pedido de pré-visualização; o substituto não pré-visualiza.</summary>
		public bool PreVisualizar { get; private set; }
		public SettingsTipos Tipo { get; private set; }
	}
}
