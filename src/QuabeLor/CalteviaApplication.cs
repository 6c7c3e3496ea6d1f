/*
 * Gives the interface static access to the running application: log messages go through one NLog
 * logger, DoEvents runs the pending Windows Forms messages, and Params exposes string parameters.
 */
using System.Diagnostics;
using System.Windows.Forms;
using QuabeLor.Business;

namespace QuabeLor
{
	/// <summary>
	/// Acesso estático à aplicação em curso: parâmetros, SIGE, registo e eventos da interface.
	/// </summary>
	public static partial class CalteviaApplication
	{
		static readonly NLog.Logger _log = NLog.LogManager.GetLogger("CalteviaApplication");

		public static AppParams Params { get; } = new AppParams();

		public class SIGE : QuabeLor.Business.CalteviaApplication.SIGE { }

		public static void Log(string mensagem, EventLogEntryType tipo)
		{
			// Error and Warning map to the matching NLog levels, and every other EventLogEntryType
			// is logged as Info.
			if (tipo == EventLogEntryType.Error) _log.Error(mensagem);
			else if (tipo == EventLogEntryType.Warning) _log.Warn(mensagem);
			else _log.Info(mensagem);
		}

		public static void DoEvents()
		{
			Application.DoEvents();
		}

		public class AppParams
		{
			/// <summary>
			/// Each getter reads the parameter again on every access, so nothing is cached here.
			/// </summary>
			public string IFThenChavebackoffice { get { return Parametros.GetString("IFThenChavebackoffice"); } }
			public string IFThenEntidade { get { return Parametros.GetString("IFThenEntidade"); } }
			public string IFThenSubEntidade { get { return Parametros.GetString("IFThenSubEntidade"); } }
		}
	}
}
