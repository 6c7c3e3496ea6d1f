namespace QuabeLor.Business.Documentos
{
	/// <summary>
	/// Estado de um documento: Processo (rascunho em edição), Created (criado por um processamento),
	/// Processado, Integrado (gravado e integrado), Annuled (anulado), PosShadow (documentos sombra do POS).
	/// </summary>
	public enum DocumentoStatus
	{
		Processo = 0,
		Created = 1,
		Processado = 2,
		Integrado = 3,
		Annuled = 4,
		PosShadow = 5
	}

	/// <summary>Tipos de linha de um documento.</summary>
	public enum DocumentoLinhaTipos
	{
		Normal = 0,
		Texto = 1,
		ValorFinanceiro = 2,
		SubTotal = 3,
		DescontoFinanceiro = 4,
		RetencaoFonte = 5,
		Obras = 6
	}

	/// <summary>Resultado de gravar e integrar um documento.</summary>
	public class InsertAndIntegrateResult
	{
		public string ErrorMsg { get; set; }

		public bool IsOk()
		{
			return string.IsNullOrEmpty(ErrorMsg);
		}

		public string GetErrorMessage()
		{
			return ErrorMsg;
		}
	}
}
