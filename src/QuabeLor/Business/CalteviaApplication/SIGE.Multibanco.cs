namespace QuabeLor.Business.CalteviaApplication
{
	public partial class MultibancoParams
	{
		/// <summary>O endereço do backoffice IfThenPay (parâmetro IFThenURL; por omissão o substituto local).</summary>
		public string IFThenURL { get { return Parametros.GetString("IFThenURL", "http://127.0.0.1:8089/"); } }
	}
}
