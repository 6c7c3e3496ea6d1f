namespace QuabeLor.Types.Enums
{
	/// <summary>Que série de documentos uma operação usa (parâmetros Serie*).</summary>
	public enum TipoConfiguracaoSerie
	{
		Faturas = 1, Recebimento = 2, Processamento = 3, ProcessamentoNotaCredito = 4, AdiantamentoCliente = 5
	}

	public enum TerceiroEstados { Activo = 0, Inativo = 1 }
}
