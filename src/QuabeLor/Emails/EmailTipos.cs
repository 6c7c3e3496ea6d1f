namespace QuabeLor.Emails
{
	/// <summary>Tipos de mensagem de e-mail; os nomes que querem dizer o mesmo partilham um valor.</summary>
	public enum EmailTipos
	{
		/// <summary>Um documento novo enviado ao cliente, com o PDF.</summary>
		Documento = 1, NovoDocumento = 1,
		/// <summary>Aviso da dívida ao cliente.</summary>
		TerceirosDivida = 2, Divida = 2
	}
}
