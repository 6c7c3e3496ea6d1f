using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace QuabeLor.Emails
{
	/// <summary>Um ficheiro anexo a um e-mail.</summary>
	public class Anexos
	{
		public string Path { get; set; }
		public string MimeType { get; set; }

		public static Anexos SetAnexo(string path, string mimeType)
		{
			return new Anexos { Path = path, MimeType = mimeType };
		}
	}

	/// <summary>Envia e-mails por SMTP (System.Net.Mail) pelo servidor escolhido com SetByServer.</summary>
	public static class EmailSend
	{
		static EmailServer _server;

		/// <summary>O servidor dos envios seguintes.</summary>
		public static void SetByServer(EmailServer server)
		{
			_server = server;
		}

		/// <summary>Envia já (sem outra thread) uma mensagem HTML a to, com os anexos (pode ser null).</summary>
		public static Result EmSendNoThread(string to, string assunto, string html, List<Anexos> anexos)
		{
			if (_server == null) return Result.Error("Falta o servidor de e-mail.");
			try
			{
				using (var msg = new MailMessage())
				using (var smtp = new SmtpClient(_server.Host, _server.Porta > 0 ? _server.Porta : 25))
				{
					msg.From = new MailAddress(_server.Remetente);
					foreach (string a in to.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
						msg.To.Add(a.Trim());
					msg.Subject = assunto;
					msg.Body = html;
					msg.IsBodyHtml = true;
					if (anexos != null)
						foreach (Anexos a in anexos)
							msg.Attachments.Add(new Attachment(a.Path, a.MimeType));
					smtp.EnableSsl = _server.Ssl;
					if (!string.IsNullOrEmpty(_server.Utilizador))
						smtp.Credentials = new NetworkCredential(_server.Utilizador, _server.Password);
					smtp.Send(msg);
				}
				return Result.NewOk();
			}
			catch (Exception e)
			{
				return Result.Error(e.Message);
			}
		}
	}
}
