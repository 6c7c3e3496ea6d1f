using System.Drawing;
using System.Resources;

namespace QuabeLor.Resources
{
	/// <summary>Ícones do programa por nome. Os desenhos não existem: todos são o ícone em branco.</summary>
	public class Resources
	{
		static ResourceManager _rm;

		static ResourceManager RM
		{
			get
			{
				if (_rm == null) _rm = new ResourceManager("QuabeLor.Resources.Resources", typeof(Resources).Assembly);
				return _rm;
			}
		}

		/// <summary>O ícone de nome name (ou, sem ele, o ícone em branco).</summary>
		public static Icon GetIcon(string name)
		{
			return (RM.GetObject(name ?? "") as Icon) ?? (Icon)RM.GetObject("placeholder");
		}
	}

}

namespace QuabeLor.Resources.Properties
{
	/// <summary>Ícones da biblioteca usados pelo nome (todos o ícone em branco).</summary>
	public static class Resources
	{
		public static Icon icon_exportar { get { return QuabeLor.Resources.Resources.GetIcon("icon_exportar"); } }
		public static Icon icon_ignore { get { return QuabeLor.Resources.Resources.GetIcon("icon_ignore"); } }
		public static Icon icon_history { get { return QuabeLor.Resources.Resources.GetIcon("icon_history"); } }
		public static Icon MensagemEnviar { get { return QuabeLor.Resources.Resources.GetIcon("MensagemEnviar"); } }
		public static Icon icon_documento { get { return QuabeLor.Resources.Resources.GetIcon("icon_documento"); } }
	}
}

namespace QuabeLor.Resources.Languages
{
}
