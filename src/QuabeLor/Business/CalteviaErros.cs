namespace QuabeLor.Business
{
	/// <summary>O erro da última operação de uma entidade (a mensagem fica no seu ErrorMessage).</summary>
	public enum CalteviaErros
	{
		None = 0,
		Erro = 1
	}
}
