using System;
using QuabeLor.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Emails
{
	/// <summary>Um servidor de SMTP: endereço, porta, credenciais (opcionais), SSL e remetente.</summary>
	public partial class EmailServer : DBEntityBase<Sige3Database>
	{
		public EmailServer(Sige3Database db) : base(db) { }

		public string Host { get; set; }
		public int Porta { get; set; }
		public string Utilizador { get; set; }
		public string Password { get; set; }
		public bool Ssl { get; set; }
		public string Remetente { get; set; }
	}

	/// <summary>
	/// Uma mensagem de e-mail de um tipo: assunto, texto HTML (com marcas como #Nome#) e o servidor
	/// por onde vai.
	/// </summary>
	public partial class ConfigEmail : DBEntityBase<Sige3Database>
	{
		public ConfigEmail(Sige3Database db) : base(db) { }

		public EmailTipos Tipo { get; set; }
		public string Assunto { get; set; }
		public string Mensagem { get; set; }
		public long refEmailServer { get; set; }

		EmailServer _server;
		/// <summary>O servidor de refEmailServer, ou null se não tem.</summary>
		public EmailServer Server
		{
			get { return Referencias.Get(Database, refEmailServer, ref _server); }
		}

		/// <summary>O texto da mensagem, tal como está guardado (as marcas são substituídas por quem envia).</summary>
		public string GetMensagemToEmail
		{
			get { return Mensagem ?? ""; }
		}

		public override string ToString()
		{
			return Assunto;
		}
	}

	public partial class ConfigEmailList : Sige3List<ConfigEmail>
	{
		public ConfigEmailList(Sige3Database db) : base(db) { }

		/// <summary>As mensagens de um tipo.</summary>
		public static ConfigEmailList GetAllByTipo(EmailTipos tipo)
		{
			var l = new ConfigEmailList(Sige3AppBase.Database);
			l.SelectWhere("tipo = @p0", tipo);
			return l;
		}
	}
}
